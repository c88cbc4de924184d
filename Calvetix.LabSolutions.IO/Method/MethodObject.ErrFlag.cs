namespace Calvetix.LabSolutions.IO.Method
{
    public partial class MethodObject
    {
        /// <summary>
        /// Bits of GetStatus() that IoModuleObject tests after loading a method: bit 1
        /// (value 2) is the one FileObject.GetStatus sets for a file holding no usable data.
        /// </summary>
        [System.Flags]
        internal enum ErrFlag : uint
        {
            RECOVERY_FILE_NOT_FOUND = 2u,
        }
    }
}
