/*
 * Holds the audit mode values read from a file's audit property stream, one per file kind, along
 * with the mode for the open file in OtherFileMode, a file ID and a modified flag.
 */
namespace Calvetix.LabSolutions.IO.Generic
{
    class AuditTrailProrpety
    {
        public ushort OtherFileMode { get; internal set; }
        public ushort DataFileMode { get; internal set; }
        public string FileId { get; internal set; }
        public ushort MethodFileMode { get; internal set; }
        public ushort ConfigFileMode { get; internal set; }
        public ushort BatchFileMode { get; internal set; }
        public ushort ReportFormatFileMode { get; internal set; }

        internal bool IsModified { get; private set; }

        internal AuditTrailProrpety()
        {
            this.FileId = "";
        }

        internal void SetModifiedFlag()
        {
            this.IsModified = true;
        }

        internal void ClearModifiedFlag()
        {
            this.IsModified = false;
        }

        /// <summary>
        /// Copies only OtherFileMode, DataFileMode and FileId; the per-kind modes and the modified
        /// flag keep their values on the target.
        /// </summary>
        internal void CopyTo(AuditTrailProrpety targetObject)
        {
            targetObject.OtherFileMode = this.OtherFileMode;
            targetObject.DataFileMode = this.DataFileMode;
            targetObject.FileId = this.FileId;
        }
    }
}
