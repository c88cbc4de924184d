namespace Calvetix.LabSolutions.IO
{
    public partial class IoModuleObject
    {
        /// <summary>
        /// Bits of a file object's GetStatus() (the values BatchObject.GetStatus sets), read by ProcFileObject.
        /// </summary>
        [System.Flags]
        public enum IoModuleStatus : uint
        {
            FileIsReadOnly = 0x00000001,
            NonLoadFile = 0x00000002,
        }

        public partial class IoObject
        {
            /// <summary>What IoObject.Close releases; used by the IoModuleObject pieces.</summary>
            [System.Flags]
            internal enum CloseProcActionKind
            {
                DataObject = 0x01,
                MethodObject = 0x02,
                BatchObject = 0x04,
                ProcFileObject = 0x08,
                LrdzFile = 0x10,
            }
        }
    }
}
