using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO
{
    public partial class IoModuleObject
    {
        public partial class IoObject
        {
            /// <summary>
            /// The full path of fileName in the folder defPath (fileName itself when rooted); called by
            /// IoModuleObject.BatchAndMethodIo.cs and Batch/BatchTableLineObject.cs. The work is Tool's.
            /// </summary>
            public bool MakeFullPathNameFromDefPathAndFileName(out string fullPathName, string defPath, string fileName)
                => Tool.MakeFullPathNameFromDefPathAndFileName(out fullPathName, defPath, fileName);
        }
    }
}
