/*
 * Per-scan metadata: MS level, scan number, owning file and acquisition time.
 */
namespace FeatureFinder.Domain {
    public class Spectra {
        public short MsLevel { get; set; }
        public int ScanNumber { get; set; }
        public int FilesId { get; set; }
        public double ScanTime { get; set; }
    }
}
