using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO
{
    public partial class IoModuleObject
    {
        /// <summary>
        /// Container of the MS quantitative calculations (IoModuleObject.Quantitative), as QualitativeObject is of
        /// the qualitative ones; its constructor, MS and the members below are called by the IoModuleObject pieces.
        /// Each passes the call to MS.
        /// </summary>
        public partial class QuantitativeObject
        {
            private IoModuleObject _parent;

            /// <summary>Gets the mass quantitative object.</summary>
            public MassQuantitativeObject MS { get; internal set; }

            public QuantitativeObject(IoModuleObject parent)
            {
                _parent = parent;
                MS = new MassQuantitativeObject(parent);
            }

            /// <summary>Peak picking, identification, calibration and quantitation of all data.</summary>
            public IoModuleResult CalculateAll()
            {
                return MS.CalculateAll();
            }

            /// <summary>Recomputes one compound in all data.</summary>
            public IoModuleResult CalculateAllData(short compId)
            {
                return MS.CalculateAllData(compId);
            }

            /// <summary>Builds the calibration curves of all compounds from the standards loaded.</summary>
            public IoModuleResult MakeCalibrationCurve()
            {
                return MS.MakeCalibrationCurve(-1);
            }

            /// <summary>Computes the concentrations of all compounds of all valid data.</summary>
            public IoModuleResult CalculateConcAll()
            {
                return MS.QuantitateAllIDs(null);
            }

            /// <summary>Computes the concentration of one compound in all valid data.</summary>
            public IoModuleResult CalculateConcId(short compId)
            {
                return MS.QuantitateId(null, compId);
            }

            /// <summary>Enables or disables one calibration point.</summary>
            public IoModuleResult EnableCalibPoint(short compId, short levelNo, short dataIndexNo, bool enable)
            {
                return MS.EnableCalibPoint(compId, levelNo, dataIndexNo, enable);
            }

            /// <summary>Recomputes one compound in one data.</summary>
            public IoModuleResult CalculateId(int dataObjIndex, short compId)
            {
                return MS.CalculateId(dataObjIndex, compId);
            }

            /// <summary>Recomputes all compounds in one data.</summary>
            public IoModuleResult CalculateAllId(int dataObjIndex)
            {
                return MS.CalculateAllId(dataObjIndex);
            }

            /// <summary>Adds the points of every standard data of the collection to the method's calibration curves.</summary>
            public IoModuleResult AddStandardData()
            {
                IoModuleResult result = IoModuleResult.S_OK;
                for (int index = 0; index < _parent.DataCollection.Count && Tool.Succeeded(result); index++)
                {
                    result = MS.MakeCalibrationCurveId(index, -1);
                }
                return result;
            }

            /// <summary>Enables or disables one calibration point of a group.</summary>
            public IoModuleResult EnableCalibPointGroup(short groupId, short levelNo, short dataIndexNo, bool enable)
            {
                return MS.EnableCalibPointGroup(groupId, levelNo, dataIndexNo, enable);
            }

            /// <summary>Replaces the data file paths of the method's calibration data.</summary>
            public IoModuleResult ReplaceCalibFilePaths(Dictionary<string, string> fileNameToLogicalFilePathMapping)
            {
                return MS.ReplaceCalibFilePaths(fileNameToLogicalFilePathMapping);
            }
        }
    }
}
