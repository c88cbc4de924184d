
/*
 * Holds an optional assembly name and a flag fixed at construction (changeable later only by
 * derived classes), plus an internal LssStgObject reference the constructor leaves null.
 */
namespace Calvetix.LabSolutions.IO.Generic
{
    public class LssStgObjectKey
    {
        public LssStgObjectKey(string assembleName = null, bool externallySpecified = false)
        {
            this.AssemblyName = assembleName;
            this.IsExternallySpecified = externallySpecified;
        }

        public string AssemblyName { get; set; }
        internal LssStgObject LssStgObj { get; set; }

        public bool IsExternallySpecified { get; protected set; }
    }
}
