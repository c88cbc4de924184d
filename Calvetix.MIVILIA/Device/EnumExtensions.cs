/*
 * Sorts an InspectionResult value into three independent questions: whether it succeeded, whether
 * it failed, and whether it is still in progress. Each method is a switch with explicit cases and
 * a default that returns false. Any value not listed, including a member added to the enum later,
 * therefore counts as neither succeeded, failed nor inspecting until a case is added for it.
 * Waiting and pre-inspection states such as Queue, NotInspected or Unattached return false from
 * both IsSucceeded and IsFailed.
 */
using System.Collections.Generic;
using Calvetix.MIVILIA.MaintenanceTool;

namespace Calvetix.MIVILIA.Device
{
    /// <summary>
    /// Holds no state, so the methods can be called in any order.
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// Only Success returns true. Every other state returns false, including in-progress ones
        /// like Queue and Recording, so a false result does not mean the inspection failed.
        /// </summary>
        public static bool IsSucceeded(this InspectionResult status)
        {
            switch (status)
            {
                case InspectionResult.Success:
                    return true;
                // These named cases give the same false as default, so adding or removing one here
                // changes nothing; only the Success case decides the result.
                case InspectionResult.Unattached:
                case InspectionResult.NotInspected:
                case InspectionResult.Queue:
                case InspectionResult.Inspecting:
                case InspectionResult.Recording:
                case InspectionResult.FailedStatusError:
                case InspectionResult.FailedStableTimeout:
                case InspectionResult.FailedUnStable:
                case InspectionResult.FailedHwProblem:
                case InspectionResult.FailedOvershootExceeded:
                case InspectionResult.FailedOutputExceeded:
                case InspectionResult.FailedOthers:
                case InspectionResult.FailedCommand:
                case InspectionResult.FailedIsHeaterIniTemp:
                case InspectionResult.FailedIsHeaterUnStable:
                case InspectionResult.FailedIsHeaterOff:
                case InspectionResult.FailedIfHeaterIniTemp:
                case InspectionResult.FailedIfHeaterTempRise:
                case InspectionResult.FailedRfOff:
                case InspectionResult.FailedRfOutputExceeded:
                case InspectionResult.FailedRfOutputZero:
                case InspectionResult.FailedFil1UnStable:
                case InspectionResult.FailedFil2UnStable:
                case InspectionResult.FailedDetNoise:
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns true only for the Failed members listed below. A new failure member added to
        /// InspectionResult must also be added to this list, or it falls to default and reports
        /// false.
        /// </summary>
        public static bool IsFailed(this InspectionResult status)
        {
            switch (status)
            {
                case InspectionResult.FailedStatusError:
                case InspectionResult.FailedStableTimeout:
                case InspectionResult.FailedUnStable:
                case InspectionResult.FailedHwProblem:
                case InspectionResult.FailedOvershootExceeded:
                case InspectionResult.FailedOutputExceeded:
                case InspectionResult.FailedOthers:
                case InspectionResult.FailedCommand:
                case InspectionResult.FailedIsHeaterIniTemp:
                case InspectionResult.FailedIsHeaterUnStable:
                case InspectionResult.FailedIsHeaterOff:
                case InspectionResult.FailedIfHeaterIniTemp:
                case InspectionResult.FailedIfHeaterTempRise:
                case InspectionResult.FailedRfOff:
                case InspectionResult.FailedRfOutputExceeded:
                case InspectionResult.FailedRfOutputZero:
                case InspectionResult.FailedFil1UnStable:
                case InspectionResult.FailedFil2UnStable:
                case InspectionResult.FailedDetNoise:
                    return true;
                // Unfinished states and Success are not failures. For example, Queue gives false
                // here and also false from IsSucceeded.
                case InspectionResult.Unattached:
                case InspectionResult.NotInspected:
                case InspectionResult.Queue:
                case InspectionResult.Inspecting:
                case InspectionResult.Recording:
                case InspectionResult.Success:
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Inspecting always counts as in progress, while Queue and Recording count only when their
        /// own flag is set. For example, Queue with the default arguments returns false, Queue with
        /// includesQueue true returns true, and Recording needs includesRecord whatever
        /// includesQueue is.
        /// </summary>
        public static bool IsInspecting(this InspectionResult status, bool includesQueue = false, bool includesRecord = false)
        {
            switch (status)
            {
                case InspectionResult.Inspecting:
                    return true;
                case InspectionResult.Queue:
                    if (!includesQueue)
                    {
                        return false;
                    }
                    return true;
                case InspectionResult.Recording:
                    if (!includesRecord)
                    {
                        return false;
                    }
                    return true;
                // Finished states and states before queueing never count as inspecting, whatever
                // the flags.
                case InspectionResult.Unattached:
                case InspectionResult.NotInspected:
                case InspectionResult.Success:
                case InspectionResult.FailedStatusError:
                case InspectionResult.FailedStableTimeout:
                case InspectionResult.FailedUnStable:
                case InspectionResult.FailedHwProblem:
                case InspectionResult.FailedOvershootExceeded:
                case InspectionResult.FailedOutputExceeded:
                case InspectionResult.FailedOthers:
                case InspectionResult.FailedCommand:
                case InspectionResult.FailedIsHeaterIniTemp:
                case InspectionResult.FailedIsHeaterUnStable:
                case InspectionResult.FailedIsHeaterOff:
                case InspectionResult.FailedIfHeaterIniTemp:
                case InspectionResult.FailedIfHeaterTempRise:
                case InspectionResult.FailedRfOff:
                case InspectionResult.FailedRfOutputExceeded:
                case InspectionResult.FailedRfOutputZero:
                case InspectionResult.FailedFil1UnStable:
                case InspectionResult.FailedFil2UnStable:
                case InspectionResult.FailedDetNoise:
                    return false;
                default:
                    return false;
            }
        }
    }
}
