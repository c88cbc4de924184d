/*
 * Resets and snapshots the hidden-compound names kept by HiddenCompoundsObject. OnClose empties
 * the set and drops the snapshot. InitializeAuditTrailData copies the current names into
 * HiddenCompoundsLoaded as the baseline for later change tracking.
 */
using System;
using System.Collections.Generic;

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;

using Calvetix.LabSolutions.IO;
using Calvetix.LabSolutions.IO.MassDataProc;

namespace Calvetix.LabSolutions.IO.Insight
{
    /// <summary>
    /// Object for Insight project file I/O
    /// </summary>
    public partial class InsightObject : InsightStorage
    {
        #region Nested Classes

        /// <summary>
        /// Hidden compounds object
        /// </summary>
        public partial class HiddenCompoundsObject : InsightObjectComponent
        {
            #region Methodes

            internal override void OnClose()
            {
                Initialize(true);
            }

            private void Initialize(bool clearAuditData)
            {
                HiddenCompounds = new HashSet<string>();

                // Only this flag decides whether the snapshot survives; with false the set is
                // emptied but HiddenCompoundsLoaded still holds the earlier names.
                if (clearAuditData) HiddenCompoundsLoaded = null;
            }

            private void InitializeAuditTrailData()
            {
                // Array order follows the HashSet's enumeration, which is not guaranteed to match
                // insertion order.
                HiddenCompoundsLoaded = new string[HiddenCompounds.Count];
                HiddenCompounds.CopyTo(HiddenCompoundsLoaded);
            }

            #endregion Methodes
        }
        #endregion Nested Classes
    }
}
