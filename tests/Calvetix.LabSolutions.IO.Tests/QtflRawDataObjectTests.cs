using System;
using System.IO;
using System.Text;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassRawData;
using Calvetix.LabSolutions.IO.MassRawData.Qtfl;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// Q-TOF raw data is read through the wrapper assembly IOModuleQTFL.dll, loaded from beside this library at run
    /// time; it cannot be had, so the raw-data object of such data answers E_FAIL as the reader says.
    /// </summary>
    [TestFixture]
    public class QtflRawDataObjectTests
    {
        [Test]
        public void QtofData_GetsTheQtflReader_WhichFailsForLackOfTheWrapper()
        {
            // a data file whose instrument information names a Q-TOF, with the storages the reader opens
            string path = Path.Combine(Path.GetTempPath(), "qtfl-" + Guid.NewGuid().ToString("N") + ".lcd");
            Assert.That(CompoundFile.CreateStorage(out IStorage root, path), Is.EqualTo(IoModuleResult.S_OK));
            IStorage gumm = CompoundFile.CreateSubStorage(root, "GUMM_Information");
            IStorage sub = CompoundFile.CreateSubStorage(gumm, "GUMMSubStg");
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(sub, "SystemInformation"),
                Encoding.Unicode.GetBytes("<GUMM><SGLI Name=\"LCMS-QP\"><U>LCMS-9030</U></SGLI></GUMM>"));
            CompoundFile.CreateSubStorage(root, "QTFL RawData");
            CompoundFile.CreateSubStorage(root, "LCMSQTOF Tuning");
            CompoundFile.CreateSubStorage(root, "Mass Data Load Format");
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);

            var data = new DataObject();
            try
            {
                Assert.That(data.OpenRootStorage(path, true), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(data.GetMassTypeForPublic(), Is.EqualTo(MassType.LCMSQTOF));
                var raw = data.GetLssStgObject(MassRawDataObject.FileTag);
                Assert.That(raw, Is.InstanceOf<QtflRawDataObject>());
                var qtfl = (QtflRawDataObject)raw;
                Assert.That(qtfl.GetTIC(new MassChromatogramObject(), 0, 1000, 1), Is.EqualTo(IoModuleResult.E_FAIL));
                Assert.That(qtfl.ScanToRTime(out int rt, 1), Is.EqualTo(IoModuleResult.E_FAIL));
                Assert.That(qtfl.GetTotalScanNumber(), Is.Zero);
            }
            finally
            {
                data.CloseRootStorage();
                File.Delete(path);
            }
        }
    }
}
