namespace Calvetix.LabSolutions.IO.Data
{
    public partial class DataObject
    {
        /// <summary>
        /// Bits of GetStatus() that IoModuleObject tests before connecting a data object to the method: bit 1
        /// (value 2) is the one FileObject.GetStatus sets for a file holding no usable data.
        /// </summary>
        [System.Flags]
        internal enum ErrFlag : uint
        {
            QSB_NOT_FOUND_IN_QUANT_SETTING_BLOCK = 2u,
        }
    }
}
