/*
 * Computes, for each Brep in every input group, the area and centroid of the face whose area
 * centroid has the lowest Z, taken as its bottom surface. SolveInstance walks a variable number of
 * Brep list inputs in order. For each input it builds one total, and it fills two trees whose
 * branch {i} holds the per-Brep areas and centroids of input i. The variable-parameter methods let
 * users add Brep inputs, so the loop reads Params.Input.Count on each solve.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace Dingo
{
    public class GfaComponent : GH_Component, IGH_VariableParameterComponent
    {
        public GfaComponent()
          : base("Gross Floor Area", "GFA",
                 "Calculates bottom surface area of Breps and returns total and per-object areas.",
                 "Dingo", "Analysis")
        { }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddBrepParameter("Breps 1", "B1", "Brep group 1", GH_ParamAccess.list);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddNumberParameter("Total Area", "Total", "Sum of all bottom surface areas", GH_ParamAccess.item);
            pManager.AddNumberParameter("Areas", "A", "Individual bottom surface areas", GH_ParamAccess.list);
            pManager.AddPointParameter("Centroids", "C", "Centroid of each bottom surface", GH_ParamAccess.list);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            List<double> totals = new List<double>();
            GH_Structure<GH_Number> areaTree = new GH_Structure<GH_Number>();
            GH_Structure<GH_Point> centroidTree = new GH_Structure<GH_Point>();

            // Input index i doubles as the branch path, so branch {2} of both trees belongs to the
            // third input.
            for (int i = 0; i < Params.Input.Count; i++)
            {
                List<Brep> breps = new List<Brep>();
                // A failed input still adds a 0.0 total, keeping totals aligned one-to-one with
                // inputs, but it adds no branch to either tree.
                if (!DA.GetDataList(i, breps))
                {
                    totals.Add(0.0);
                    continue;
                }

                double total = 0.0;
                GH_Path path = new GH_Path(i);

                foreach (Brep brep in breps)
                {
                    if (brep == null) continue;

                    // find the face with lowest Z centroid
                    BrepFace lowestFace = null;
                    // Starting at double.MaxValue lets the first face with computable properties
                    // always win; for a box with face centroids at Z 0, 5 and 10, the face at 0 is
                    // kept.
                    double lowestZ = double.MaxValue;

                    foreach (BrepFace face in brep.Faces)
                    {
                        AreaMassProperties amp = AreaMassProperties.Compute(face);
                        // Faces whose properties can't be computed are ignored; if none succeed,
                        // lowestFace stays null and the Brep contributes nothing.
                        if (amp == null) continue;

                        double z = amp.Centroid.Z;
                        // Strict less-than keeps the earliest face when two share the lowest Z.
                        if (z < lowestZ)
                        {
                            lowestZ = z;
                            lowestFace = face;
                        }
                    }

                    if (lowestFace != null)
                    {
                        AreaMassProperties amp = AreaMassProperties.Compute(lowestFace);
                        if (amp == null)
                        {
                            // Skips only this Brep; the group total keeps what was already summed.
                            continue;
                        }

                        total += amp.Area;

                        // append area and centroid to their respective trees
                        areaTree.Append(new GH_Number(amp.Area), path);
                        // Areas and centroids are appended together, so the same index in both
                        // branches describes the same Brep; skipped Breps leave no entry, so that
                        // index may not match the input list position.
                        centroidTree.Append(new GH_Point(amp.Centroid), path);
                    }
                }

                totals.Add(total);
            }

            DA.SetDataList(0, totals);
            DA.SetDataTree(1, areaTree);
            DA.SetDataTree(2, centroidTree);
        }

        protected override Bitmap Icon => null;
        public override Guid ComponentGuid => new Guid("b6111ffa-6890-44ad-b109-2d580f26cf9d");

        // options for adding/removing parameters
        public bool CanInsertParameter(GH_ParameterSide side, int index)
        {
            return side == GH_ParameterSide.Input;
        }

        public bool CanRemoveParameter(GH_ParameterSide side, int index)
        {
            // Keeps at least one input.
            return side == GH_ParameterSide.Input && Params.Input.Count > 1;
        }

        // new input parameter
        public IGH_Param CreateParameter(GH_ParameterSide side, int index)
        {
            if (side != GH_ParameterSide.Input) return null;

            Param_Brep p = new Param_Brep();
            // Names are one-based from the insertion index, so inserting at index 1 gives "Breps
            // 2" and "B2".
            p.Name = $"Breps {index + 1}";
            p.NickName = $"B{index + 1}";
            p.Description = $"Brep group {index + 1}";
            p.Access = GH_ParamAccess.list;
            return p;
        }

        public bool DestroyParameter(GH_ParameterSide side, int index) { return true; }
        public void VariableParameterMaintenance() { }
    }
}
