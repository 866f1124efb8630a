using Grasshopper.Kernel;
using System;
using System.Drawing;

namespace Dingo
{
    public class DingoInfo : GH_AssemblyInfo
    {
        public override string Name => "Dingo";

        //Return a 24x24 pixel bitmap to represent this GHA library.
        public override Bitmap Icon => null;

        //Return a short string describing the purpose of this GHA library.
        public override string Description => "";

        /// <summary>
        /// Grasshopper identifies this library by its Guid, so the value must stay the same across
        /// builds and must not match any other loaded assembly.
        /// </summary>
        public override Guid Id => new Guid("e25e55e3-0bbd-4cae-a670-cabe613018ac");

        //Return a string identifying you or your company.
        public override string AuthorName => "";

        //Return a string representing your preferred contact details.
        public override string AuthorContact => "";

        //Return a string representing the version.  
        public override string AssemblyVersion => GetType().Assembly.GetName().Version.ToString();
    }
}
