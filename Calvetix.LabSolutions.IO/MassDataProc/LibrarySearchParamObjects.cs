/*
 * Stores a method's library-search settings, one parameter object plus a 1-based list of library
 * file entries, and reads and writes them together through a compound-file stream. A generic base
 * holds both in _param and _files and does the loading, saving, copying and comparing. The .lib
 * and .mlb subclasses only supply the concrete types, factories, clones and comparers, and expose
 * renamed wrappers. Load or CopyFrom must run first: until then the getters and setters return
 * E_FAIL or E_INVALIDARG. Values pass in and out through CloneParam and CloneFile.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Newtonsoft.Json;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    // The library-search parameters of a method (streams STMN_LIBRARYSEARCHPARAM and STMN_MLBSEARCHPARAM),
    // used by MassDataProcObject and shaped like SpcProcessParamObject. The stored layout of
    // these streams is not known from the code: they are kept here as JSON text (parameters and the
    // numbered library files), so only streams this library wrote are read back.

    /// <summary>Common part: the parameters, the library files 1..max, the modified flag.</summary>
    internal abstract class LibrarySearchParamObjectBase<TParam, TFile> where TParam : class where TFile : class
    {
        /// <summary>
        /// AllowNonPublicDefaultConstructor lets Json.NET build parameter types whose parameterless
        /// constructor is not public. Replace makes it overwrite members that a constructor already
        /// filled, so a list created in a constructor is replaced by the stored one instead of
        /// having the stored items appended to it.
        /// </summary>
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor,
            ObjectCreationHandling = ObjectCreationHandling.Replace,
        };

        /// <summary>
        /// Shape of the JSON written and read: an object with a Param member and a Files array in
        /// list order, so file number n is Files[n - 1].
        /// </summary>
        private sealed class Stored
        {
            public TParam Param { get; set; }
            public List<TFile> Files { get; set; }
        }

        /// <summary>
        /// Stays null until Load or CopyFromBase runs, and both of them set _files at the same
        /// time. Save, GetParam, SetParam and IsLoading use it as the loaded flag.
        /// </summary>
        protected TParam _param;
        protected List<TFile> _files;

        /// <summary>
        /// Only SetModifiedFlag and ClearModifiedFlag change this. Load reports its own modified
        /// result through its ref argument and does not touch it.
        /// </summary>
        internal bool IsModified { get; private set; }

        /// <summary>
        /// Load and SetFileList pad the file list up to this count, but a longer list is kept as it
        /// is.
        /// </summary>
        protected abstract short FileMax { get; }
        protected abstract TParam NewParam();
        protected abstract TFile NewFile();
        protected abstract TParam CloneParam(TParam p);
        protected abstract TFile CloneFile(TFile f);
        /// <summary>
        /// CompareBase treats a true result from either comparer as a difference.
        /// </summary>
        protected abstract bool CompareParam(TParam a, TParam b);
        protected abstract bool CompareFile(TFile a, TFile b);

        internal bool IsLoading() => _param != null;

        internal void SetModifiedFlag() => IsModified = true;

        internal void ClearModifiedFlag() => IsModified = false;

        /// <summary>
        /// Checks only that a stream was given, not what it holds.
        /// </summary>
        internal bool IsReadable(IStream stream) => stream != null;

        /// <summary>Reads the stream (defaults when it is null or empty); modified is set when defaults were made.</summary>
        protected IoModuleResult Load(IStream stream, ref bool modified)
        {
            // Defaults are built first and modified starts true. A null or empty stream, or stored
            // text without a Param, therefore leaves the defaults in place and reports modified.
            _param = NewParam();
            _files = new List<TFile>();
            modified = true;
            if (stream != null)
            {
                byte[] bytes = CompoundFile.ReadStream(stream);
                if (bytes != null && bytes.Length > 0)
                {
                    try
                    {
                        Stored s = JsonConvert.DeserializeObject<Stored>(Encoding.UTF8.GetString(bytes), Settings);
                        // modified drops to false only when a stored Param was found. Stored Files
                        // replace the empty list on their own, so a stream with files but no Param
                        // keeps those files beside default parameters. The list is then padded: 3
                        // stored files with FileMax 10 gain 7 NewFile entries.
                        if (s?.Param != null) { _param = s.Param; modified = false; }
                        if (s?.Files != null) _files = s.Files;
                    }
                    catch (JsonException)
                    {
                        // Returns before the padding, leaving default parameters and an empty file
                        // list, and IsLoading already reports true.
                        return IoModuleResult.E_FAIL;
                    }
                }
            }
            while (_files.Count < FileMax) _files.Add(NewFile());
            return IoModuleResult.S_OK;
        }

        protected IoModuleResult Save(IStream stream)
        {
            // Requires a loaded object. The whole Stored wrapper is serialized with the same
            // settings used for reading, and the result of writing its UTF-8 bytes is returned.
            if (stream == null || _param == null) return IoModuleResult.E_FAIL;
            string text = JsonConvert.SerializeObject(new Stored { Param = _param, Files = _files }, Settings);
            return CompoundFile.WriteStream(stream, Encoding.UTF8.GetBytes(text));
        }

        protected IoModuleResult GetParam(out TParam param)
        {
            // Hands out CloneParam of the stored value. Before loading, param is null and the
            // result is E_FAIL.
            param = _param == null ? null : CloneParam(_param);
            return _param == null ? IoModuleResult.E_FAIL : IoModuleResult.S_OK;
        }

        protected IoModuleResult SetParam(TParam param)
        {
            // Refuses before loading or for null input, and stores a clone of the argument rather
            // than the argument itself.
            if (_param == null || param == null) return IoModuleResult.E_FAIL;
            _param = CloneParam(param);
            return IoModuleResult.S_OK;
        }

        protected IoModuleResult GetFile(out TFile file, short no)
        {
            file = null;
            // Numbers are 1-based: no 1 reads _files[0]. With 10 entries, no 0 or no 11 gives
            // E_INVALIDARG and leaves file null.
            if (_files == null || no < 1 || no > _files.Count) return IoModuleResult.E_INVALIDARG;
            file = CloneFile(_files[no - 1]);
            return IoModuleResult.S_OK;
        }

        protected IoModuleResult SetFile(TFile file, short no)
        {
            // Replaces an existing slot only and never grows the list, so no must already lie
            // within 1 to _files.Count.
            if (_files == null || file == null || no < 1 || no > _files.Count) return IoModuleResult.E_INVALIDARG;
            _files[no - 1] = CloneFile(file);
            return IoModuleResult.S_OK;
        }

        protected IoModuleResult GetFileList(out List<TFile> files)
        {
            // Null when not loaded, which gives E_FAIL; otherwise a new list of per-entry clones.
            files = _files?.ConvertAll(CloneFile);
            return files == null ? IoModuleResult.E_FAIL : IoModuleResult.S_OK;
        }

        protected IoModuleResult SetFileList(List<TFile> files)
        {
            if (_files == null || files == null) return IoModuleResult.E_FAIL;
            // Clones the caller's list entry by entry and pads it like Load does: with FileMax 10,
            // a 4-entry list becomes the 4 given entries plus 6 defaults.
            _files = files.ConvertAll(CloneFile);
            while (_files.Count < FileMax) _files.Add(NewFile());
            return IoModuleResult.S_OK;
        }

        protected IoModuleResult CopyFromBase(LibrarySearchParamObjectBase<TParam, TFile> src)
        {
            // A source that has never loaded is refused. Otherwise both parts are cloned from it,
            // and the IsModified of neither object changes.
            if (src?._param == null) return IoModuleResult.E_FAIL;
            _param = CloneParam(src._param);
            _files = src._files.ConvertAll(CloneFile);
            return IoModuleResult.S_OK;
        }

        /// <summary>True when the two differ (as the other parameter objects' Compare).</summary>
        protected bool CompareBase(LibrarySearchParamObjectBase<TParam, TFile> src)
        {
            // When a side is unloaded, the two differ exactly when only one is unloaded: both
            // unloaded gives false, one unloaded gives true.
            if (src?._param == null || _param == null) return (src?._param == null) != (_param == null);
            // Checks the parameters first, then the list length, then the entries pairwise in
            // order, stopping at the first difference.
            if (CompareParam(_param, src._param) || _files.Count != src._files.Count) return true;
            for (int i = 0; i < _files.Count; i++)
            {
                if (CompareFile(_files[i], src._files[i])) return true;
            }
            return false;
        }
    }

    /// <summary>Library (.lib) search parameters.</summary>
    internal class LibLibrarySearchParamObject : LibrarySearchParamObjectBase<MassLibParam, MassLibFile>
    {
        /// <summary>Number of library files a method names.</summary>
        internal const short LibLibraryfileMax = 10;

        private MassType _massType;

        internal LibLibrarySearchParamObject(MassType massType) { _massType = massType; }

        internal void SetMassType(MassType massType) => _massType = massType;

        protected override short FileMax => LibLibraryfileMax;
        protected override MassLibParam NewParam() => new MassLibParam();
        protected override MassLibFile NewFile() => new MassLibFile();
        protected override MassLibParam CloneParam(MassLibParam p) => p.Clone();
        protected override MassLibFile CloneFile(MassLibFile f) => f.Clone();
        protected override bool CompareParam(MassLibParam a, MassLibParam b) => a.Compare(b);
        protected override bool CompareFile(MassLibFile a, MassLibFile b) => a.Compare(b);

        /// <summary>
        /// Discards the modified result of Load, unlike LoadMlbParam, which passes it on to its
        /// caller.
        /// </summary>
        internal IoModuleResult LoadLibParam(IStream stream) { bool m = false; return Load(stream, ref m); }
        internal IoModuleResult SaveLibParam(IStream stream) => Save(stream);
        internal IoModuleResult GetLibParam(out MassLibParam param) => GetParam(out param);
        internal IoModuleResult SetLibParam(MassLibParam param) => SetParam(param);
        internal IoModuleResult GetLibFile(out MassLibFile file, short no) => GetFile(out file, no);
        internal IoModuleResult SetLibFile(MassLibFile file, short no) => SetFile(file, no);
        internal IoModuleResult GetLibFileList(out List<MassLibFile> files) => GetFileList(out files);
        internal IoModuleResult SetLibFileList(List<MassLibFile> files) => SetFileList(files);
        internal IoModuleResult CopyFrom(LibLibrarySearchParamObject src) => CopyFromBase(src);
        internal bool Compare(LibLibrarySearchParamObject src) => CompareBase(src);
    }

    /// <summary>MS database (.mlb) search parameters.</summary>
    internal class MlbLibrarySearchParamObject : LibrarySearchParamObjectBase<MassMlbParam, MassMlbFile>
    {
        /// <summary>Number of MS database files a method names.</summary>
        internal const short MlbLibraryfileMax = 10;

        protected override short FileMax => MlbLibraryfileMax;
        protected override MassMlbParam NewParam() => new MassMlbParam();
        protected override MassMlbFile NewFile() => new MassMlbFile();
        protected override MassMlbParam CloneParam(MassMlbParam p) => p.Clone();
        protected override MassMlbFile CloneFile(MassMlbFile f) => f.Clone();
        protected override bool CompareParam(MassMlbParam a, MassMlbParam b) => a.Compare(b);
        protected override bool CompareFile(MassMlbFile a, MassMlbFile b) => a.Compare(b);

        internal IoModuleResult LoadMlbParam(IStream stream, ref bool modified) => Load(stream, ref modified);
        internal IoModuleResult SaveMlbParam(IStream stream) => Save(stream);
        internal IoModuleResult GetMlbParam(out MassMlbParam param) => GetParam(out param);
        internal IoModuleResult SetMlbParam(MassMlbParam param) => SetParam(param);
        internal IoModuleResult GetMlbFile(out MassMlbFile file, short no) => GetFile(out file, no);
        internal IoModuleResult SetMlbFile(MassMlbFile file, short no) => SetFile(file, no);
        internal IoModuleResult GetMlbFileList(out List<MassMlbFile> files) => GetFileList(out files);
        internal IoModuleResult SetMlbFileList(List<MassMlbFile> files) => SetFileList(files);
        internal IoModuleResult CopyFrom(MlbLibrarySearchParamObject src) => CopyFromBase(src);
        internal bool Compare(MlbLibrarySearchParamObject src) => CompareBase(src);
    }
}
