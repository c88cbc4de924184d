namespace Calvetix.MIVILIA
{
	/// <summary>
	/// Provider class for MethodStream
	/// </summary>
	public static class MethodStreamFactoryMIVILIA
    {
        /// <summary>
        /// The method to create Method Stream
        /// </summary>
        /// <param name="acquisitionMethod">Acquisition method</param>
        /// <param name="acquisitionTimeProgram">Acquisition time program</param>
        /// <param name="acquisitionDITempProgram">Acquisition DI temp program</param>
        /// <returns>Initial value of method Stream</returns>
        public static MethodStreamMIVILIA Create(AcquisitionMethodMIVILIA acquisitionMethod, AcquisitionTimeProgramMIVILIA acquisitionTimeProgram, AcquisitionDITempProgram acquisitionDITempProgram)
		{
			// The three arguments are assigned unchanged, with no null check, so a null argument
			// leaves that property null. The bundle holds the same instances the caller passed in,
			// so later changes to them show through it.
			return new MethodStreamMIVILIA()
			{

				// Specify the initial value.
				Method = acquisitionMethod,
				TimeProgram = acquisitionTimeProgram,
				DiTempProgram = acquisitionDITempProgram,
			};
		}
	}
}
