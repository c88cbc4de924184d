using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// Standard spectrum IO internal interface
    /// </summary>
    internal interface IMassStandardSpectrumIO
    {
        /// <summary>
        /// Loads standard spectrum from StorageObject
        /// </summary>
        /// <param name="fromStorageObject">From LssStgObject</param>
        /// <param name="targetCompTblObj">target CompoundTableObject</param>
        /// <returns>IoModuleResult</returns>
        IoModuleResult Load(LssStgObject fromStorageObject, ref CompoundTableObject targetCompTblObj);

        /// <summary>
        /// Saves standard spectrum to StorageObject
        /// </summary>
        /// <param name="toStorageObject">To LssStgObject</param>
        /// <param name="targetCompTblObj">target CompoundTableObject</param>
        /// <returns>IoModuleResult</returns>
        IoModuleResult Save(LssStgObject toStorageObject, CompoundTableObject targetCompTblObj);
    }
}
