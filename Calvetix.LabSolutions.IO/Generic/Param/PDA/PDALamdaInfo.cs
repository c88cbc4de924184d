using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Generic.Param.PDA
{
    /// <summary>
    /// PDA Maximum and minimum wavelength data information
    /// </summary>
    [Serializable]
    public class PDALamdaDataInfo
    {
        /// <summary>
        /// Wavelength[nm]
        /// ex. 380nm→”380”
        /// </summary>
        public int Wavelength { get; set; }

        /// <summary>
        /// Wavelength data intensity(Intensity is invalid at this time. 0 set)
        /// </summary>
        public int Intensity { get; set; }

        /// <summary>
        /// PDALamdaDataInfo class constructor
        /// </summary>
        public PDALamdaDataInfo()
        {
            // Intensity is not used at present and always starts at 0.
            Wavelength = 0;
            Intensity = 0;
        }

        /// <summary>
        /// Clone object
        /// </summary>
        /// <returns>Clone object</returns>
        public PDALamdaDataInfo Clone()
        {
            return (PDALamdaDataInfo)MemberwiseClone();
        }
    }

    /// <summary>
    /// PDA Maximum and minimum wavelength information
    /// </summary>
    [Serializable]
    public class PDALamdaInfo
    {
        List<PDALamdaDataInfo> s_Lmax;
        List<PDALamdaDataInfo> s_Lmin;

        /// <summary>
        /// PDA Maximum wavelength data information
        /// </summary>
        public List<PDALamdaDataInfo> LamdaMaxDataList { get { return s_Lmax; } set { s_Lmax = value; } }
        /// <summary>
        /// PDA Minimum wavelength data information
        /// </summary>
        public List<PDALamdaDataInfo> LamdaMinDataList { get { return s_Lmin; } set { s_Lmin = value; } }

        /// <summary>
        /// Number of maximum wavelength data information list elements
        /// </summary>
        internal UInt16 LamdaMaxCnts 
        { 
            get 
            { 
                // The count is cast to UInt16, so a list with more than 65535 entries would give a
                // wrapped count.
                return (UInt16)s_Lmax.Count; 
            } 
        }

        /// <summary>
        /// Number of minimum wavelength data information list elements
        /// </summary>
        internal UInt16 LamdaMinCnts 
        { 
            get 
            { 
                return (UInt16)s_Lmin.Count; 
            } 
        }
        
        /// <summary>
        /// PDALamdaInfo class constructor
        /// </summary>
        public PDALamdaInfo()
        {
            s_Lmax = new List<PDALamdaDataInfo>();
            s_Lmin = new List<PDALamdaDataInfo>();
        }

        /// <summary>
        /// clone
        /// </summary>
        /// <returns>Clone object</returns>
        public PDALamdaInfo Clone()
        {
            // This is a deep copy, so the copy's lists and entries can be changed without
            // affecting the original.
            return Tool.DeepCopy(this);
        }

        /// <summary>
        /// Compare objects
        /// </summary>
        /// <param name="pdaLamdaInfo">Comparison target object</param>
        /// <returns>Comparison result(True:Different、False:Same)</returns>
        public bool Compare(PDALamdaInfo pdaLamdaInfo)
        {
            // The counts are checked first, so the loops below can index the target lists by the
            // same positions.
            if (this.LamdaMaxCnts != pdaLamdaInfo.LamdaMaxCnts)
            {
                return true;
            }
            if (this.LamdaMinCnts != pdaLamdaInfo.LamdaMinCnts)
            {
                return true;
            }

            // Peaks are compared by position, using both intensity and wavelength. A different
            // order counts as a change.
            for (int i = 0; i < this.LamdaMaxCnts; i++)
            {
                if (this.s_Lmax[i].Intensity != pdaLamdaInfo.LamdaMaxDataList[i].Intensity)
                {
                    return true;
                }
                if (this.s_Lmax[i].Wavelength != pdaLamdaInfo.LamdaMaxDataList[i].Wavelength)
                {
                    return true;
                }
            }
            for (int i = 0; i < this.LamdaMinCnts; i++)
            {
                if (this.s_Lmin[i].Intensity != pdaLamdaInfo.LamdaMinDataList[i].Intensity)
                {
                    return true;
                }
                if (this.s_Lmin[i].Wavelength != pdaLamdaInfo.LamdaMinDataList[i].Wavelength)
                {
                    return true;
                }
            }
            return false;
        }

    }
}
