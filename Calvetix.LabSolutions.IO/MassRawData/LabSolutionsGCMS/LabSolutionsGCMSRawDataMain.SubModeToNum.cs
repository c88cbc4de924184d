/*
 * Maps each eSubMode value to a fixed short code.
 */
using System;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    internal partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        /// <summary>
        /// None and any unlisted value both return 0, so callers cannot tell them apart by the
        /// result.
        /// </summary>
        private short SubModeToNum(eSubMode subMode)
        {
            switch (subMode)
            {
                case eSubMode.None:
                    {
                        return 0;
                    }
                case eSubMode.Start:
                    {
                        return 1;
                    }
                case eSubMode.End:
                    {
                        return 2;
                    }
                case eSubMode.Average:
                    {
                        return 3;
                    }
                case eSubMode.PeakTop:
                    {
                        return 4;
                    }
                // Complex yields 6 rather than 5, and no case returns 5, so the codes are not
                // consecutive.
                case eSubMode.Complex:
                    {
                        return 6;
                    }
                // Values outside the listed cases, such as an integer cast to eSubMode, return 0
                // instead of throwing.
                default:
                    {
                        return 0;
                    }
            }
        }
    }
}
