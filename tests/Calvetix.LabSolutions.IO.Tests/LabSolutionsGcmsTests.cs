using System;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassRawData;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// LabSolutions GC/MS raw data is read through the vendor assembly IoModuleGCMSRawDataRepository.dll, loaded
    /// from beside this library at run time; it cannot be had, so opening such data fails as the reader says.
    /// </summary>
    [TestFixture]
    public class LabSolutionsGcmsTests
    {
        [Test]
        public void OpeningRawData_FailsForLackOfTheVendorAssembly()
        {
            // a data file whose instrument information names a single-quadrupole GC/MS, with its raw-data storage
            string path = Path.Combine(Path.GetTempPath(), "lsgcms-" + Guid.NewGuid().ToString("N") + ".qgd");
            Assert.That(CompoundFile.CreateStorage(out IStorage root, path), Is.EqualTo(IoModuleResult.S_OK));
            IStorage gumm = CompoundFile.CreateSubStorage(root, "GUMM_Information");
            IStorage sub = CompoundFile.CreateSubStorage(gumm, "GUMMSubStg");
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(sub, "SystemInformation"),
                Encoding.Unicode.GetBytes("<GUMM><SGLI Name=\"GCMS\"><U>GCMS-QP</U></SGLI></GUMM>"));
            IStorage raw = CompoundFile.CreateSubStorage(root, "GCMS Raw Data");
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(raw, "Status"), new byte[16]);
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);

            var data = new DataObject();
            try
            {
                Assert.That(data.OpenRootStorage(path, true), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(data.GetMassTypeForPublic(), Is.EqualTo(MassType.LabSolGCMSSQ));
                var e = Assert.Throws<FileNotFoundException>(() => data.GetLssStgObject(MassRawDataObject.FileTag));
                Assert.That(e.Message, Is.EqualTo("Loading failed for LabSolutions GC/MS data"));
                Assert.That(e.FileName, Is.EqualTo("IoModuleGCMSRawDataRepository.dll"));
            }
            finally
            {
                data.CloseRootStorage();
                File.Delete(path);
            }
        }
    }
}
