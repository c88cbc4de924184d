/*
 * One version of the audit trail: save time, user, and the offsets and byte lengths of its entries
 * and comment in their streams, plus a list for entries staged before saving.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Generic
{
    class AuditTrailTable
    {
        internal DateTime UpdateTime { get; set; }
        public string UserName { get; internal set; }
        internal uint ContentsPos { get; set; }
        internal uint ContentsLength { get; set; }
        internal uint CommentPos { get; set; }
        internal uint CommentLength { get; set; }

        public List<AuditTrailContents> AuditTrailContensList { get; internal set; }

        internal AuditTrailTable()
        {
            this.UserName = "";
            this.AuditTrailContensList = new List<AuditTrailContents>();
        }
    }
}
