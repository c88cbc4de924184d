namespace Calvetix.MIVILIA
{
    /// <summary>
    /// Provider class for Acquisition list event
    /// </summary>
    public static class AcquisitionEventListFactoryMIVILIA
    {
        /// <summary>
        /// The method to create Acquisition event list
        /// </summary>
        /// <returns>Initial value of Acquisition event list</returns>
        public static AcquisitionEventListMIVILIA Create()
        {
            // NextKeyId starts at 1, so the first event added to a new list gets key 1. No events
            // are placed in the list here.
            return new AcquisitionEventListMIVILIA()
            {
                // Specify the initial value.
                NextKeyId = 1
            };
        }
    }
}
