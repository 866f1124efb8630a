/*
 * Runs the GFA component outside Rhino on boxes given as arguments, then prints every input and
 * output with its data. Each argument fills one input, inserting inputs after the first. After
 * that, the component updates its parameters and computes.
 */
#:project ../src/Dingo/Dingo.csproj
// Plays Grasshopper's part for Dingo's GFA component.
using Dingo;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Rhino.Geometry;

DingoInfo info = new DingoInfo();
Console.WriteLine($"{info.Name} {info.AssemblyVersion}");
GfaComponent gfa = new GfaComponent();
for (int i = 0; i < args.Length; i++)
{
    if (i > 0 && gfa.CanInsertParameter(GH_ParameterSide.Input, i)) gfa.Params.Input.Insert(i, gfa.CreateParameter(GH_ParameterSide.Input, i));
    foreach (string box in args[i].Split(';', StringSplitOptions.RemoveEmptyEntries))
    {
        // Each box is six comma-separated numbers: the min corner, then the max corner.
        double[] c = box.Split(',').Select(double.Parse).ToArray();
        gfa.Params.Input[i].VolatileData.Append(Brep.CreateFromBox(new Point3d(c[0], c[1], c[2]), new Point3d(c[3], c[4], c[5])), new GH_Path(0));
    }
}
gfa.VariableParameterMaintenance();
gfa.ComputeData();
foreach (IGH_Param p in gfa.Params.Input.Concat(gfa.Params.Output)) Console.WriteLine($"{p.Name}: {p.VolatileData}");
