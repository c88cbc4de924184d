/*
 * Declares what the stateless processing code reads from one file's PDA raw data: chromatograms,
 * spectra and the status record. Apart from GetStatus, each member returns an IoModuleResult and
 * hands its data back through an out parameter.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Calvetix.LabSolutions.IO.LSSRawData;

namespace Calvetix.LabSolutions.IO.Processing
{
    /// <summary>
    /// The PDA raw data of one data file as the stateless processing API reads it
    /// (implemented by LSSRawData.PDARawDataObject).
    /// </summary>
    public interface IPDARawData
    {
        /// <summary>
        /// Unless the caller says otherwise, the branch type defaults to Normal and the flag
        /// defaults to Auto.
        /// </summary>
        IoModuleResult GetPDAChromatogramData(out LSSChromatogramObject lssChrom, short ConventionalChannelID,
            PDAChromatogramBranchType branchType = PDAChromatogramBranchType.Normal, PDAChromatogramFlag flag = PDAChromatogramFlag.Auto);

        IoModuleResult GePDAChromatoWithZeroDet(PDAMultiCRTableData multiCRTableData, out LSSChromatogramObject lssChrom, PDAChromatogramFlag flag);

        IoModuleResult GetSpectrumWithWaveTable(out PDASpectrumObject pdaSpectrum, int retentionTime, short step, int backgroundStart, int backgroundEnd, short smoothingPoints, short specType);

        IoModuleResult GetPDASpectrumWithAdvancedSetting(out PDASpectrumObject pdaSpectrum, int retentionTime, short step, int backgroundStart, int backgroundEnd, short smoothingPoints, short specType);

        /// <summary>
        /// Status is the only member that returns no result code.
        /// </summary>
        void GetStatus(out PDARawDataStruct.S_PDA_STATUS status);

        IoModuleResult GetPDASpectrum(out PDASpectrumObject pdaSpectrum, int retentionTime, short BackCh);
    }
}
