/*
 * Builds MSZIP cabinet files by hand, stores them in a compound-file stream named "Cabinet
 * Compress", and checks what StreamDecompress.DeCompressCab does with them. On success the stream
 * is replaced by the files it holds. A storage without the stream is left untouched. A truncated
 * cabinet returns E_INVALIDARG and keeps the stream. The main case splits one folder over two
 * blocks. The second block is a hand-coded match reaching back into the first block's output, so
 * expanding it only works if the decoder keeps the previous block's window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using Calvetix.LabSolutions.IO.Generic;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// The "Cabinet Compress" stream of a storage is expanded into its files (StreamDecompress through the
    /// CABINET.DLL stand-in). The cabinets are made here: MSZIP blocks, the second one copying from the first.
    /// </summary>
    [TestFixture]
    public class StreamDecompressTests
    {
        /// <summary>
        /// A unique path per test. TearDown deletes it.
        /// </summary>
        private string _path;

        [SetUp]
        public void SetUp() => _path = Path.Combine(Path.GetTempPath(), "cab-" + Guid.NewGuid().ToString("N") + ".qgd");

        [TearDown]
        public void TearDown() => File.Delete(_path);

        private static byte[] Deflate(byte[] data)
        {
            var output = new MemoryStream();
            // leaveOpen is true so that output can still be read after the DeflateStream is
            // disposed. Disposing flushes the final block. The result is raw deflate with no zlib
            // header, which is what follows "CK" in an MSZIP block.
            using (var deflate = new DeflateStream(output, CompressionMode.Compress, true))
            {
                deflate.Write(data, 0, data.Length);
            }
            return output.ToArray();
        }

        /// <summary>A fixed-Huffman deflate block holding one match: 258 bytes from 32768 back.</summary>
        private static byte[] MatchFromPreviousBlock()
        {
            // Bits are collected in stream order and packed into bytes at the end.
            var bits = new List<bool>();
            void Put(int value, int count, bool msbFirst)
            {
                for (int i = 0; i < count; i++)
                {
                    // Deflate writes Huffman codes most significant bit first and every other
                    // field least significant bit first, and msbFirst selects between the two.
                    bits.Add(((value >> (msbFirst ? count - 1 - i : i)) & 1) != 0);
                }
            }
            Put(1, 1, false);                   // final block
            Put(1, 2, false);                   // fixed Huffman codes
            // Length code 285 has the fixed 8-bit code 11000000 + (285 - 280), meaning 258 bytes
            // with no extra bits.
            Put(0xC0 + (285 - 280), 8, true);   // length 258
            Put(29, 5, true);                   // distance code 29: 24577 + 13 extra bits
            // 32768 - 24577 = 8191 fills all 13 extra bits, giving distance 24577 + 8191 = 32768.
            // That is the whole first block.
            Put(32768 - 24577, 13, false);
            Put(0, 7, true);                    // end of block
            // 1+2+8+5+13+7 = 36 bits round up to 5 bytes. Bit i goes to byte i/8 at position i%8,
            // least significant first.
            var bytes = new byte[(bits.Count + 7) / 8];
            for (int i = 0; i < bits.Count; i++)
            {
                if (bits[i]) bytes[i / 8] |= (byte)(1 << (i % 8));
            }
            return bytes;
        }

        /// <summary>One folder of MSZIP blocks and the files laid one after another in it.</summary>
        private static byte[] Cabinet(IList<byte[]> blocks, IList<int> blockSizes, IList<(string Name, int Size)> files)
        {
            var names = new MemoryStream();
            var fileTable = new BinaryWriter(names);
            int offset = 0;
            foreach (var file in files)
            {
                // Each file entry holds its uncompressed size, its offset in the folder's expanded
                // data, its folder index, date, time, attributes and a NUL-terminated name.
                fileTable.Write(file.Size);
                fileTable.Write(offset);
                fileTable.Write((ushort)0);     // folder
                fileTable.Write((ushort)0x5821); // date
                fileTable.Write((ushort)0);     // time
                fileTable.Write((ushort)0x20);  // attributes
                fileTable.Write(Encoding.ASCII.GetBytes(file.Name + "\0"));
                // Files are packed end to end in the folder, so each offset is the sum of the
                // earlier sizes.
                offset += file.Size;
            }
            // The file table starts after the 36-byte header and the single 8-byte folder entry.
            int coffFiles = 36 + 8;
            // Data blocks follow the file table.
            int coffData = coffFiles + (int)names.Length;
            var cab = new MemoryStream();
            var w = new BinaryWriter(cab);
            w.Write(Encoding.ASCII.GetBytes("MSCF"));
            // Two reserved fields and the cabinet size are written as zero.
            w.Write(0); w.Write(0); w.Write(0);
            w.Write(coffFiles);
            w.Write(0);
            // These are the minor and major version, followed by folder count, file count, flags,
            // set id and cabinet index.
            w.Write((byte)3); w.Write((byte)1);
            w.Write((ushort)1); w.Write((ushort)files.Count); w.Write((ushort)0); w.Write((ushort)7); w.Write((ushort)0);
            w.Write(coffData); w.Write((ushort)blocks.Count); w.Write((ushort)1);  // MSZIP folder
            w.Write(names.ToArray());
            for (int i = 0; i < blocks.Count; i++)
            {
                w.Write(0);                                 // no checksum
                // The compressed size counts the 2-byte "CK" signature in front of the deflate
                // data.
                w.Write((ushort)(blocks[i].Length + 2));
                w.Write((ushort)blockSizes[i]);
                w.Write(Encoding.ASCII.GetBytes("CK"));
                w.Write(blocks[i]);
            }
            return cab.ToArray();
        }

        [Test]
        public void CabinetStream_IsExpandedIntoItsFiles()
        {
            // A repeating pattern fills exactly one 32768-byte block, so the match distance of
            // 32768 lands on its first byte.
            var first = new byte[32768];
            for (int i = 0; i < first.Length; i++) first[i] = (byte)(i * 7 % 251);
            // The file sizes add up to 32000 + 1026 = 33026, which equals the two blocks' 32768 +
            // 258. Tail.bin therefore spans the end of block one and all of block two.
            byte[] cab = Cabinet(new[] { Deflate(first), MatchFromPreviousBlock() }, new[] { 32768, 258 },
                                 new[] { ("Spectrum.bin", 32000), ("Tail.bin", 768 + 258) });

            CompoundFile.CreateStorage(out IStorage root, _path);
            IStorage storage = CompoundFile.CreateSubStorage(root, "Tuning");
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(storage, "Cabinet Compress"), cab);

            Assert.That(new StreamDecompress().DeCompressCab(storage), Is.EqualTo(IoModuleResult.S_OK));

            // A successful expansion removes the cabinet stream itself.
            Assert.That(CompoundFile.IsStreamExist(storage, "Cabinet Compress"), Is.False);
            byte[] spectrum = CompoundFile.ReadStream(CompoundFile.OpenStream(storage, "Spectrum.bin"));
            byte[] tail = CompoundFile.ReadStream(CompoundFile.OpenStream(storage, "Tail.bin"));
            Assert.That(spectrum, Is.EqualTo(first.AsSpanCopy(0, 32000)));
            Assert.That(tail.AsSpanCopy(0, 768), Is.EqualTo(first.AsSpanCopy(32000, 768)));
            Assert.That(tail.AsSpanCopy(768, 258), Is.EqualTo(first.AsSpanCopy(0, 258)), "the second block copies from the first");
        }

        [Test]
        public void NoCabinetStream_LeavesTheStorageAsItIs()
        {
            CompoundFile.CreateStorage(out IStorage root, _path);
            // The only stream here is "Data", with no cabinet stream.
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(root, "Data"), new byte[] { 1 });
            Assert.That(new StreamDecompress().DeCompressCab(root), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(CompoundFile.IsStreamExist(root, "Data"), Is.True);
        }

        [Test]
        public void BrokenCabinet_IsRefusedAndKept()
        {
            CompoundFile.CreateStorage(out IStorage root, _path);
            // The signature is present but the header is cut short.
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(root, "Cabinet Compress"), Encoding.ASCII.GetBytes("MSCF but nothing more"));
            Assert.That(new StreamDecompress().DeCompressCab(root), Is.EqualTo(IoModuleResult.E_INVALIDARG));
            Assert.That(CompoundFile.IsStreamExist(root, "Cabinet Compress"), Is.True);
        }
    }

    internal static class ByteArrayExtension
    {
        /// <summary>
        /// This returns a new array rather than a view, so NUnit compares the contents with plain
        /// arrays.
        /// </summary>
        internal static byte[] AsSpanCopy(this byte[] bytes, int start, int count)
        {
            var copy = new byte[count];
            Array.Copy(bytes, start, copy, 0, count);
            return copy;
        }
    }
}
