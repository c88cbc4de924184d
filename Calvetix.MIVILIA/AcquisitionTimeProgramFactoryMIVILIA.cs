/*
 * Creates an empty acquisition time program stamped with the current format version. Its value, 1,
 * is the declaration position of the last VersionHistory member.
 */
namespace Calvetix.MIVILIA
{
    public static class AcquisitionTimeProgramFactoryMIVILIA
    {
        public enum VersionHistory
        {
            Version_Beta,
            Version_GMNTQP,
        }

        public static uint CurrentVersion
        {
            get;
        } = (uint) VersionHistory.Version_GMNTQP;


        public static  AcquisitionTimeProgramMIVILIA Create()
        {
            return new AcquisitionTimeProgramMIVILIA
            {
                Version = CurrentVersion
            };
        }
    }
}
