/*
 * Tests ZipStorage, which presents a ZipArchive through the COM IStorage interface as nested
 * storages and streams. Setup opens the Std01.zip fixture read-only for the enumeration and
 * unsupported-member tests. It also allocates one unmanaged int that COM calls fill with byte
 * counts. The create test opens Dummy.lcd three times in sequence: first to build and commit a
 * tree, then to read it back, then to delete it, so each stage depends on the one before it.
 * GetReferenceName is checked as a static name mapping.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using NUnit.Framework;
using Calvetix.LabSolutions.IO.Generic;

namespace TestIoModule
{
    [TestFixture]
    public class ZipStorageTest
    {
        private ZipArchive  _zipArchive;
        private ZipStorage  _zipStorage;
        /// <summary>
        /// Unmanaged int32 slot that Write and Read fill with the number of bytes they moved; it is
        /// read back with Marshal.ReadInt32.
        /// </summary>
        private nint        _bufferInt32;

        [SetUp]
        public void Setup()
        {
            _zipArchive = ZipFile.Open(UTCommon.GetTestData(@"ZipTest/Std01.zip"), ZipArchiveMode.Read);
            _zipStorage = new (_zipArchive);
            // AllocHGlobal memory is not garbage collected, so TearDown must free it with
            // FreeHGlobal.
            _bufferInt32 = Marshal.AllocHGlobal(sizeof(int));
        }

        [TearDown]
        public void TearDown()
        {
            Marshal.FreeHGlobal(_bufferInt32);
            _zipArchive.Dispose();
        }

        [Test]
        public void Create_Commit_Open_Destroy_Test()
        {
            // ""パスへのIStorageの生成
            using (var archive = ZipFile.Open(UTCommon.GetTestData(@"ZipTest/Dummy.lcd"), ZipArchiveMode.Update))
            {
                // Update mode is needed here because this stage creates entries, and
                // ZipArchiveMode.Read does not allow writes.
                ZipStorage  storage =   new (archive);

                // Test Storage / Stream の構造を構築
                storage.CreateStorage("AAA", 0, 0, 0, out IStorage storageL1);
                // Builds a two-level tree: storage AAA holds storage BBB, and BBB holds stream
                // ZZZ.
                storageL1.CreateStorage("BBB", 0, 0, 0, out IStorage storageL2);
                storageL2.CreateStream("ZZZ", 0, 0, 0, out IStream stream);

                // Test Stream へのデータの書き込み
                var buffer   =   new byte[]{ 1, 2, 3, 0, 0, 0, 0, 0, 0, 0 };
                // Only the first three bytes carry values; the seven zeros pad the write to 10
                // bytes, so the later Stat can expect cbSize 10.
                stream.Write(buffer, 10, _bufferInt32);
                Assert.That(Marshal.ReadInt32(_bufferInt32), Is.EqualTo(10));

                // Commit is called while the archive is still open, before disposing it ends the
                // update session.
                storage.Commit(0);
            }

            // 作成したIStorageを開き問題がないことを確認
            using (var archive = ZipFile.Open(UTCommon.GetTestData(@"ZipTest/Dummy.lcd"), ZipArchiveMode.Read))
            {
                // A new ZipStorage over a freshly opened archive checks that the tree survived the
                // file being closed and reopened, not just held in the earlier object.
                new ZipStorage(archive).OpenStorage("AAA", null, 0, IntPtr.Zero, 0, out var storageL1);
                storageL1.OpenStorage("BBB", null, 0, IntPtr.Zero, 0, out var storageL2);
                storageL2.OpenStream("ZZZ", IntPtr.Zero, 0 ,0, out var stream);

                // Test Stream　からのデータの読み込み
                stream.Stat(out var info, 0);
                Assert.That(info.cbSize, Is.EqualTo(10));

                var buffer  =   new byte[info.cbSize];
                // The buffer is sized from Stat, so the read asks for exactly 10 bytes and the
                // count in the unmanaged slot must match.
                stream.Read(buffer, buffer.Length, _bufferInt32);
                Assert.That(Marshal.ReadInt32(_bufferInt32), Is.EqualTo(10));
                Assert.That(buffer[0], Is.EqualTo(1));
                Assert.That(buffer[1], Is.EqualTo(2));
                Assert.That(buffer[2], Is.EqualTo(3));
            }

            // 要素の削除のテスト
            using (var archive = ZipFile.Open(UTCommon.GetTestData(@"ZipTest/Dummy.lcd"), ZipArchiveMode.Update))
            {
                var storage =   new ZipStorage(archive);
                storage.DestroyElement("AAA");
                // After DestroyElement, OpenStorage for the same name is expected to return a null
                // out value rather than throw.
                storage.OpenStorage("AAA", null, 0, IntPtr.Zero, 0, out var storageL1);

                // 削除したので、nullであることを確認
                Assert.That(storageL1, Is.Null);
            }
        }

        [Test]
        public void EnumElements_Test()
        {
            _zipStorage.EnumElements(0, IntPtr.Zero, 0, out IEnumSTATSTG enumSTATSTG);
            var elemStorage =  0;
            var elemStream = 0;
            var stat    =   new STATSTG[1]     ;
            // Next returns 0 while it fetched an element and a nonzero value once enumeration is
            // exhausted; every call overwrites the one-element stat array.
            while (enumSTATSTG.Next(1, stat, out var fetched) == 0)
            {
                if (stat[0].type == (int)STGTY.STGTY_STORAGE)
                    elemStorage ++;

                if (stat[0].type == (int)STGTY.STGTY_STREAM)
                    elemStream ++;
            }

            // These are the expected counts of direct child storages and streams of the Std01.zip
            // root; they change if that archive changes.
            Assert.That(elemStorage, Is.EqualTo(48));
            Assert.That(elemStream, Is.EqualTo(17));

            // 精度管理データエレメントのテスト
            _zipStorage.OpenStorage("TLM Raw Data", null, 0, IntPtr.Zero, 0, out var optionStorage);
            // Enumeration is per storage, so this lists only the direct children of TLM Raw Data,
            // and all of them are expected to be streams.
            optionStorage.EnumElements(0, IntPtr.Zero, 0, out var optionEnumSTATSTG);
            var array   =   new List<string>();
            while (optionEnumSTATSTG.Next(1, stat, out var fetched) == 0)
            {
                Assert.That(stat[0].type, Is.EqualTo((int)STGTY.STGTY_STREAM));
                array.Add(stat[0].pwcsName);
            }

            Assert.That(array.Count, Is.EqualTo(6));
            Assert.That(array.Contains("MS Raw Data"));
            Assert.That(array.Contains("Retention Time"));
            Assert.That(array.Contains("Spectrum Index"));
            Assert.That(array.Contains("Status"));
            Assert.That(array.Contains("SumTIC Data"));
            Assert.That(array.Contains("TIC Data"));
        }

        [Test]
        public  void UnsupportedMathods_Test()
        {
            // Each call is wrapped in a lambda so Throws can invoke it and catch the exception;
            // only the exception type is checked.
            Assert.That(() => _zipStorage.CopyTo(0, (IntPtr) 0, (IntPtr) 0, null), Throws.TypeOf<NotImplementedException>());
            Assert.That(() => _zipStorage.MoveElementTo(null, null, null, 0), Throws.TypeOf<NotImplementedException>());
            Assert.That(() => _zipStorage.Revert(), Throws.TypeOf<NotImplementedException>());
            Assert.That(() => _zipStorage.RenameElement(null, null), Throws.TypeOf<NotImplementedException>());
            var time = new FILETIME();
            Assert.That(() => _zipStorage.SetElementTimes(null,
                                                          ref time,
                                                          ref time,
                                                          ref time), Throws.TypeOf<NotImplementedException>());
            Assert.That(() => _zipStorage.SetClass(System.Guid.Empty), Throws.TypeOf<NotImplementedException>());
            Assert.That(() => _zipStorage.SetStateBits(0, 0), Throws.TypeOf<NotImplementedException>());
            Assert.That(() => _zipStorage.Stat(out var _, 0), Throws.TypeOf<NotImplementedException>());
        }

        [Test]
        public void GetReferenceName_Test()
        {
            // The expected outputs follow one rule: keep the part up to and including the last
            // slash, add "_refs/", then the remaining name plus ".refs". For example,
            // "AAA/BBB/CCC/text.txt" keeps "AAA/BBB/CCC/" and appends "_refs/text.txt.refs". A
            // name with no slash, even an empty one, gets only "_refs/" in front.
            Assert.That(ZipStorage.GetReferenceName("AAA/BBB/CCC/"), Is.EqualTo("AAA/BBB/CCC/_refs/.refs"));
            Assert.That(ZipStorage.GetReferenceName("AAA/BBB/CCC/text.txt"), Is.EqualTo("AAA/BBB/CCC/_refs/text.txt.refs"));
            Assert.That(ZipStorage.GetReferenceName(""), Is.EqualTo("_refs/.refs"));
            Assert.That(ZipStorage.GetReferenceName("top level"), Is.EqualTo("_refs/top level.refs"));
        }
    }
}
