/*
 * Checks the GFA component against the stubbed Grasshopper. It should give bottom-face areas,
 * centroids and a total for each input. Only inputs may be added or removed, and the first input
 * must stay.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Rhino.Geometry;
using Xunit;

namespace Dingo.Tests
{
    public class GfaComponentTests
    {
        [Fact]
        public void GivesBottomFacesAndTotalsByGroup()
        {
            GfaComponent gfa = new GfaComponent();
            gfa.Params.Input.Add(gfa.CreateParameter(GH_ParameterSide.Input, 1));
            GH_Structure<object> breps = gfa.Params.Input[0].VolatileData;
            // This box's bottom face is 2 by 5 at z = 1, so the expected area is 10 and the
            // centroid 1,2.5,1. The flat box added after the null is 3 by 4 at z = 0, giving 12
            // and 2.5,3,0. The null adds no entry.
            breps.Append(Brep.CreateFromBox(new Point3d(0, 0, 1), new Point3d(2, 5, 3)), new GH_Path(0));
            breps.Append(null, new GH_Path(0));
            breps.Append(Brep.CreateFromBox(new Point3d(1, 1, 0), new Point3d(4, 5, 0)), new GH_Path(0));
            gfa.ComputeData();
            // One total per input: 10 + 12 = 22 for the first, and 0 for the added input, which
            // holds no data.
            Assert.Equal("{0} 22; {0} 0", $"{gfa.Params.Output[0].VolatileData}");
            Assert.Equal("{0} 10; {0} 12", $"{gfa.Params.Output[1].VolatileData}");
            Assert.Equal("{0} 1,2.5,1; {0} 2.5,3,0", $"{gfa.Params.Output[2].VolatileData}");
        }

        [Fact]
        public void AddsAndRemovesOnlyInputsAndKeepsOne()
        {
            GfaComponent gfa = new GfaComponent();
            Assert.False(gfa.CanInsertParameter(GH_ParameterSide.Output, 1));
            Assert.Null(gfa.CreateParameter(GH_ParameterSide.Output, 1));
            // Input 0 is expected to stay, so the component keeps at least one input.
            Assert.False(gfa.CanRemoveParameter(GH_ParameterSide.Input, 0));
            Assert.True(gfa.CanInsertParameter(GH_ParameterSide.Input, 1));
            gfa.Params.Input.Insert(1, gfa.CreateParameter(GH_ParameterSide.Input, 1));
            Assert.Equal("Breps 2", gfa.Params.Input[1].Name);
            Assert.True(gfa.CanRemoveParameter(GH_ParameterSide.Input, 1));
            Assert.False(gfa.CanRemoveParameter(GH_ParameterSide.Output, 1));
        }
    }
}
