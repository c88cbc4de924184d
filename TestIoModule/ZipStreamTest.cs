/*
 * Tests the IStream objects that ZipStorage returns for archive entries. SetUp opens the Retention
 * Time stream inside the TLM Raw Data storage of Std01.zip and allocates three unmanaged slots for
 * the counts and positions that COM stream calls report. TearDown frees those slots and disposes
 * the archive. The copy test builds its own source and destination streams in two separate
 * archives, both kept open by nested using blocks while data moves between them.
 */
using System;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using NUnit.Framework;
using Calvetix.LabSolutions.IO.Generic;

namespace TestIoModule
{
    [TestFixture]
    public class ZipStreamTest
    {
        private ZipArchive  _zipArchive;
        private IStream _zipRetensionTimeStream;
        private nint _bufferInt32;
        /// <summary>
        /// Two int32 slots are needed because CopyTo reports bytes read and bytes written through
        /// separate pointers.
        /// </summary>
        private nint _bufferInt32_2;
        /// <summary>
        /// Receives the new 64-bit position from Seek.
        /// </summary>
        private nint _bufferInt64;

        [SetUp]
        public void SetUp()
        {
            _zipArchive = ZipFile.Open(UTCommon.GetTestData(@"ZipTest/Std01.zip"), ZipArchiveMode.Read);
            new ZipStorage(_zipArchive).OpenStorage("TLM Raw Data", null, 0, IntPtr.Zero, 0, out var storage);
            storage.OpenStream("Retention Time", IntPtr.Zero, 0, 0, out var stream);
            _zipRetensionTimeStream = stream;
            _bufferInt32 = Marshal.AllocHGlobal(sizeof(int));
            _bufferInt32_2 = Marshal.AllocHGlobal(sizeof(int));
            _bufferInt64 = Marshal.AllocHGlobal(sizeof(long));
        }

        [TearDown]
        public void TearDown()
        {
            Marshal.FreeHGlobal(_bufferInt32);
            Marshal.FreeHGlobal(_bufferInt32_2);
            Marshal.FreeHGlobal(_bufferInt64);
            _zipArchive.Dispose();
        }

        [Test]
        public void Read_Stat_Test()
        {
            _zipRetensionTimeStream.Stat(out var info, 0);
            // Expected size of the Retention Time entry in the fixture; the read below uses it as
            // the requested length.
            Assert.That(info.cbSize, Is.EqualTo(5824));

            var dataArray   =   new byte[info.cbSize];
            // When the full cbSize is read in one call, the reported count must equal the whole
            // size.
            _zipRetensionTimeStream.Read(dataArray, dataArray.Length, _bufferInt32);
            Assert.That(Marshal.ReadInt32(_bufferInt32), Is.EqualTo(5824));
        }

        [Test]
        public void CopyTo_Test()
        {
            using (var archive = ZipFile.Open(UTCommon.GetTestData("ZipTest/CopyTo_Test_Source.zip"), ZipArchiveMode.Update))
            {
                new ZipStorage(archive).CreateStream("Stream Source", 0, 0, 0, out var stream);
                var bufferInt32 =   new byte[]{123, 0, 0, 0, 0, 0, 0, 0, 0, 0};        // 10Byte 読み込んだら先頭に123が入っていることを確認する
                stream.Write(bufferInt32, 10, _bufferInt32);

                // The destination archive is opened inside the source's using block, so the source
                // archive stays open during CopyTo.
                using (var archiveDestination = ZipFile.Open(UTCommon.GetTestData("ZipTest/CopyTo_Test_Destination.zip"), ZipArchiveMode.Update))
                {
                    // コピー先の書きこみストリームを作成
                    new ZipStorage(archiveDestination).CreateStream("Stream Destination", 0, 0, 0, out var streamDestination);

                    // ストリームの先頭にシーク
                    stream.Seek(0, 0, _bufferInt64);
                    // Seek origin 0 is the start of the stream, so the reported position is 0.
                    // Without this seek, CopyTo would begin at byte 10, where the write left the
                    // position.
                    Assert.That(Marshal.ReadInt64(_bufferInt64), Is.EqualTo(0));

                    // CopyToメソッドでZIPストリームに書き込みを行う
                    stream.CopyTo(streamDestination, 10L, _bufferInt32, _bufferInt32_2);
                    // Both slots hold 10: 10 bytes read from the source and 10 written to the
                    // destination.
                    Assert.That(Marshal.ReadInt32(_bufferInt32), Is.EqualTo(10));
                    Assert.That(Marshal.ReadInt32(_bufferInt32_2), Is.EqualTo(10));

                    // ZIPストリームの先頭にシーク
                    var buffer  =   new byte[10];
                    // A zero pointer means Seek reports no new position; only the rewind matters
                    // before reading back.
                    streamDestination.Seek(0, 0, (IntPtr) 0);
                    streamDestination.Read(buffer, 10, _bufferInt32);
                    Assert.That(buffer[0], Is.EqualTo(123));
                }
            }
        }

        [Test]
        public void UnsupportedMathods_Test()
        {
            // Each member listed here is expected to throw NotImplementedException, checked
            // through a lambda per call.
            Assert.That(() => _zipRetensionTimeStream.SetSize(0), Throws.TypeOf<NotImplementedException>());
            Assert.That(() => _zipRetensionTimeStream.Commit(0), Throws.TypeOf<NotImplementedException>());
            Assert.That(() => _zipRetensionTimeStream.Revert(), Throws.TypeOf<NotImplementedException>());
            Assert.That(() => _zipRetensionTimeStream.LockRegion(0, 0, 0), Throws.TypeOf<NotImplementedException>());
            Assert.That(() => _zipRetensionTimeStream.UnlockRegion(0, 0, 0), Throws.TypeOf<NotImplementedException>());
            Assert.That(() => _zipRetensionTimeStream.Clone(out var _), Throws.TypeOf<NotImplementedException>());
        }
    }
}
