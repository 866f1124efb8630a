// Stand-in for the Grasshopper SDK, which runs only inside Rhino: what Dingo and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;

namespace Grasshopper.Kernel
{
    public enum GH_ParamAccess { item, list }

    public enum GH_ParameterSide { Input, Output }

    public abstract class GH_AssemblyInfo
    {
        public abstract string Name { get; }

        public abstract Bitmap Icon { get; }

        public abstract string Description { get; }

        public abstract Guid Id { get; }

        public abstract string AuthorName { get; }

        public abstract string AuthorContact { get; }

        public abstract string AssemblyVersion { get; }
    }

    public interface IGH_Param
    {
        string Name { get; }

        GH_Structure<object> VolatileData { get; }
    }

    public interface IGH_VariableParameterComponent
    {
        bool CanInsertParameter(GH_ParameterSide side, int index);

        bool CanRemoveParameter(GH_ParameterSide side, int index);

        IGH_Param CreateParameter(GH_ParameterSide side, int index);

        bool DestroyParameter(GH_ParameterSide side, int index);

        void VariableParameterMaintenance();
    }

    public interface IGH_DataAccess
    {
        bool GetDataList<T>(int index, List<T> list);

        void SetDataList(int index, IEnumerable list);

        void SetDataTree<T>(int index, GH_Structure<T> tree);
    }

    public class GH_ParamManager : List<IGH_Param>
    {
        public void AddBrepParameter(string name, string nickName, string description, GH_ParamAccess access) => Add(new Param_Brep { Name = name, NickName = nickName, Description = description, Access = access });

        /// <summary>
        /// In this stub, number and point parameters are plain GH_Param objects, whereas
        /// Grasshopper adds Param_Number and Param_Point.
        /// </summary>
        public void AddNumberParameter(string name, string nickName, string description, GH_ParamAccess access) => Add(new GH_Param { Name = name, NickName = nickName, Description = description, Access = access });

        public void AddPointParameter(string name, string nickName, string description, GH_ParamAccess access) => Add(new GH_Param { Name = name, NickName = nickName, Description = description, Access = access });
    }

    public class GH_InputParamManager : GH_ParamManager { }

    public class GH_OutputParamManager : GH_ParamManager { }

    public abstract class GH_Component : IGH_DataAccess
    {
        protected GH_Component(string name, string nickname, string description, string category, string subCategory)
        {
            // In this stub, the name, nickname, description and category arguments are ignored,
            // whereas Grasshopper's constructor stores them on the component.
            RegisterInputParams(Params.Input);
            RegisterOutputParams(Params.Output);
        }

        public (GH_InputParamManager Input, GH_OutputParamManager Output) Params { get; } = (new(), new());

        protected virtual Bitmap Icon => null;

        public abstract Guid ComponentGuid { get; }

        protected abstract void RegisterInputParams(GH_InputParamManager pManager);

        protected abstract void RegisterOutputParams(GH_OutputParamManager pManager);

        protected abstract void SolveInstance(IGH_DataAccess DA);

        public void ComputeData()
        {
            foreach (IGH_Param p in Params.Output) p.VolatileData.Clear();
            // This stub calls SolveInstance once, with no input collection or checks, whereas
            // Grasshopper's solver gathers and matches input data first and may call it several
            // times.
            SolveInstance(this);
        }

        public bool GetDataList<T>(int index, List<T> list)
        {
            GH_Structure<object> data = Params.Input[index].VolatileData;
            list.AddRange(data.Select(d => (T)d.Item));
            return data.Count > 0;
        }

        public void SetDataList(int index, IEnumerable list)
        {
            foreach (object item in list) Params.Output[index].VolatileData.Append(item, new GH_Path(0));
        }

        public void SetDataTree<T>(int index, GH_Structure<T> tree)
        {
            foreach ((GH_Path path, T item) in tree) Params.Output[index].VolatileData.Append(item, path);
        }
    }
}

namespace Grasshopper.Kernel.Parameters
{
    public class GH_Param : IGH_Param
    {
        public string Name { get; set; }

        public string NickName { get; set; }

        public string Description { get; set; }

        public GH_ParamAccess Access { get; set; }

        public GH_Structure<object> VolatileData { get; } = new GH_Structure<object>();
    }

    public class Param_Brep : GH_Param { }
}

namespace Grasshopper.Kernel.Data
{
    /// <summary>
    /// This path holds a single index, whereas Grasshopper's GH_Path holds a sequence of indices,
    /// such as {0;1}.
    /// </summary>
    public record struct GH_Path(int Index)
    {
        public override string ToString() => $"{{{Index}}}";
    }

    public class GH_Structure<T> : List<(GH_Path Path, T Item)>
    {
        public void Append(T data, GH_Path path) => Add((path, data));

        public override string ToString() => string.Join("; ", this.Select(d => $"{d.Path} {d.Item}"));
    }
}

namespace Grasshopper.Kernel.Types
{
    public class GH_Number(double value)
    {
        public override string ToString() => $"{value}";
    }

    public class GH_Point(Rhino.Geometry.Point3d value)
    {
        public override string ToString() => $"{value}";
    }
}
