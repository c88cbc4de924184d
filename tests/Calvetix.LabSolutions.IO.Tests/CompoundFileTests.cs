/*
 * Drives the CompoundFile helpers on real files in a new temporary folder for each test. Each test
 * builds a file with MakeFile: a Method storage holding Header and Params, plus a root Top stream.
 * It then changes, removes or copies elements and reopens the file to read them back. The reads
 * show that changes reach the file only after the root is committed. For missing elements, bad
 * arguments and files that are not compound files, the helpers give IoModuleResult codes, null,
 * false or -1, and the tests assert those results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using Calvetix.LabSolutions.IO.Generic;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>The library's compound-file jobs (CompoundFile) on files, through the ole32 stand-in.</summary>
    [TestFixture]
    public class CompoundFileTests
    {
        /// <summary>
        /// Set by each SetUp to a path ending in a new GUID, so one test never sees another's
        /// files.
        /// </summary>
        private string _dir;

        [SetUp]
        public void SetUp()
        {
            _dir = Path.Combine(Path.GetTempPath(), "cfb-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
        }

        [TearDown]
        public void TearDown()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// ASCII keeps one byte per character, so stream sizes equal string lengths, for example 3
        /// for "top".
        /// </summary>
        private static byte[] Bytes(string text) => Encoding.ASCII.GetBytes(text);

        private static string ReadText(IStorage storage, string name)
        {
            // A missing stream gives null here, and ReadText passes that null on instead of
            // reading.
            IStream stream = CompoundFile.OpenStream(storage, name);
            return stream == null ? null : Encoding.ASCII.GetString(CompoundFile.ReadStream(stream));
        }

        /// <summary>A method-like file: a storage with two streams, written and committed at the root.</summary>
        private string MakeFile(string name)
        {
            string path = Path.Combine(_dir, name);
            // The root comes back through the out parameter, and success is reported as S_OK.
            Assert.That(CompoundFile.CreateStorage(out IStorage root, path), Is.EqualTo(IoModuleResult.S_OK));
            // The streams below are written through sub, but the file gets none of them until the
            // root commit.
            IStorage sub = CompoundFile.CreateSubStorage(root, "Method");
            Assert.That(CompoundFile.WriteStream(CompoundFile.OpenWriteStream(sub, "Header"), Bytes("header v1")), Is.EqualTo(IoModuleResult.S_OK));
            // These two writes are not asserted. A failure would show up when a test reads Params
            // or Top back.
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(sub, "Params"), Bytes("p=1"));
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(root, "Top"), Bytes("top"));
            // The root commit is what puts the storage and all three streams into the file.
            // ChangesWithoutRootCommit_DoNotReachTheFile shows that closing without a commit drops
            // changes.
            Assert.That(CompoundFile.CommitStorage(root), Is.EqualTo(IoModuleResult.S_OK));
            CompoundFile.CloseStorage(root);
            return path;
        }

        [Test]
        public void CreateCommitReopen_KeepsStoragesAndStreams()
        {
            string path = MakeFile("a.lcm");

            // 0 marks a compound file. The last test shows that a plain file or a missing file
            // gives a nonzero value.
            Assert.That(CompoundFile.IsStorageFile(path), Is.EqualTo(0));
            // true opens the file read-only. ChangesWithoutRootCommit_DoNotReachTheFile shows that
            // a root opened this way refuses to commit.
            Assert.That(CompoundFile.OpenStorage(out IStorage root, path, true), Is.EqualTo(IoModuleResult.S_OK));
            IStorage sub = CompoundFile.OpenChildStorage(root, "Method");
            Assert.That(ReadText(sub, "Header"), Is.EqualTo("header v1"));
            Assert.That(ReadText(sub, "Params"), Is.EqualTo("p=1"));
            Assert.That(ReadText(root, "Top"), Is.EqualTo("top"));
            // Missing names give false or null rather than an error code.
            Assert.That(CompoundFile.IsStreamExist(sub, "Missing"), Is.False);
            Assert.That(CompoundFile.OpenChildStorage(root, "Missing"), Is.Null);
        }

        [Test]
        public void WritingAStreamAgain_ReplacesItsContents()
        {
            string path = MakeFile("a.lcm");
            // false opens the file for writing, which the commit at the end needs.
            CompoundFile.OpenStorage(out IStorage root, path, false);
            IStorage sub = CompoundFile.OpenChildStorage(root, "Method");
            // OpenWriteStream replaces the stream's contents, so "v2" leaves nothing of "header
            // v1".
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(sub, "Header"), Bytes("v2"));
            IStream added = CompoundFile.OpenAddWriteStream(sub, "Params");
            // OpenAddWriteStream keeps the existing bytes. Seeking with origin 2 (STREAM_SEEK_END
            // in IStream) makes the next write append, giving "p=1;q=2".
            added.Seek(0, 2, IntPtr.Zero);
            CompoundFile.WriteStream(added, Bytes(";q=2"));
            // One commit of the root writes the changes made through the child storage as well.
            CompoundFile.CommitStorage(root);

            // A second handle is opened read-only on the same file while root is still open.
            CompoundFile.OpenStorage(out IStorage again, path, true);
            IStorage reread = CompoundFile.OpenChildStorage(again, "Method");
            Assert.That(ReadText(reread, "Header"), Is.EqualTo("v2"));
            Assert.That(ReadText(reread, "Params"), Is.EqualTo("p=1;q=2"));
        }

        [Test]
        public void StreamsOpenTogether_AllKeepTheirBytes()
        {
            string path = MakeFile("a.lcm");
            CompoundFile.OpenStorage(out IStorage root, path, false);
            IStorage sub = CompoundFile.OpenChildStorage(root, "Method");
            // All three streams are open on the same storage before any is written, and trail is
            // written again after the others. Each stream must keep its own position and contents.
            IStream trail = CompoundFile.OpenAddWriteStream(sub, "Audit Trail");
            IStream contents = CompoundFile.OpenAddWriteStream(sub, "Audit Trail Contents");
            IStream comment = CompoundFile.OpenAddWriteStream(sub, "Audit Trail Comment");
            CompoundFile.WriteStream(trail, Bytes("trail"));
            // 5000 zero bytes, which are checked below by length only.
            CompoundFile.WriteStream(contents, new byte[5000]);
            CompoundFile.WriteStream(comment, Bytes("comment"));
            // The second write to trail continues after "trail", so the stream reads "trail+".
            CompoundFile.WriteStream(trail, Bytes("+"));
            Assert.That(CompoundFile.CommitStorage(root), Is.EqualTo(IoModuleResult.S_OK));

            CompoundFile.OpenStorage(out IStorage again, path, true);
            IStorage reread = CompoundFile.OpenChildStorage(again, "Method");
            Assert.That(ReadText(reread, "Audit Trail"), Is.EqualTo("trail+"));
            Assert.That(CompoundFile.ReadStream(CompoundFile.OpenStream(reread, "Audit Trail Contents")).Length, Is.EqualTo(5000));
            Assert.That(ReadText(reread, "Audit Trail Comment"), Is.EqualTo("comment"));
            // Header, written by MakeFile and not touched here, must survive the three new
            // streams.
            Assert.That(ReadText(reread, "Header"), Is.EqualTo("header v1"));
        }

        [Test]
        public void ElementBesideAnOpenStorage_SurvivesThatStoragesFirstChild()
        {
            string path = MakeFile("a.lcm");
            CompoundFile.OpenStorage(out IStorage root, path, false);
            // The new storage stays open while a stream is written beside it at the root, and only
            // then does it get its first child. Both must be in the file after the commit.
            IStorage trail = CompoundFile.CreateSubStorage(root, "Audit Trail");
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(root, "File Property"), Bytes("property"));
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(trail, "Audit Trail Property"), Bytes("log"));
            Assert.That(CompoundFile.CommitStorage(root), Is.EqualTo(IoModuleResult.S_OK));

            CompoundFile.OpenStorage(out IStorage again, path, true);
            Assert.That(ReadText(again, "File Property"), Is.EqualTo("property"));
            Assert.That(ReadText(CompoundFile.OpenChildStorage(again, "Audit Trail"), "Audit Trail Property"), Is.EqualTo("log"));
        }

        [Test]
        public void ChangesWithoutRootCommit_DoNotReachTheFile()
        {
            string path = MakeFile("a.lcm");
            CompoundFile.OpenStorage(out IStorage root, path, false);
            // The write goes to the open root, but CloseStorage follows with no commit.
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(root, "Top"), Bytes("changed"));
            CompoundFile.CloseStorage(root);

            CompoundFile.OpenStorage(out IStorage again, path, true);
            // The file still holds MakeFile's "top".
            Assert.That(ReadText(again, "Top"), Is.EqualTo("top"));
            Assert.That(CompoundFile.CommitStorage(again), Is.EqualTo(IoModuleResult.E_CANNOTWRITEFILE), "a read-only root does not commit");
        }

        [Test]
        public void EnumerateAndDestroy()
        {
            string path = MakeFile("a.lcm");
            CompoundFile.OpenStorage(out IStorage root, path, false);
            // "METHOD" matches the storage named Method despite the different case, and the result
            // is 1. With no matching name the result is -1, as checked after the removal.
            Assert.That(CompoundFile.IsExistStorage(root, new List<string> { "Other", "METHOD" }), Is.EqualTo(1));

            // The storage is removed along with its streams, so the second call finds nothing to
            // remove.
            Assert.That(CompoundFile.RemoveSubElement(root, "Method"), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(CompoundFile.RemoveSubElement(root, "Method"), Is.EqualTo(IoModuleResult.E_FAIL), "nothing left to remove");
            // Without this commit the removal would not reach the file.
            CompoundFile.CommitStorage(root);

            CompoundFile.OpenStorage(out IStorage again, path, true);
            Assert.That(CompoundFile.IsExistStorage(again, new List<string> { "Method" }), Is.EqualTo(-1));
            // The enumeration goes through the COM interface directly. Next returns 0 (S_OK) as
            // long as it fetched the one element asked for.
            again.EnumElements(0, IntPtr.Zero, 0, out IEnumSTATSTG elements);
            var stat = new STATSTG[1];
            var names = new List<string>();
            while (elements.Next(1, stat, out uint fetched) == 0)
            {
                // Recording name, type and size together lets one comparison check that only the
                // 3-byte Top stream remains.
                names.Add(stat[0].pwcsName + ":" + stat[0].type + ":" + stat[0].cbSize);
            }
            Assert.That(names, Is.EqualTo(new[] { "Top:" + (int)STGTY.STGTY_STREAM + ":3" }));
        }

        [Test]
        public void CopyTo_CarriesEverythingIntoANewFile()
        {
            string path = MakeFile("a.lcm");
            string copyPath = Path.Combine(_dir, "b.lcm");
            // The source is opened read-only, which is enough for CopyTo.
            CompoundFile.OpenStorage(out IStorage source, path, true);
            Assert.That(CompoundFile.CreateStorage(out IStorage target, copyPath), Is.EqualTo(IoModuleResult.S_OK));
            // The target already holds a Top stream, so the read below shows CopyTo overwriting it
            // with the source's "top".
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(target, "Top"), Bytes("old contents"));

            Assert.That(CompoundFile.CopyTo(source, target), Is.EqualTo(IoModuleResult.S_OK));
            // The target came from CreateStorage and is writable, so this commit puts the copy in
            // b.lcm.
            CompoundFile.CommitStorage(target);

            CompoundFile.OpenStorage(out IStorage copy, copyPath, true);
            Assert.That(ReadText(copy, "Top"), Is.EqualTo("top"));
            Assert.That(ReadText(CompoundFile.OpenChildStorage(copy, "Method"), "Params"), Is.EqualTo("p=1"));
            // A null target gives E_INVALIDARG rather than an exception.
            Assert.That(CompoundFile.CopyTo(source, null), Is.EqualTo(IoModuleResult.E_INVALIDARG));
        }

        [Test]
        public void AFileThatIsNoCompoundFile_IsRefused()
        {
            string path = Path.Combine(_dir, "plain.lcd");
            // Plain text, so the file has no compound-file structure.
            File.WriteAllText(path, "not a compound file at all");

            // Both a plain file and a missing file give a nonzero IsStorageFile result, and
            // OpenStorage gives E_CANNOTOPENFILE for each.
            Assert.That(CompoundFile.IsStorageFile(path), Is.Not.EqualTo(0));
            Assert.That(CompoundFile.OpenStorage(out IStorage root, path, true), Is.EqualTo(IoModuleResult.E_CANNOTOPENFILE));
            Assert.That(CompoundFile.IsStorageFile(Path.Combine(_dir, "none.lcd")), Is.Not.EqualTo(0));
            Assert.That(CompoundFile.OpenStorage(out root, Path.Combine(_dir, "none.lcd"), true), Is.EqualTo(IoModuleResult.E_CANNOTOPENFILE));
        }
    }
}
