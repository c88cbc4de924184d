using System;

namespace Calvetix.LabSolutions.IO.Generic.Param.PDA
{
    using Calvetix.LabSolutions.IO.UVLibrary;
    
    /// <summary>
    /// "PDA Library" Search Parameter Class
    /// </summary>
    public class PDALibSearchParam
    {
        /// <summary>
        /// search wavelength range start value
        /// </summary>
        public int start_wave { get; set; } = 190;
        /// <summary>
        /// search wavelength range end value
        /// </summary>
        public int end_wave { get; set; } = 800;
        /// <summary>
        /// Search wavelength step for wavelength difference search
        /// </summary>
        public short step { get; set; } = 1;
        /// <summary>
        /// maximum search hits
        /// </summary>
        public short max_hit_cnts { get; set; } = 1;
        /// <summary>
        /// prefilter use flag
        /// </summary>
        public short prefilter { get; set; }
        /// <summary>
        ///  "UV Library" library folder path, 
        ///  "PL Library" search source specified folder Use flag
        /// </summary>
        public short use_folder_lib { get; set; } 
        /// <summary>
        /// Hit ratio[%]
        /// </summary>
        public float ratio { get; set; }
        /// <summary>
        /// Search folder use flag
        /// </summary>
        public short use_folder_spc { get; set; }
        /// <summary>
        /// Folder to search
        /// </summary>
        public string spc_folder { get; set; } = "";
        /// <summary>
        /// PLLibSearchParam class constructor
        /// </summary>
        public PDALibSearchParam ()
        {
        }

        /// <summary>
        /// Clone object
        /// </summary>
        /// <returns>Clone object</returns>
        public PDALibSearchParam Clone()
        {
            // This is a shallow copy. All fields are value types or strings, so the copy can be
            // changed without affecting the original.
            return (PDALibSearchParam)this.MemberwiseClone();
        }

        /// <summary>
        /// Compare objects
        /// </summary>
        /// <param name="trgParam">Comparison target object</param>
        /// <returns>Comparison result(True:Different、False:Same)</returns>
        internal bool Compare(PDALibSearchParam trgParam)
        {
            // The ratio is a float and is compared by exact equality. Returns true when any field
            // differs.
            if ((start_wave != trgParam.start_wave) ||
                (end_wave != trgParam.end_wave) ||
                (step != trgParam.step) ||
                (max_hit_cnts != trgParam.max_hit_cnts) ||
                (prefilter != trgParam.prefilter) ||
                (use_folder_lib != trgParam.use_folder_lib) ||
                (ratio != trgParam.ratio) ||
                (use_folder_spc != trgParam.use_folder_spc) ||
                (spc_folder != trgParam.spc_folder))
            {
                return true;
            }
            return false;
        }
    }
}
