/*
 * Builds a MethodStream from its three parts by assigning the arguments directly, so the message
 * holds the caller's instances rather than copies, and a null argument leaves that field unset.
 */
namespace Calvetix.SYLEDOR
{
    public static class MethodStreamFactory
    {
        public static MethodStream Create(AcquisitionMethod acquisitionMethod, AcquisitionInterfaceParam acquisitionInterfaceParam, AcquisitionTimeProgram acquisitionTimeProgram)
        {
            return new MethodStream()
            {
                Method = acquisitionMethod,
                Interface = acquisitionInterfaceParam,
                TimeProgram = acquisitionTimeProgram,
            };
        }
    }
}
