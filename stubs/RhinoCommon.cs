// Stand-in for RhinoCommon's Rhino.Geometry, which runs only inside Rhino: axis-aligned boxes only.
using System;
using System.Collections.Generic;

namespace Rhino.Geometry
{
    public record struct Point3d(double X, double Y, double Z)
    {
        public override string ToString() => $"{X},{Y},{Z}";
    }

    public record BrepFace(Point3d A, Point3d B);

    public class Brep
    {
        public List<BrepFace> Faces { get; } = new List<BrepFace>();

        public static Brep CreateFromBox(Point3d min, Point3d max)
        {
            return new Brep
            {
                Faces =
                {
                    new BrepFace(min, max with { Z = min.Z }), new BrepFace(min with { Z = max.Z }, max),
                    new BrepFace(min, max with { Y = min.Y }), new BrepFace(min with { Y = max.Y }, max),
                    new BrepFace(min, max with { X = min.X }), new BrepFace(min with { X = max.X }, max)
                }
            };
        }
    }

    public record AreaMassProperties(double Area, Point3d Centroid)
    {
        /// <summary>
        /// This stub only measures axis-aligned rectangles given by two opposite corners, whereas
        /// RhinoCommon computes area and centroid for arbitrary surfaces and Breps.
        /// </summary>
        public static AreaMassProperties Compute(BrepFace face)
        {
            Point3d a = face.A, b = face.B;
            double dx = Math.Abs(b.X - a.X), dy = Math.Abs(b.Y - a.Y), dz = Math.Abs(b.Z - a.Z);
            // a flat face has one side 0: this is the product of the other two
            double area = dx * dy + dy * dz + dz * dx;
            if (area == 0) return null;
            return new AreaMassProperties(area, new Point3d((a.X + b.X) / 2, (a.Y + b.Y) / 2, (a.Z + b.Z) / 2));
        }
    }
}
