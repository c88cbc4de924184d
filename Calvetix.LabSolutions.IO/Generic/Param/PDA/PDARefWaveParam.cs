namespace Calvetix.LabSolutions.IO.Generic.Param.PDA
{
    /// <summary>
    /// PDA reference wavelength
    /// </summary>
    public class PDARefWaveParam
    {
        /// <summary>
        /// Reference wavelength use Flag
        /// </summary>
        public short UseReference { get; set; }
        /// <summary>
        /// reference wavelength bandwidth
        /// </summary>
        public short ReferenceBandWidth { get; set; }
        /// <summary>
        /// reference wavelength
        /// </summary>
        public int ReferenceWevelength { get; set; }
        /// <summary>
        /// fine mode
        /// </summary>
        public short FineMode { get; set; }

        /// <summary>
        /// PDARefWaveParam class constructor
        /// </summary>
        public PDARefWaveParam()
        {
        }

        /// <summary>
        /// Initialization
        /// </summary>
        public void Initialize()
        {
            // These are the defaults for the reference wavelength settings. The reference
            // wavelength starts switched off and fine mode starts switched on.
            UseReference = 0;
            ReferenceWevelength = 35000;
            ReferenceBandWidth = 20;
            FineMode = 1;
        }

        /// <summary>
        /// Clone object
        /// </summary>
        /// <returns>Clone object</returns>
        public PDARefWaveParam Clone()
        {
            // This is a shallow copy, which is enough here because every field is a value type.
            return (PDARefWaveParam)MemberwiseClone();
        }

        /// <summary>
        /// Compare objects
        /// </summary>
        /// <param name="trgParam">Comparison target object</param>
        /// <returns>Comparison result(True:Different、False:Same)</returns>
        public bool Compare(PDARefWaveParam trgParam)
        {
            // Returns true when any of the four settings differs. The target must not be null.
            if ((UseReference != trgParam.UseReference) ||
                (ReferenceBandWidth != trgParam.ReferenceBandWidth) ||
                (ReferenceWevelength != trgParam.ReferenceWevelength) ||
                (FineMode != trgParam.FineMode))
            {
                return true;
            }
            return false;
        }
    }
}
