/*
 * Information object that reports itself as not readable, returns IonizationType.None and yields
 * an empty mass parameter array instead of reading any storage.
 */
namespace Calvetix.LabSolutions.IO.GummInformation
{
    using Calvetix.LabSolutions.IO.Generic;

    internal class DummyGumObject : GummInformationObject
    {
        internal override bool IsReadable()
        {
            return false;
        }

        public override IonizationType GetIonizationType()
        {
            return IonizationType.None;
        }

        public override byte[] SerializeMassParameters()
        {
            return new byte[0];
        }
    }
}
