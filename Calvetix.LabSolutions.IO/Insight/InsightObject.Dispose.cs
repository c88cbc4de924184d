namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject
    {
        /// <summary>
        /// Releases the project XML storages (the save-side temp file and the loaded document).
        /// </summary>
        public void Dispose()
        {
            ReleaseSaveStorage();
            ReleaseLoadStorage();
        }
    }
}
