/*
 * Saves the module's current method as a processing method file. When a file-name mapping is
 * given, it first passes the mapping to Quantitative.ReplaceCalibFilePaths, then logs the call and
 * its result.
 */
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO
{
    public partial class IoModuleObject
    {
        public partial class IoObject
        {
            /// <summary>
            /// Saves the loaded method as a processing method file (.iprom) without saving the data; the
            /// module's entry to MethodObject.IO.SaveAsProcMethodwoSaveData, made like SaveAsMethodwoSaveData.
            /// </summary>
            public IoModuleResult SaveAsProcMethodwoSaveData(string filePath, Dictionary<string, string> fileNameToLogicalFilePathMapping = null)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.SaveAsProcMethodwoSaveData(" + filePath + ")");

                // With no method loaded, nothing is written and S_OK is still returned.
                if (_parent._methodObj == null)
                {
                    return IoModuleResult.S_OK;
                }

                // A null mapping leaves the calibration paths untouched. The replacement has to
                // run before the save so that the written file carries the mapped paths.
                if (fileNameToLogicalFilePathMapping != null)
                {
                    _parent.Quantitative.ReplaceCalibFilePaths(fileNameToLogicalFilePathMapping);
                }

                // The method's own result is logged and then returned unchanged.
                var ret = _parent._methodObj.IO.SaveAsProcMethodwoSaveData(filePath);

                IoModuleLogger.Verbose("Info:IoModuleObject.IO.SaveAsProcMethodwoSaveData()=>" + ret + ")");

                return ret;
            }
        }
    }
}
