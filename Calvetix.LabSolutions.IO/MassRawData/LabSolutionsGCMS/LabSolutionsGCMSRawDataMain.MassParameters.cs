using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassParameters;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO.Compression;
using Calvetix.SYLEDOR.Data;
using Calvetix.MIVILIA.Data;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    /// <summary>
    /// Class that performs processing to read, write, and modify each stream file in addition to 
    /// creating an array of serialized binary format for each piece of data in the file.
    /// </summary>
    internal partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        /// <summary>
        /// Loads the mass parameters from the open file on the first call and returns the cached
        /// object afterwards, so every caller shares one instance.
        /// </summary>
        internal LabSolutionsGCMSParametersObject LoadMassParameters()
        {
            if (this._labSolGcmsParameters == null)
            {
                // The cast throws if the stored object is not a LabSolutionsGCMSParametersObject.
                // A null result stays uncached, so the next call reads the file again.
                this._labSolGcmsParameters = (LabSolutionsGCMSParametersObject)this._fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassParameters.MassParametersObject");
            }
            return this._labSolGcmsParameters;
        }
    }
}
