namespace Calvetix.MIVILIA
{
    /// <summary>
    /// Provider class for Loop time array
    /// </summary>
    public static class LoopTimeArrayFactoryMIVILIA
    {
        /// <summary>
        /// The method to create loop time array
        /// </summary>
        /// <returns>Initial value of loop time array</returns>
        public static LoopTimeArrayMIVILIA CreateLoopTimeArray()
        {

            // Each call builds a new empty event list and parameter list, so arrays never share
            // them. This event list skips AcquisitionEventListFactoryMIVILIA, so NextKeyId keeps its
            // type default.
            return new LoopTimeArrayMIVILIA()
            {
                EventList = new AcquisitionEventListMIVILIA(),

                LoopTimeParamList = new LoopTimeParamListMIVILIA()
            };
        }
    }
}
