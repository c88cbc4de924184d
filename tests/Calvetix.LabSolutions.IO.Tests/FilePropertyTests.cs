/*
 * Round-trips the GC/MS file property through a temporary compound file, and checks that equal
 * property headers compare and hash alike. A nested FileObject registers the file-property keys,
 * opens the file new or existing, and initialises its objects as GC/MS. The first test fills in
 * the sample information, saves the property stream and the root, then reopens the file and reads
 * back the sample fields and the data-file tag it never set. The second test uses no file and
 * compares two in-memory headers.
 */
using System;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using NUnit.Framework;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// The file property of a GC/MS data file: one binary "File Property" stream holding, in this order, the file
    /// property tag, the data-file property tag, the sample information and its options. Written by
    /// GcmsFilePropertyObject and read back, every part must start where the writer put it.
    /// </summary>
    [TestFixture]
    public class FilePropertyTests
    {
        /// <summary>A data file with the file-property objects registered, as DataObject registers them.</summary>
        private class GcmsDataFile : FileObject
        {
            public GcmsDataFile(string path, bool create)
            {
                // FILEPROPERTYOBJ is the only key flagged true. The tests reach the property
                // through it and cast the result to GcmsFilePropertyObject, so with MassType.GCMS
                // that key must resolve to the GC/MS variant.
                _lssStgObjDic.Add(FILEPROPERTYOBJ, new LssStgObjectKey(null, true));
                _lssStgObjDic.Add(LCMSFILEPROPERTYOBJ, new LssStgObjectKey(null, false));
                _lssStgObjDic.Add(GCMSFILEPROPERTYOBJ, new LssStgObjectKey(null, false));
                _lssStgObjDic.Add(DUMMYFILEPROPERTYOBJ, new LssStgObjectKey(null, false));
                // One constructor both creates and reopens, so if either open does not return S_OK
                // the test fails during construction.
                Assert.That(create ? OpenNewFile(path) : OpenRootStorage(path, false), Is.EqualTo(IoModuleResult.S_OK));
                // This also runs on the reopened file, where the test still expects the saved
                // sample values, so it must not wipe what the stream holds.
                InitObjInsteadOfLoad(MassType.GCMS);
            }

            public FilePropertyObject Property => (FilePropertyObject)GetLssStgObject(FILEPROPERTYOBJ);
        }

        [Test]
        public void GcmsFilePropertySavedAndLoadedKeepsTheSampleInformationAfterTheDataFileTag()
        {
            string path = Path.Combine(Path.GetTempPath(), "gcmsprop_" + Guid.NewGuid().ToString("N") + ".qgd");
            try
            {
                var file = new GcmsDataFile(path, create: true);
                var property = (GcmsFilePropertyObject)file.Property;
                SampleInfoObject sample = property.GetSampleInfoRef();
                Assert.That(property.GetDataFilePropTag(), Is.Not.Null, "a file without the stream starts from empty tags");
                sample.VialNumber = "12";
                sample.SampleName = "River water";
                sample.SampleID = "RW-7";
                Assert.That(property.SetSampleInfo(sample), Is.EqualTo(IoModuleResult.S_OK));
                // The property stream is written before the root is saved and closed, so the
                // reopen below reads what was just written.
                Assert.That(property.SaveProc(), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(file.SaveRoot(), Is.EqualTo(IoModuleResult.S_OK));
                file.CloseRootStorage();

                var reopened = new GcmsDataFile(path, create: false);
                var loaded = (GcmsFilePropertyObject)reopened.Property;
                SampleInfoObject loadedSample = loaded.GetSampleInfoRef();
                Assert.That(loadedSample.SampleName, Is.EqualTo("River water"));
                Assert.That(loadedSample.SampleID, Is.EqualTo("RW-7"));
                Assert.That(loadedSample.VialNumber, Is.EqualTo("12"));
                DataFilePropTagObject dataTag = loaded.GetDataFilePropTag();
                // The data-file tag was never set, so it comes back empty. The sample fields above
                // still match, which shows the reader found the sample information right after
                // that tag.
                Assert.That(dataTag.Version, Is.Empty);
                Assert.That(dataTag.LineNo, Is.EqualTo(0));
                reopened.CloseRootStorage();
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Test]
        public void LSSFilePropertyHeadersThatAreEqualHashTheSame()
        {
            var header = new LSSDataProc.LSSFileProperty { Version = "1.0" };
            var copy = new LSSDataProc.LSSFileProperty { Version = "1.0", Reserve = new byte[8] };
            copy.SetModifiedFlag();

            // An explicit eight-byte Reserve and the modified flag must not make the copy unequal,
            // and equal headers must hash alike, as the Equals and GetHashCode contract requires.
            Assert.That(copy, Is.EqualTo(header));
            Assert.That(copy.GetHashCode(), Is.EqualTo(header.GetHashCode()));
        }
    }
}
