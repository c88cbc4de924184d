/*
 * Reads and edits a binary UV spectrum library laid out in three parts. A fixed header sits at
 * offset 0. One variable-length record per spectrum follows it, and then an index block: common
 * info, counts, one index entry per spectrum, pools of component names, comments and process IDs,
 * and a length-prefixed file comment. The header's dwUVIndexAddr holds where that index block
 * starts. Load reads the header and the whole index block into the fields below, while
 * GetUVSpectrumData reads spectrum records on demand and caches their parts for
 * GetWholeSpecProcess. Appending writes a new record where the index block was and then writes the
 * index block after it; removing or resizing a record rebuilds the file through a temporary copy
 * before Save rewrites the header and index block.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.LSSDataProc;
using Calvetix.LabSolutions.IO.LSSDataProc.JCAMP;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Text;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using static Calvetix.LabSolutions.IO.Generic.Kernel32Stand;

namespace Calvetix.LabSolutions.IO.UVLibrary
{
    /// <summary>
    /// Holds one library at a time and keeps the in-memory index and the file in step. Methods that
    /// check _file_stream or _file_filename need a file opened by Load or named by Save first.
    /// </summary>
    public class UVLibrary : IDisposable
    {
        #region variables

        /// <summary>
        /// Path of the open library. Close empties it, and AppendSpectrum, RemoveSpectrum and
        /// SetWholeSpecProcess return COMMON_E_NOTOPENLIBFILE while it is empty.
        /// </summary>
        string _file_filename = string.Empty;
        /// <summary>
        /// Handle on the library, or null when closed. Most getters return E_FAIL while it is null,
        /// and several write paths close it and reopen it with other access rights.
        /// </summary>
        FileStream _file_stream;
        /// <summary>
        /// Author ID and name are stamped into the header's property block: New (through
        /// Initialize) sets both generated and modified fields, and each Save sets the modified
        /// fields. They only reach the file when the header is written next.
        /// </summary>
        int _file_lUserID;
        string _file_strUserName = string.Empty;
        /// <summary>
        /// Library-wide comment, stored at the very end of the index block as a 32-bit byte count
        /// followed by the bytes.
        /// </summary>
        string _file_FileComment = string.Empty;
        bool _file_Converted;
        /// <summary>
        /// Set by the edit methods and cleared only by a Save that finishes without an exception.
        /// </summary>
        bool _modifiedFlag;

        /// <summary>
        /// Header at file offset 0. Its dwUVIndexAddr is the byte offset of the index block, which
        /// is also where the next appended spectrum record is written.
        /// </summary>
        UVLibraryStruct.S_LSS_LIB_HEADER _file_Header;
        /// <summary>
        /// First two items of the index block. Common info holds the library type and comment
        /// titles. UV info holds max_rows, max_comp, max_comments and max_process, which say how
        /// many items of each kind follow and bound every read and write loop.
        /// </summary>
        UVLibraryStruct.S_UVLIB_COMMONINFO _file_CommonInfo;
        UVLibraryStruct.S_UVLIB_INFO _file_UVInfo;

        /// <summary>
        /// One index entry per spectrum in file order. Each holds the absolute byte address of its
        /// record, its description and lambda data, and 1-based slot numbers into the three pools
        /// below; a slot value of 0 means unused.
        /// </summary>
        List<UVLibraryStruct.S_LSS_LLB_INDEX> _file_aryUVIndex = new List<UVLibraryStruct.S_LSS_LLB_INDEX>();
        /// <summary>
        /// Pools shared by all spectra and reached through the 1-based slot numbers in the index
        /// entries. In the file, names and comments are fixed-length byte fields and process IDs
        /// are 16-bit values.
        /// </summary>
        List<string> _file_SpectrumComponentName = new List<string>();
        List<string> _file_SpectrumComment = new List<string>();
        List<short> _file_ProcessID = new List<short>();

        /// <summary>
        /// Parts of the last spectrum record read by GetUVSpectrumData: status, lambda info and
        /// process list. AppendSpectrum also fills the status and lambda info of the record it
        /// writes.
        /// </summary>
        UVLibraryStruct.S_UVSPEC_STATUS _spectrum_Status;
        UVLibraryStruct.S_UVSPEC_LAMBDA_INFO _spectrum_LambdaInfo;
        UVLibraryStruct.S_UVSPEC_PROCESS_LIST _spectrum_ProcList;
        /// <summary>
        /// Index whose record the _spectrum_ fields belong to, or -1 for none. GetWholeSpecProcess
        /// rereads the record only when this differs from the requested index.
        /// </summary>
        int _spectrum_currentIndex = -1;
        #endregion

        /// <summary>
        /// Leaves every field at its default; a file is attached later by Load or Save, while New
        /// creates one and closes it again.
        /// </summary>
        public UVLibrary()
        {
        }

        #region external method

        #endregion

        #region public method (methods)

        /// <summary>
        /// While no file is open this reports false, even if earlier edits were never saved.
        /// </summary>
        public bool IsModified
        {
            get
            {
                if (_file_stream == null)
                {
                    return false;
                }
                return _modifiedFlag;
            }
        }

        /// <summary>
        /// null ファイルを作成する
        /// </summary>
        /// <param name="filename"> ファイル名 </param> 
        /// <returns> IoModuleResult </returns>
        public IoModuleResult New( string filename )
        {
            // Creates a file from defaults. Any open file is closed, the in-memory state is reset,
            // Save writes a header and an empty index block with FileMode.Create (replacing an
            // existing file), and the file is closed again, so callers must Load it before
            // editing.
            if ( _file_stream != null )
            {
                Close();
            }

            Initialize();

            var nRet = Save( filename , true );

            Close();

            return nRet;
        }

        /// <summary>
        /// Resets header, common info, UV info and all pools. The generated time is left at zero so
        /// that the first Save sees a new file and stamps it. The modified time and both user
        /// fields get the current time and user.
        /// </summary>
        void Initialize()
        {
            _file_Header = new UVLibraryStruct.S_LSS_LIB_HEADER();
            _file_Header.InitProc();

            _file_FileComment = string.Empty;

            _file_CommonInfo = new UVLibraryStruct.S_UVLIB_COMMONINFO();
            _file_CommonInfo.InitProc();

            _file_UVInfo = new UVLibraryStruct.S_UVLIB_INFO();

            _file_aryUVIndex = new List<UVLibraryStruct.S_LSS_LLB_INDEX>();
            _file_SpectrumComponentName = new List<string>();
            _file_SpectrumComment = new List<string>();
            _file_ProcessID = new List<short>();

            // The label goes into a 4-byte field of the header.
            _file_Header.label = Tool.StringToBytes( "SPC" , 4 );

            long lHighTime = 0;

            // The system time arrives as one 64-bit file time and is split into two 32-bit halves;
            // for example 0x0000000500000009 gives high 5 and low 9.
            GetSystemTimeAsFileTime( out lHighTime );

            _file_Header.s_FileProperty.dwHighGeneratedDateTime = 0;
            _file_Header.s_FileProperty.dwLowGeneratedDateTime = 0;
            _file_Header.s_FileProperty.dwHighModifiedDateTime = (uint)( lHighTime >> 32 );
            _file_Header.s_FileProperty.dwLowModifiedDateTime = (uint)lHighTime;
            _file_Header.s_FileProperty.lGeneratedID = _file_lUserID;
            _file_Header.s_FileProperty.lModifiedID = _file_lUserID;
            _file_Header.s_FileProperty.szGeneratedBy = Tool.StringToBytes( _file_strUserName , 32 );
            _file_Header.s_FileProperty.szModifiedBy = Tool.StringToBytes( _file_strUserName , 32 );
        }

        /// <summary>
        /// LLBファイルを保存する
        /// </summary>
        /// <param name="filename"> ファイル名 </param>
        /// <param name="IsNew"> ファイルの上書きor新規作成モード </param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult Save( string filename , bool IsNew = false )
        {
            // Any open handle is closed first, because Save reopens the file with its own access
            // mode, which can differ from the one Load used.
            if ( _file_stream != null )
            {
                Close();
            }

            // Each exception inside the try is logged and turned into E_FAIL; _modifiedFlag then
            // stays set, so IsModified still reports pending changes.
            try
            {
                // open file

                if ( IsNew )
                {
                    // new file
                    _file_stream = File.Open( filename , FileMode.Create , FileAccess.Write );
                }
                else
                {
                    // existing file
                    _file_stream = File.Open( filename , FileMode.Open , FileAccess.ReadWrite );
                }

                // With IsNew the file is created or truncated for write-only access. Otherwise it
                // must already exist and is opened read-write, which keeps the spectrum records
                // that lie between the header and the index block.
                if ( _file_stream != null )
                {
                    _file_filename = filename;

                    long lHighTime = 0;

                    GetSystemTimeAsFileTime( out lHighTime );

                    // set modify date-time and user
                    if ( 0 == _file_Header.s_FileProperty.dwHighGeneratedDateTime && 0 == _file_Header.s_FileProperty.dwLowGeneratedDateTime )
                    {
                        // The generated time is set only when both halves are still zero, that is
                        // on the first save after Initialize; every save refreshes the modified
                        // time, ID and name.
                        _file_Header.s_FileProperty.dwHighGeneratedDateTime = (uint)( lHighTime >> 32 );
                        _file_Header.s_FileProperty.dwLowGeneratedDateTime = (uint)lHighTime;
                    }
                    _file_Header.s_FileProperty.dwHighModifiedDateTime = (uint)( lHighTime >> 32 );
                    _file_Header.s_FileProperty.dwLowModifiedDateTime = (uint)lHighTime;
                    _file_Header.s_FileProperty.lModifiedID = _file_lUserID;
                    _file_Header.s_FileProperty.szModifiedBy = Tool.StringToBytes( _file_strUserName , 32 );

                    // The library type is copied into the header's own field, using at most the
                    // shorter of the two array lengths.
                    Buffer.BlockCopy( _file_CommonInfo.Lib_Type , 0 ,
                                _file_Header.s_UVFileProperty.szLibType , 0 ,
                                Math.Min( _file_CommonInfo.Lib_Type.Length , _file_Header.s_UVFileProperty.szLibType.Length ) );

                    // Copies the spectrum count into the header written just below, so the header
                    // and the index block agree.
                    _file_Header.s_UVFileProperty.max_rows = _file_UVInfo.max_rows;

                    // A fresh file's header must name where its index block starts: right after it.
                    if ( 0 == _file_Header.dwUVIndexAddr )
                    {
                        // For instance, if the marshalled header is 512 bytes long, the index
                        // block of a fresh file starts at offset 512.
                        _file_Header.dwUVIndexAddr = ( uint )Marshal.SizeOf( _file_Header );
                    }

                    // The header is written first, at offset 0, where the freshly opened stream
                    // starts.
                    WriteStruct( _file_stream , _file_Header );

                    if ( 0 < _file_Header.dwUVIndexAddr )
                    {
                        // Seeking to the stored address puts the index block after all existing
                        // spectrum records and overwrites the previous index block in place.
                        _file_stream.Seek( _file_Header.dwUVIndexAddr , SeekOrigin.Begin );
                    }

                    // update position information
                    _file_Header.dwUVIndexAddr = (uint)_file_stream.Position;

                    // write data structure info
                    WriteStruct( _file_stream , _file_CommonInfo );
                    // The writes below follow the order Load reads back: UV info, max_rows index
                    // entries, max_comp names, max_comments comments, max_process IDs, then the
                    // file comment.
                    WriteStruct( _file_stream , _file_UVInfo );

                    // write index structure
                    for ( Int32 i = 0 ; i < _file_UVInfo.max_rows ; i++ )
                    {
                        // Each loop runs to the count in _file_UVInfo, not to the list size. A
                        // count larger than its list raises ArgumentOutOfRangeException, which the
                        // catch below turns into E_FAIL.
                        WriteStruct( _file_stream , _file_aryUVIndex[i] );
                    }

                    // write component name
                    for ( Int32 i = 0 ; _file_UVInfo.max_comp > i ; i++ )
                    {
                        byte[] strDst = new byte[UVLibraryStruct.UVLIB_SPCCOMPONENTNAMELEN];

                        // 変換
                        strDst = Tool.StringToBytes( _file_SpectrumComponentName[i] , UVLibraryStruct.UVLIB_SPCCOMPONENTNAMELEN );
                        // Load reads each name as a block of UVLIB_SPCCOMPONENTNAMELEN bytes, so
                        // the array written here has to have that length.
                        _file_stream.Write( strDst , 0 , strDst.Length );
                    }

                    // write comment
                    for ( Int32 i = 0 ; _file_UVInfo.max_comments > i ; i++ )
                    {
                        byte[] strDst = new byte[UVLibraryStruct.UVLIB_SPCCOMMENTLEN];

                        // 変換
                        strDst = Tool.StringToBytes( _file_SpectrumComment[i] , UVLibraryStruct.UVLIB_SPCCOMMENTLEN );
                        // Comments follow the same rule with UVLIB_SPCCOMMENTLEN bytes each.
                        _file_stream.Write( strDst , 0 , strDst.Length );
                    }

                    // write process list
                    for ( Int32 i = 0 ; _file_UVInfo.max_process > i ; i++ )
                    {
                        // Process IDs are written as 16-bit values, matching ReadStruct<short> in
                        // Load.
                        WriteStruct( _file_stream , _file_ProcessID[i] );
                    }

                    // write file comment
                    byte[] bFileComment = Tool.StringToBytes( _file_FileComment );
                    // The file comment is length-prefixed: a 32-bit byte count, then the bytes
                    // with no padding. A 5-byte comment therefore takes 4 + 5 = 9 bytes.
                    Int32 iDataLength = bFileComment.Length;

                    WriteStruct( _file_stream , iDataLength );

                    _file_stream.Write( bFileComment , 0 , iDataLength );
                }
            }
            catch ( Exception ex )
            {
                IoModuleLogger.Error( ex , "Failed to save UVLibrary file. filename=" + filename );
                return IoModuleResult.E_FAIL;
            }

            // Reached only when every write finished, so the flag clears only after a complete
            // save.
            _modifiedFlag = false;

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Chooses the access Load requests. ReadWrite keeps the handle usable for in-place writes;
        /// ReadOnly allows reading only.
        /// </summary>
        public enum FileOpenMode
        {
            ReadWrite ,
            ReadOnly
        }

        /// <summary>
        /// LLBファイルを読み込む
        /// </summary>
        /// <param name="filename"> ファイル名 </param>
        /// <param name="mode"> ファイルのオープンモード </param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult Load( string filename , FileOpenMode mode )
        {
            // Any I/O or marshalling failure, including InvalidDataException from EnsureAvailable
            // or from the comment-length check, is logged and reported as E_FAIL.
            try
            {
                // open file
                if ( FileOpenMode.ReadWrite == mode )
                {
                    _file_stream = File.Open( filename , FileMode.Open , FileAccess.ReadWrite );
                }
                else if ( FileOpenMode.ReadOnly == mode )
                {
                    _file_stream = File.Open( filename , FileMode.Open , FileAccess.Read );
                }
                else
                {
                    // Reached only for a value outside the two enum members.
                    return IoModuleResult.E_FAIL;
                }

                if ( _file_stream != null )
                {
                    // Reads the header at offset 0, seeks to dwUVIndexAddr and reads the index
                    // block in the order Save writes it: common info, UV info, then the entries
                    // whose counts UV info gives.
                    _file_filename = filename;

                    // read header
                    _file_Header = ReadStruct<UVLibraryStruct.S_LSS_LIB_HEADER>( _file_stream );

                    // seek LLB Index and read LLB Index
                    _file_stream.Seek( _file_Header.dwUVIndexAddr , SeekOrigin.Begin );

                    // read UV Common Information
                    _file_CommonInfo = ReadStruct<UVLibraryStruct.S_UVLIB_COMMONINFO>( _file_stream );

                    // read UV Information
                    _file_UVInfo = ReadStruct<UVLibraryStruct.S_UVLIB_INFO>( _file_stream );

                    // Each list is cleared before it is refilled, so loading another file does not
                    // append to the previous file's entries.
                    _file_aryUVIndex.Clear();

                    // read index arrays
                    EnsureAvailable( _file_stream , _file_UVInfo.max_rows , Marshal.SizeOf<UVLibraryStruct.S_LSS_LLB_INDEX>() );

                    // EnsureAvailable has already checked that max_rows entries fit in the
                    // remaining bytes, so a corrupt count raises InvalidDataException before this
                    // loop starts reading.
                    for ( Int32 i = 0 ; i < _file_UVInfo.max_rows ; i++ )
                    {
                        UVLibraryStruct.S_LSS_LLB_INDEX lla = ReadStruct<UVLibraryStruct.S_LSS_LLB_INDEX>( _file_stream );
                        _file_aryUVIndex.Add( lla );
                    }

                    _file_SpectrumComponentName.Clear();

                    // read component names
                    byte[] snData = new byte[UVLibraryStruct.UVLIB_SPCCOMPONENTNAMELEN];

                    // One buffer is reused for every name because each string is built from it
                    // before the next read overwrites it.
                    EnsureAvailable( _file_stream , _file_UVInfo.max_comp , snData.Length );

                    for ( Int32 i = 0 ; i < _file_UVInfo.max_comp ; i++ )
                    {
                        _file_stream.Read( snData , 0 , snData.Length );
                        _file_SpectrumComponentName.Add( Tool.BytesToString( snData ) );
                    }

                    _file_SpectrumComment.Clear();

                    // read comments
                    byte[] szComment = new byte[UVLibraryStruct.UVLIB_SPCCOMMENTLEN];

                    EnsureAvailable( _file_stream , _file_UVInfo.max_comments , 1 );

                    for ( Int32 i = 0 ; i < _file_UVInfo.max_comments ; i++ )
                    {
                        _file_stream.Read( szComment , 0 , szComment.Length );
                        _file_SpectrumComment.Add( Tool.BytesToString( szComment ) );
                    }

                    _file_ProcessID.Clear();

                    // read process list
                    EnsureAvailable( _file_stream , _file_UVInfo.max_process , 1 );

                    for ( Int32 i = 0 ; i < _file_UVInfo.max_process ; i++ )
                    {
                        // Process IDs are two-byte values, read in the order their 1-based slot
                        // numbers refer to.
                        short nProcess = ReadStruct<short>( _file_stream );

                        _file_ProcessID.Add( nProcess );
                    }

                    // Reset first, so a file whose comment length is 0 ends up with an empty
                    // comment instead of the previous file's text.
                    _file_FileComment = "";

                    // read file comment
                    uint iDataLength = ReadStruct<uint>( _file_stream );

                    if ( iDataLength > 0 )
                    {
                        // A length at or above int.MaxValue cannot become an array size, so it is
                        // rejected as corrupt before the int conversion.
                        if ( iDataLength >= int.MaxValue )
                        {
                            throw new InvalidDataException( "Invalid file comment length." );
                        }

                        EnsureAvailable( _file_stream , iDataLength , 1 );

                        Int32 nLength = ( int )iDataLength + 1;

                        byte[] bFileComment = new byte[nLength];

                        _file_stream.Read( bFileComment , 0 , nLength );

                        _file_FileComment = Tool.BytesToString( bFileComment );
                    }

                    // Any cached record belonged to the previous state, so GetWholeSpecProcess is
                    // made to reread it.
                    _spectrum_currentIndex = -1;
                }
            }
            catch ( Exception ex )
            {
                IoModuleLogger.Error( ex , "Failed to load UVLibrary file. filename=" + filename );
                return IoModuleResult.E_FAIL;
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// UV-Libraryをクローズする
        /// </summary>
        public void Close()
        {
            // Repeated calls do nothing after the first. The first call disposes the handle and
            // clears the file name, after which the write paths that check _file_filename return
            // COMMON_E_NOTOPENLIBFILE.
            if ( _file_stream != null )
            {
                _file_stream.Dispose();
                _file_stream = null;
                _file_filename = string.Empty;
            }
        }

        /// <summary>
        /// ファイル名を取得し引数で指定された変数 "fileName" にセットする
        /// </summary>
        /// <param name="fileName"> ファイル名を格納する配列の先頭アドレス </param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult GetFileName( out string fileName )
        {
            // After Close the returned name is an empty string.
            fileName = _file_filename;
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// UV-Libraryに登録されているスペクトル数を取得する
        /// </summary>
        /// <returns> エントリー数 </returns>
        public int GetEntryCount()
        {
            // Counts the in-memory index entries, whereas GetCount returns the stored max_rows;
            // the two agree as long as every edit updates both.
            return _file_aryUVIndex.Count;
        }

        /// <summary>
        /// スペクトルの付帯情報を取得する
        /// </summary>
        /// <param name="index"> スペクトルの位置 (0～N-1) </param>
        /// <param name="description"> spectrum description information </param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult GetSpecDescription( int index , out UVSpecDescription description )
        {
            // On every E_FAIL path the out value is this freshly created description, not null.
            description = new UVSpecDescription();

            if ( _file_stream == null )
            {
                return IoModuleResult.E_FAIL;
            }

            if ( index >= _file_aryUVIndex.Count )
            {
                return IoModuleResult.E_FAIL;
            }

            var spec = _file_aryUVIndex[index];

            // The description is built from the in-memory index entry, so no spectrum record is
            // read from the file.
            description = spec.spcinfo.Description.ConvertTo();

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// スペクトルの付帯情報を設定する
        /// </summary>
        /// <param name="index"> スペクトルの位置 (0～N-1) </param>
        /// <param name="description"> spectrum description information </param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult SetSpecDescription( int index , UVSpecDescription description )
        {
            if ( _file_stream == null )
            {
                return IoModuleResult.E_FAIL;
            }

            if ( index >= _file_aryUVIndex.Count )
            {
                return IoModuleResult.E_FAIL;
            }

            // The entry is taken out, its description rebuilt from the argument and the entry
            // stored back. Only the in-memory index changes until a Save writes it.
            var spec = _file_aryUVIndex[index];

            spec.spcinfo.Description.ConvertFrom( description );

            _file_aryUVIndex[index] = spec;
            _modifiedFlag = true;

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// スペクトルのデータを取得する
        /// </summary>
        /// <param name="index"> スペクトルの位置 (0～N-1) </param>
        /// <param name="pSpecData"> 取得データの格納先配列の先頭アドレス </param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult GetUVSpectrumData( int index , out UVSpectrumData pSpecData )
        {
            // Returns E_FAIL when no file is open, when the index list and max_rows disagree, or
            // when index is outside 0..max_rows-1. On success it also leaves the record's parts in
            // the _spectrum_ cache.
            pSpecData = null;

            if ( _file_stream == null )
            {
                return IoModuleResult.E_FAIL;
            }

            // index配列長さチェック
            if ( _file_UVInfo.max_rows != _file_aryUVIndex.Count )
            {
                return IoModuleResult.E_FAIL;
            }

            // 指定indexチェック
            if ( index < 0 ||
                 index >= _file_UVInfo.max_rows )
            {
                return IoModuleResult.E_FAIL;
            }

            // Each index entry holds the absolute offset of its record, so one seek reaches it.
            uint dwReadPosition = _file_aryUVIndex[index].dwSpcAddress;

            try
            {
                // シーク
                _file_stream.Seek( dwReadPosition , SeekOrigin.Begin );

                // Record layout, in order: status, lambda info, 16-bit process count and process
                // entries, 32-bit wavelength count with 32-bit wavelengths, then 32-bit intensity
                // count with doubles.
                _spectrum_Status = ReadStruct<UVLibraryStruct.S_UVSPEC_STATUS>( _file_stream );
                _spectrum_LambdaInfo = ReadStruct<UVLibraryStruct.S_UVSPEC_LAMBDA_INFO>( _file_stream );

                _spectrum_ProcList = new UVLibraryStruct.S_UVSPEC_PROCESS_LIST();
                // InitProc prepares the process array that the loop below fills, up to the smaller
                // of the stored count and the array length.
                _spectrum_ProcList.InitProc();

                // 処理リストの数
                _spectrum_ProcList.proc_num = ReadStruct<short>( _file_stream );

                // 処理リストの取得
                for ( Int32 i = 0 ; i < _spectrum_ProcList.proc_num && i < _spectrum_ProcList.process.Length ; i++ )
                {
                    _spectrum_ProcList.process[i] = ReadStruct<UVLibraryStruct.S_UVSPEC_PROCESS>( _file_stream );
                }

                //--------------------------------

                UVSpectrumData retdata = new UVSpectrumData();

                // Summary values come from the status block. dwTotalPoints is then overwritten by
                // each of the two point counts read below, so it ends up equal to the intensity
                // count.
                retdata.dwTotalPoints = _spectrum_Status.dwDataCnts;
                retdata.lStartWave = (int)_spectrum_Status.dwStartWv;
                retdata.lEndWave = (int)_spectrum_Status.dwEndWv;
                retdata.lRT = _spectrum_Status.lRT;
                retdata.dMaxInt = _spectrum_Status.dMaxIntensity;
                retdata.dMinInt = _spectrum_Status.dMinIntensity;

                // 波長データの取得
                var totalPointsWaveRead = retdata.dwTotalPoints = ReadStruct<uint>( _file_stream );

                // Checks the wavelength count against the remaining bytes at 4 bytes per point
                // before reading; for example 400 remaining bytes allow at most 100 points.
                EnsureAvailable( _file_stream , totalPointsWaveRead , sizeof( int ) );

                for ( uint i = 0 ; i < totalPointsWaveRead ; i++ )
                {
                    retdata.plWavelength.Add( ReadStruct<int>( _file_stream ) );
                }

                // OD値データの取得
                var totalPointsSpcIntRead = retdata.dwTotalPoints = ReadStruct<uint>( _file_stream );

                // The same check at 8 bytes per double; 400 remaining bytes would allow 50
                // intensities.
                EnsureAvailable( _file_stream , totalPointsSpcIntRead , sizeof( double ) );

                for ( uint i = 0 ; i < totalPointsSpcIntRead ; i++ )
                {
                    retdata.pdSpecInt.Add( ReadStruct<double>( _file_stream ) );
                }

                // The output and the cache index are set only after the whole record was read, so
                // on failure the caller gets null.
                pSpecData = retdata;

                _spectrum_currentIndex = index;
            }
            catch ( Exception ex )
            {
                IoModuleLogger.Error( ex , $"Failed to Get UVSpectrumData. index={index}" );
                return IoModuleResult.E_FAIL;
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// スペクトル付帯の処理名情報を取得する
        /// </summary>
        /// <param name="index"> スペクトルの位置 (0～N-1) </param>
        /// <param name="ProcessList"> 取得データの格納先配列の先頭アドレス </param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult GetWholeSpecProcess( int index , out PDAProcessList ProcessList )
        {
            // Runs the same checks as GetUVSpectrumData. It then reuses the cached process list
            // when index is the record read last, and otherwise reads that record first.
            ProcessList = null;
            if ( _file_stream == null )
            {
                return IoModuleResult.E_FAIL;
            }

            // index配列長さチェック
            if ( _file_UVInfo.max_rows != _file_aryUVIndex.Count )
            {
                return IoModuleResult.E_FAIL;
            }

            // 指定indexチェック
            if ( index < 0 || index >= _file_UVInfo.max_rows )
            {
                return IoModuleResult.E_FAIL;
            }

            // The record is read only for its process list; the spectrum data returned by the call
            // is dropped.
            if ( _spectrum_currentIndex != index )
            {
                UVSpectrumData pSpecData;
                var ret = GetUVSpectrumData( index , out pSpecData );

                if ( ret != IoModuleResult.S_OK )
                {
                    return ret;
                }
            }

            ProcessList = new PDAProcessList();

            // Each cached process entry becomes one PDAProcessData that carries only its ID.
            for ( short i = 0 ; i < _spectrum_ProcList.proc_num ; i++ )
            {
                PDAProcessData process = new PDAProcessData();

                process.ProcId = _spectrum_ProcList.process[i].proc_id;
                ProcessList.ProcessList.Add( process );
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// スペクトルのファイルコメントを取得する
        /// </summary>
        /// <param name="comment"> 取得したファイルコメントを格納する変数 </param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult GetComment( out string comment )
        {
            // While no file is open this returns an empty comment and E_FAIL.
            comment = "";

            if ( _file_stream == null )
            {
                return IoModuleResult.E_FAIL;
            }

            comment = _file_FileComment;

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// スペクトルのファイルコメントを設定する
        /// </summary>
        /// <param name="comment"> 取得したファイルコメント </param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult SetComment( string comment )
        {
            if ( _file_stream == null )
            {
                return IoModuleResult.E_FAIL;
            }

            // Only the in-memory comment changes; Save, AddSpectrum and Import write it as part of
            // the index block.
            _file_FileComment = comment;
            _modifiedFlag = true;

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// UV-ファイル構造体のLibraryTypeを取得する
        /// </summary>
        /// <param name="libType"> 取得したLibraryType </param>
        /// <returns> IoModuleResult </returns>
        internal IoModuleResult GetLibType( out string libType )
        {
            // Decodes the library type held in common info, which Save also copies into the
            // header.
            libType = Tool.BytesToString( _file_CommonInfo.Lib_Type );
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// スペクトルのコメント数を取得する
        /// </summary>
        /// <param name="index"> スペクトルのインデックス番号 </param>
        /// <returns> スペクトルのコメント数 </returns>
        public int GetSpecCommentCount( int index )
        {
            // Counts the used slots among the entry's eight comment slots; a slot counts when it
            // holds a positive 1-based pool number. Slots {3,0,5,0,0,0,0,0} give 2, and an
            // out-of-range index gives 0.
            int lCnt = 0;
            int lNum = _file_UVInfo.max_rows;
            int lIndexNum = _file_aryUVIndex.Count;

            // 範囲チェック
            if ( 0 <= index && 
                 lNum > index )
            {
                for ( int i = 0 ; i < 8 ; i++ )
                {
                    if ( 0 < _file_aryUVIndex[index].comment_index[i] )
                    {
                        lCnt++;
                    }
                }
            }

            return lCnt;
        }

        /// <summary>
        /// UV-ファイル構造体のLibraryTypeを取得する
        /// </summary>
        /// <param name="libType"> 設定するLibraryType </param>
        /// <returns> IoModuleResult </returns>
        internal IoModuleResult SetLibType( string libType )
        {
            // Stored as a 32-byte field in common info; it reaches the header and the file on the
            // next Save.
            _file_CommonInfo.Lib_Type = Tool.StringToBytes( libType , 32 );
            _modifiedFlag = true;

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// index情報から検索を行う
        /// </summary>
        /// <param name="searchParamList"> 検索条件 </param>
        /// <param name="hitList"> ヒットした検索結果 </param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult IndexSearch( UVLibIndexSearchParamList searchParamList , out UVLibraryHitList hitList )
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            hitList = null;

            UVLibraryStruct.S_UVLIB_SPCINFO spectrumInfo;

            // Every spectrum starts as a hit and is dropped at the first enabled condition it
            // fails. The conditions therefore combine with AND, and an empty or fully disabled
            // list returns every spectrum.
            int spectrumNum = _file_UVInfo.max_rows;
            bool[] hitArray = new bool[spectrumNum];

            for ( int i = 0 ; i < spectrumNum ; i++ )
            {
                hitArray[i] = true;
            }

            for ( int i = 0 ; ( Tool.Succeeded( ret ) && i < spectrumNum ) ; i++ )
            {
                // Only the in-memory index entry and the pools are tested; no spectrum record is
                // read from the file.
                spectrumInfo = _file_aryUVIndex[i].spcinfo;

                for ( int j = 0 ; ( Tool.Succeeded( ret ) && j < searchParamList.param.Count ) ; j++ )
                {
                    if ( true == searchParamList.param[j].Enable )
                    {
                        if ( !IndexSearchOneSpectrum( i , searchParamList.param[j] , spectrumInfo ) )
                        {
                            hitArray[i] = false;
                            break;
                        }
                    }
                }
            }

            if ( Tool.Succeeded( ret ) )
            {
                // hitListを生成
                hitList = new UVLibraryHitList();

                for ( int i = 0 ; i < spectrumNum ; i++ )
                {
                    // Hitしたスペクトルの通し番号なので、スペクトル0は1になる
                    if ( hitArray[i] == true )
                    {
                        // Serial IDs are 1-based: with three spectra where only the second
                        // matches, the list holds SerialId 2.
                        hitList.Hit.Add( new UVLibraryHit()
                        {
                            SerialId = 1 + i
                        } );
                    }
                }
            }

            return ret;
        }

        bool IndexSearchOneSpectrum( int index , UVLibIndexSearchParam searchParam , UVLibraryStruct.S_UVLIB_SPCINFO specInfo )
        {
            // A search type not listed below leaves the result at false.
            bool bHit = false;

            switch ( searchParam.Index )
            {
                // The range is inclusive and applies to the 1-based serial number, so a range of 2
                // to 4 matches indices 1, 2 and 3.
                case UVLibIndexSearchParam.IndexSearchIndexType.SerialNo:
                    if ( searchParam.RangeParam[0] <= index + 1 &&
                         searchParam.RangeParam[1] >= index + 1 )
                    {
                        bHit = true;
                    }
                    break;
                case UVLibIndexSearchParam.IndexSearchIndexType.SampleName:
                    // Text fields go through LibCompareString, where LorS set to true makes the
                    // comparison case-sensitive.
                    bHit = LibCompareString( specInfo.Description.ConvertTo().SmplName , searchParam.szParam , searchParam.LorS );
                    break;
                case UVLibIndexSearchParam.IndexSearchIndexType.SampleID:
                    bHit = LibCompareString( specInfo.Description.ConvertTo().SmplId , searchParam.szParam , searchParam.LorS );
                    break;
                case UVLibIndexSearchParam.IndexSearchIndexType.AnalDate:
                    {
                        // The search date arrives as a file time split over RangeParam[1] (high 32
                        // bits) and RangeParam[0] (low 32 bits). DateTime.FromFileTime converts
                        // both values to local time, and only year, month and day are compared, so
                        // any time on the same local day matches.
                        var dt = DateTime.FromFileTime( ( (long)searchParam.RangeParam[1] << 32 ) | (uint)searchParam.RangeParam[0] );

                        var dt2 = DateTime.FromFileTime( ( (long)specInfo.Description.dwHighAnalysisDateTime << 32 ) | specInfo.Description.dwLowAnalysisDateTime );

                        if ( dt.Year == dt2.Year && dt.Month == dt2.Month && dt.Day == dt2.Day )
                        {
                            bHit = true;
                        }
                    }
                    break;
                case UVLibIndexSearchParam.IndexSearchIndexType.AnalName:
                    bHit = LibCompareString( specInfo.Description.ConvertTo().OpName , searchParam.szParam , searchParam.LorS );
                    break;
                case UVLibIndexSearchParam.IndexSearchIndexType.RT:
                    // The retention-time range is inclusive at both ends.
                    if ( searchParam.RangeParam[0] <= specInfo.Description.ConvertTo().RtTime &&
                         searchParam.RangeParam[1] >= specInfo.Description.ConvertTo().RtTime )
                    {
                        bHit = true;
                    }
                    break;
                case UVLibIndexSearchParam.IndexSearchIndexType.Formula:
                    bHit = LibCompareString( specInfo.Description.ConvertTo().ChmFunc , searchParam.szParam , searchParam.LorS );
                    break;
                case UVLibIndexSearchParam.IndexSearchIndexType.RegName:
                    bHit = LibCompareString( specInfo.Description.ConvertTo().RegName , searchParam.szParam , searchParam.LorS );
                    break;
                case UVLibIndexSearchParam.IndexSearchIndexType.WaveRange:
                    // The range parameters are scaled by 100 to the units of the stored values.
                    // The stored range must lie inside the search range: 200-400 becomes
                    // 20000-40000, and a spectrum stored from 21000 to 39000 matches.
                    if ( ( searchParam.RangeParam[0] * 100 ) <= specInfo.Description.dwStartWv &&
                         ( searchParam.RangeParam[1] * 100 ) >= specInfo.Description.dwEndWv)
                    {
                        bHit = true;
                    }
                    break;
                case UVLibIndexSearchParam.IndexSearchIndexType.WaveStep:
                    // The stored wave step must equal RangeParam[0] exactly.
                    if ( searchParam.RangeParam[0] == ( (long)specInfo.Description.step ) )
                    {
                        bHit = true;
                    }
                    break;
                case UVLibIndexSearchParam.IndexSearchIndexType.LambdaRange:
                    // Same containment test as WaveRange, applied to the lambda wavelength range.
                    if ( ( searchParam.RangeParam[0] * 100 ) <= specInfo.Description.dwStartLambdaWv &&
                         ( searchParam.RangeParam[1] * 100 ) >= specInfo.Description.dwEndLambdaWv)
                    {
                        bHit = true;
                    }
                    break;
                case UVLibIndexSearchParam.IndexSearchIndexType.LambdaMax:
                    {
                        int nParamCount = 0;
                        List<int> alMin = null, alMax = null;

                        // szParam holds up to three tab-separated ranges. A spectrum matches when
                        // any recorded maximum wavelength lies inside any range scaled by 100. For
                        // 250-260, a tab and 300, a maximum stored as 25500 matches the first
                        // range and one stored as 30000 matches the single value 300.
                        GetMinMaxValuesFromString( searchParam.szParam , out alMin , out alMax , out nParamCount );

                        for ( int lLambdaMaxRecord = 0 ; lLambdaMaxRecord < specInfo.lambda.nLmaxCnts ; lLambdaMaxRecord++ )
                        {
                            for ( int i = 0 ; i < nParamCount ; i++ )
                            {
                                if ( ( alMin[i] * 100 ) <= ( (long)specInfo.lambda.s_Lmax[lLambdaMaxRecord].lwave ) &&
                                     ( alMax[i] * 100 ) >= ( (long)specInfo.lambda.s_Lmax[lLambdaMaxRecord].lwave ) )
                                {
                                    bHit = true;
                                    // This break leaves only the inner loop; bHit stays true, so
                                    // later maxima cannot undo the hit.
                                    break;
                                }
                            }
                        }
                    }
                    break;
                case UVLibIndexSearchParam.IndexSearchIndexType.LambdaMin:
                    {
                        int nParamCount = 0;
                        List<int> alMin = null, alMax = null;

                        // Same test as LambdaMax, run over the recorded minimum wavelengths.
                        GetMinMaxValuesFromString( searchParam.szParam , out alMin , out alMax , out nParamCount );

                        for ( int lLambdaMinRecord = 0 ; lLambdaMinRecord < specInfo.lambda.nLminCnts ; lLambdaMinRecord++ )
                        {
                            for ( int i = 0 ; i < nParamCount ; i++ )
                            {
                                if ( ( alMin[i] * 100 ) <= ( (long)specInfo.lambda.s_Lmin[lLambdaMinRecord].lwave ) &&
                                     ( alMax[i] * 100 ) >= ( (long)specInfo.lambda.s_Lmin[lLambdaMinRecord].lwave ) )
                                {
                                    bHit = true;
                                    break;
                                }
                            }
                        }
                    }
                    break;
                case UVLibIndexSearchParam.IndexSearchIndexType.Instrument:
                    bHit = LibCompareString( specInfo.Description.ConvertTo().InstName , searchParam.szParam , searchParam.LorS );
                    break;
                case UVLibIndexSearchParam.IndexSearchIndexType.Operation:
                    {
                        // Matches when any of the spectrum's process IDs equals RangeParam[0]; the
                        // loop ends at the first hit.
                        int lProcessNum = GetSpecProcessCount( index );

                        for ( int i = 0 ; ( false == bHit && i < lProcessNum ) ; i++ )
                        {
                            GetSpecProcess( index , i , out short pnOp );

                            if ( pnOp == searchParam.RangeParam[0] )
                            {
                                bHit = true;
                                break;
                            }
                        }
                    }
                    break;
                case UVLibIndexSearchParam.IndexSearchIndexType.KPrime:
                    float min , max;
                    // Uses the float parser, so a range such as 1.5-3.0 works; the stored factor
                    // must lie inside it, both ends inclusive.
                    GetMinMaxValueFromString( searchParam.szParam , out min , out max );

                    if ( min <= specInfo.Description.cfactor &&
                         max >= specInfo.Description.cfactor )
                    {
                        bHit = true;
                    }
                    break;
                case UVLibIndexSearchParam.IndexSearchIndexType.Comment:
                    {
                        string szDstComment = "";
                        // Matches when any of the spectrum's comments matches the pattern; the
                        // loop stops at the first hit.
                        int lCommentNum = GetSpecCommentCount( index );

                        for ( int i = 0 ; ( false == bHit && i < lCommentNum ) ; i++ )
                        {
                            GetSpecComment( index , i , ref szDstComment , (Int16)UVLibraryStruct.UVLIB_SPCCOMMENTLEN );
                            bHit = LibCompareString( szDstComment , searchParam.szParam , searchParam.LorS );
                        }
                    }
                    break;
                case UVLibIndexSearchParam.IndexSearchIndexType.CompName:
                    {
                        // Empty component names are skipped. A spectrum with no names is tested
                        // against an empty string, so a key of * still matches it.
                        long nCompoundNum = GetSpecCompNameCount( index );
                        List<string> apszRecCompName = new List<string>();
                        for ( int i = 0 ; i < nCompoundNum ; i++ )
                        {
                            string pszRecCompName = "";
                            GetSpecCompName( index , i , ref pszRecCompName , ( Int16 )UVLibraryStruct.UVLIB_SPCCOMPONENTNAMELEN );

                            if ( pszRecCompName != null && pszRecCompName != "" )
                            {
                                apszRecCompName.Add( pszRecCompName );
                            }
                        }

                        if ( apszRecCompName.Count > 0 )
                        {
                            for ( int i = 0 ; ( false == bHit && i < apszRecCompName.Count ) ; i++ )
                            {
                                bHit = LibCompareString( apszRecCompName[i] , searchParam.szParam , searchParam.LorS );
                            }
                        }
                        else
                        {
                            bHit = LibCompareString( "" , searchParam.szParam , searchParam.LorS );
                        }
                    }
                    break;
                case UVLibIndexSearchParam.IndexSearchIndexType.RegDate:
                    {
                        // The registration date is compared by local calendar day, exactly as
                        // AnalDate is.
                        var dt = DateTime.FromFileTime( ( (long)searchParam.RangeParam[1] << 32 ) | (uint)searchParam.RangeParam[0] );

                        var dt2 = DateTime.FromFileTime( ( (long)specInfo.Description.dwHighRegDateTime << 32 ) | specInfo.Description.dwLowRegDateTime );

                        if ( dt.Year == dt2.Year && dt.Month == dt2.Month && dt.Day == dt2.Day )
                        {
                            bHit = true;
                        }
                    }
                    break;
            }
            return bHit;
        }

        bool LibCompareString( string target , string key , bool upperLower )
        {
            // Prepares both strings for Tool_CompareString. With upperLower false both are
            // lower-cased, making the test case-insensitive. A leading '=' keeps the rest of the
            // key as a whole-string pattern, and a key without '*' or '?' is otherwise wrapped in
            // '*' so it can match anywhere. Key AB against xaby becomes *ab* and matches; =AB does
            // not.
            string pszKey , pszDst ;

            if ( false == upperLower )
            {
                pszDst = target.ToLower();
            }
            else
            {
                pszDst = target;
            }

            if ( '=' == key[0] )
            {
                pszKey = key.Substring( 1 );
            }
            else
            {
                pszKey = key;

                if ( -1 == pszKey.IndexOf( '*' ) &&
                     -1 == pszKey.IndexOf( '?' ) )
                {
                    pszKey = "*" + pszKey + "*";
                }
            }

            var strDst = new StringBuilder( pszDst );
            var strDstOrg = new StringBuilder( pszDst );
            // Target and key pass through the same LCMapString mapping under the current culture's
            // LCID, so both are compared in the same character form.
            LCMapString( CultureInfo.CurrentCulture.LCID , 0x00400000 , strDstOrg , pszDst.Length , strDst , pszDst.Length );
            pszDst = strDst.ToString();

            var strKey = new StringBuilder( pszKey );
            var strKeyOrg = new StringBuilder( pszKey );
            LCMapString( CultureInfo.CurrentCulture.LCID , 0x00400000 , strKeyOrg , pszKey.Length , strKey , pszKey.Length );
            pszKey = strKey.ToString();

            // The key is lower-cased only after mapping, while the target was lower-cased before;
            // either way both end up in the same case.
            if ( false == upperLower )
            {
                pszKey = pszKey.ToLower();
            }

            return Tool_CompareString( pszDst , pszKey );
        }

        bool Tool_CompareString( string target , string key )
        {
            // Recursive wildcard match in which '*' matches any run of characters, including none,
            // and '?' matches exactly one character. Without '*', target and key must have equal
            // lengths.
            bool bRet = false;

            var nTargetLength = target.Length;
            var nKeyLength = key.Length;

            // Identical strings match at once, which also ends the recursion when both compared
            // parts are empty.
            if ( key.Equals( target ) )
            {
                bRet = true;
            }
            else if ( 0 == nTargetLength )
            {
                // An empty target matches only an empty key or a key consisting of a single '*'.
                if ( 0 == nKeyLength )
                {
                    bRet = true;
                }
                else if ( '*' == key[0] && 1 == nKeyLength )
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }
            else
            {
                var pszKey = key;

                // Only the first '*' is handled at this level. The text before it is matched by a
                // recursive call, and the rest of the key, which may hold further '*', is tried
                // against each suffix of the target from that position on.
                var nPos = pszKey.IndexOf( '*' );

                if ( 0 <= nPos )
                {
                    string pszTemp = target;

                    if ( nKeyLength > nPos + 1 )
                    {
                        var szKey2 = pszKey.Substring( nPos + 1 );

                        // Worked example: target abcde, key *cd*. The empty prefixes match, then
                        // suffixes are tried from position 0. At cde the remaining key cd* ends in
                        // '*', so only its prefix cd has to match, and it does.
                        if ( nTargetLength >= nPos && Tool_CompareString( pszTemp.Substring( 0 , nPos ) , pszKey.Substring( 0 , nPos ) ) )
                        {
                            for ( int i = nPos ; i < nTargetLength ; i++ )
                            {
                                if ( true == Tool_CompareString( pszTemp.Substring( i ) , szKey2 ) )
                                {
                                    bRet = true;
                                    break;
                                }
                            }
                        }
                    }
                    else if ( nTargetLength >= nPos )
                    {
                        // With '*' as the last key character only the prefix has to match, so ab*
                        // matches abzzz.
                        if ( true == Tool_CompareString( pszTemp.Substring( 0 , nPos ) , pszKey.Substring( 0 , nPos ) ) )
                        {
                            bRet = true;
                        }
                    }
                }
                else if ( nTargetLength != nKeyLength )
                {
                    bRet = false;
                }
                else
                {
                    // Walks both equal-length strings together: '?' accepts any character and
                    // every other key character must be equal, so a?c matches abc but not abd.
                    nPos = 0;

                    var nIndex = 0;
                    bRet = true;

                    while ( nIndex < nTargetLength )
                    {
                        if ( '?' != key[nPos] )
                        {
                            if ( key[nPos] == target[nIndex] )
                            {
                                nPos++;
                                nIndex++;
                                continue;
                            }
                            bRet = false;
                            break;
                        }
                        nPos++;
                        nIndex++;

                        if ( nPos == nKeyLength ) break;
                    }
                }
            }

            return bRet;
        }

        void GetMinMaxValuesFromString( string data , out List<int> min , out List<int> max , out int paramCount )
        {
            // Splits data at tab characters into one, two or three min-max ranges and parses each
            // with the int overload into parallel lists. For 250-260, tab, 300, tab, -5-10, min
            // becomes {250,300,-5}, max becomes {260,300,10} and paramCount is 3.
            paramCount = 0;

            min = new List<int>();
            max = new List<int>();

            string pszSavPtr;
            string pszSavPtr2 = string.Empty;
            string pszVal;

            int nAlphabetMinus = 0;

            pszSavPtr = data;

            Int32 n = pszSavPtr.IndexOf( '\t' );

            if ( 0 <= n )
            {
                pszSavPtr2 = pszSavPtr.Substring( n + 1 );

                nAlphabetMinus = pszSavPtr2.IndexOf( '\t' );

                if ( 0 <= nAlphabetMinus )
                {
                    paramCount = 3;
                }
                else
                {
                    paramCount = 2;
                }
            }
            else
            {
                paramCount = 1;
                // Without a tab the whole string is the only range.
                n = pszSavPtr.Length;
            }

            pszVal = pszSavPtr.Substring( 0 , n );

            Int32 nLambdaMax , nLambdaMin;

            GetMinMaxValueFromString( pszVal , out nLambdaMin , out nLambdaMax );

            max.Add( nLambdaMax );
            min.Add( nLambdaMin );

            if ( 1 < paramCount )
            {
                pszVal = ( 0 <= nAlphabetMinus ) ? pszSavPtr2.Substring( 0 , nAlphabetMinus ) : pszSavPtr2;
                GetMinMaxValueFromString( pszVal , out nLambdaMin , out nLambdaMax );

                max.Add( nLambdaMax );
                min.Add( nLambdaMin );
            }

            if ( 2 < paramCount )
            {
                pszVal = pszSavPtr2.Substring( nAlphabetMinus + 1 );
                GetMinMaxValueFromString( pszVal , out nLambdaMin , out nLambdaMax );

                max.Add( nLambdaMax );
                min.Add( nLambdaMin );
            }
            return;
        }

        /// <summary>
        /// Expected input is "min-max". A leading '-' makes min negative, and the first '-' after
        /// that is the separator, so a range's max is never negative. Example: "-5-10" gives min -5
        /// and max 10. An empty string gives 0 and 0, and a single value such as "5" gives 5 and 5.
        /// </summary>
        void GetMinMaxValueFromString( string data , out float min , out float max )
        {
            if ( string.IsNullOrEmpty( data ) )
            {
                min = max = 0;
                return;
            }

            string pszData;
            string pszTemp;
            Int32 nSign;

            if ( '-' == data[0] )
            {
                nSign = -1;
                pszData = data.Substring( 1 );
            }
            else
            {
                nSign = 1;
                pszData = data;
            }

            Int32 nPos = pszData.IndexOf( '-' );
            if ( 0 > nPos )
            {
                // A single value with no '-' is both the lower and the upper bound.
                min = max = Convert.ToSingle( pszData ) * nSign;
                return;
            }

            pszTemp = pszData.Substring( 0 , nPos );

            // Convert.ToSingle parses with the current culture and throws FormatException on text
            // that is not a number.
            min = Convert.ToSingle( pszTemp ) * nSign;

            pszTemp = pszData.Substring( nPos + 1 );
            max = Convert.ToSingle( pszTemp );
        }

        /// <summary>
        /// Integer version of the float parser above, with the same rules: -5-10 gives -5 and 10,
        /// and 7 gives 7 and 7. Convert.ToInt32 throws FormatException for text such as 7.5.
        /// </summary>
        void GetMinMaxValueFromString( string data , out int min , out int max )
        {
            if ( string.IsNullOrEmpty( data ) )
            {
                min = max = 0;
                return;
            }

            string pszData;
            string pszTemp;
            Int32 nSign;

            if ( '-' == data[0] )
            {
                nSign = -1;
                pszData = data.Substring( 1 );
            }
            else
            {
                nSign = 1;
                pszData = data;
            }

            Int32 nPos = pszData.IndexOf( '-' );
            if ( 0 > nPos )
            {
                // A single value with no '-' is both the lower and the upper bound.
                min = max = Convert.ToInt32( pszData ) * nSign;
                return;
            }

            pszTemp = pszData.Substring( 0 , nPos );

            min = Convert.ToInt32( pszTemp ) * nSign;

            pszTemp = pszData.Substring( nPos + 1 );
            max = Convert.ToInt32( pszTemp );
        }
        #endregion

        #region public method (attribute)

        /// <summary>
        /// スペクトルのコメントを取得する
        /// </summary>
        /// <param name="index"> スペクトルの位置 (0～N-1) </param>
        /// <param name="commentIndex"></param>
        /// <param name="comment"></param>
        /// <param name="maxLen"></param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult GetSpecComment( int index , int commentIndex , ref string comment , Int16 maxLen )
        {
            // 戻り値を初期化
            IoModuleResult ret = IoModuleResult.S_OK;

            // Returns the pool text that the given comment slot points to, cut to maxLen
            // characters. An out-of-range spectrum or comment index yields an empty string with
            // S_OK. A maxLen of zero or less returns E_INVALIDARG and leaves comment unchanged.
            string pData = "";
            int maxLength = maxLen;
            int lNum = _file_UVInfo.max_rows;
            int lIndexNum = _file_aryUVIndex.Count;

            if ( 0 <= index && lNum > index )
            {
                int lCommentCnt = GetSpecCommentCount( index );

                if ( 0 <= commentIndex && lCommentCnt > commentIndex )
                {
                    // Slot numbers are 1-based, hence the subtraction: a slot value of 3 reads
                    // _file_SpectrumComment[2].
                    int pos = _file_aryUVIndex[index].comment_index[commentIndex] - 1;
                    pData = _file_SpectrumComment[pos];
                }
            }

            if ( 0 < maxLen )
            {
                // A stored comment ABCDEFG with maxLen 3 returns ABC; with maxLen 64 it returns
                // the whole text.
                maxLength = Math.Min(maxLen, pData.Length );
                comment = pData.Substring( 0 , maxLength );
            }
            else
            {
                ret = IoModuleResult.E_INVALIDARG;
            }

            return ret;
        }

        /// <summary>
        /// スペクトルの成分名数を取得する
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public int GetSpecCompNameCount( int index )
        {
            // Counts component slots that hold a positive pool number; an out-of-range index gives
            // 0.
            int lCnt = 0;
            int lNum = _file_UVInfo.max_rows;
            int lIndexNum = _file_aryUVIndex.Count;

            // 範囲チェック
            if ( 0 <= index &&
                 lNum > index )
            {
                foreach ( var c in _file_aryUVIndex[index].comp_index )
                {
                    if ( 0 < c )
                    {
                        lCnt++;
                    }
                }
            }

            return lCnt;
        }

        /// <summary>
        /// スペクトルの成分名を取得する
        /// </summary>
        /// <param name="index"> スペクトルの位置 (0～N-1) </param>
        /// <param name="compIndex"> 成分名</param>
        /// <param name="compName"> 成分名</param>
        /// <param name="maxLen"></param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult GetSpecCompName( int index , int compIndex , ref string compName , Int16 maxLen )
        {
            // 戻り値を初期化
            IoModuleResult ret = IoModuleResult.S_OK;

            // Works like GetSpecComment on the component-name pool: a slot value of 1 reads
            // _file_SpectrumComponentName[0], an out-of-range index gives an empty name with S_OK,
            // and maxLen of zero or less gives E_INVALIDARG.
            string pData = "";
            int maxLength = maxLen;
            int lNum = _file_UVInfo.max_rows;
            int lIndexNum = _file_aryUVIndex.Count;

            if ( 0 <= index && lNum > index )
            {
                int lCompCnt = GetSpecCompNameCount( index );

                if ( 0 <= compIndex && lCompCnt > compIndex )
                {
                    int pos = _file_aryUVIndex[index].comp_index[compIndex] - 1;
                    pData = _file_SpectrumComponentName[pos];
                }
            }

            if ( 0 < maxLen )
            {
                maxLength = Math.Min(maxLen, pData.Length );
                compName = pData.Substring( 0 , maxLength );
            }
            else
            {
                ret = IoModuleResult.E_INVALIDARG;
            }

            return ret;
        }


        /// <summary>
        /// スペクトルの付帯情報を取得する
        /// </summary>
        /// <param name="index"> スペクトルの位置 (0～N-1) </param>
        /// <param name="compoundIndex"> 成分名 </param>
        /// <param name="compoundName"> 成分名 </param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult SetSpecCompName( int index , int compoundIndex , string compoundName )
        {
            // Writes a component name into one of the spectrum's five slots. A used slot has its
            // pool entry overwritten. An empty slot gets the name appended to the pool and stores
            // its 1-based number: with three names in the pool and slot 1 empty, the name becomes
            // pool entry 4 and slot 1 holds 4.
            IoModuleResult result = IoModuleResult.S_OK;
            int lNum = _file_UVInfo.max_rows;
            int lIndexNum = _file_aryUVIndex.Count;

            if ( 0 <= index && lNum > index )
            {
                if ( 0 <= compoundIndex && compoundIndex < 5 )
                {
                    if ( _file_aryUVIndex[index].comp_index[compoundIndex] > 0 )
                    {
                        // The pool entry itself changes, so every slot holding the same pool
                        // number sees the new name.
                        _file_SpectrumComponentName[_file_aryUVIndex[index].comp_index[compoundIndex] - 1] = compoundName;
                    }
                    else
                    {
                        // 最後に追加する
                        _file_SpectrumComponentName.Add( compoundName );
                        // max_comp counts the pool and becomes the new entry's 1-based number, so
                        // it has to equal the pool size before the call.
                        _file_UVInfo.max_comp++;
                        _file_aryUVIndex[index].comp_index[compoundIndex] = _file_UVInfo.max_comp;
                    }
                }
                else
                {
                    result = IoModuleResult.E_INVALIDARG;
                }
            }
            else
            {
                result = IoModuleResult.E_INVALIDARG;
            }

            // The modified flag is set even when the arguments were rejected.
            _modifiedFlag = true;

            return result;
        }

        /// <summary>
        /// コメント名を取得する
        /// </summary>
        /// <param name="nIndex"> コメント名の格納位置(0～7) </param>
        /// <param name="commentTitle"> 取得したコメント名 </param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult GetCommentTitle( Int16 nIndex , out string commentTitle )
        {
            // The bounds come from the title array itself; outside them an empty title and
            // E_INVALIDARG are returned.
            if ( nIndex < 0 || nIndex >= _file_CommonInfo.CommentTitle.Length )
            {
                commentTitle = string.Empty;
                return IoModuleResult.E_INVALIDARG;
            }

            commentTitle = Tool.BytesToString( _file_CommonInfo.CommentTitle[nIndex].buff );

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// コメント名を設定する
        /// </summary>
        /// <param name="nIndex"> コメント名の格納位置(0～7) </param>
        /// <param name="commentTitle"> 設定するコメント名 </param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult SetCommentTitle( Int16 nIndex , string commentTitle )
        {
            // 戻り値を初期化
            int nRet = 0;

            // Titles outside slots 0..7, or of 31 characters or more, are ignored without an
            // error. The result is always the value 0 cast to IoModuleResult, and the modified
            // flag is set either way.
            if ( nIndex >= 0 && nIndex < 8 && commentTitle.Length < 31 )
            {
                _file_CommonInfo.CommentTitle[nIndex].buff = Tool.StringToBytes( commentTitle , 32 );
            }

            _modifiedFlag = true;

            return ( IoModuleResult )nRet;
        }

        /// <summary>
        /// スペクトルの処理番号の数を取得する
        /// </summary>
        /// <param name="index"> スペクトルの位置 (0～N-1) </param>
        /// <returns> スペクトルの処理番号の数 </returns>
        public int GetSpecProcessCount( int index )
        {
            // Counts process slots that hold a positive pool number; an out-of-range index gives
            // 0.
            int lCnt = 0;
            int lNum = _file_UVInfo.max_rows;
            int lIndexNum = _file_aryUVIndex.Count;

            // 範囲チェック
            if ( 0 <= index && 
                 lNum > index )
            {
                foreach ( var p in _file_aryUVIndex[index].proc_index )
                {
                    if ( 0 < p )
                    {
                        lCnt++;
                    }
                }
            }

            return lCnt;
        }

        /// <summary>
        /// スペクトルの処理番号を取得する
        /// </summary>
        /// <param name="index"> スペクトルの位置 (0～N-1) </param>
        /// <param name="procIndex"> 処理番号の配列の位置(0～Max_Proc-1) </param>
        /// <param name="process"> 処理番号 </param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult GetSpecProcess( int index , int procIndex , out short process )
        {
            // Looks up the pool ID for one process slot, where slot value n reads
            // _file_ProcessID[n - 1]. process stays 0 for out-of-range indices, and the result is
            // always 0 cast to IoModuleResult.
            int ret = 0;

            process = 0;
            int lNum = _file_UVInfo.max_rows;
            int lIndexNum = _file_aryUVIndex.Count;

            if ( 0 <= index && 
                 lNum > index )
            {
                int lProcessCnt = GetSpecProcessCount( index );

                if ( 0 <= procIndex && lProcessCnt > procIndex )
                {
                    int pos = _file_aryUVIndex[index].proc_index[procIndex] - 1;

                    if ( _file_ProcessID != null )
                    {
                        process = _file_ProcessID[pos];
                    }
                }
            }

            return ( IoModuleResult )ret;
        }

        #endregion

        #region for RealtimeLibrarySearch in RA

        /// <summary>
        /// pre-index情報からUVLibのフィルタリングを行う
        /// </summary>
        /// <param name="filtersList"> フィルタリング条件 </param>
        /// <param name="SpecDataEx"> 対象のデータ </param>
        /// <param name="hitList"> ヒットした検索結果 </param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult PreFilter( PDALibPreFilterList filtersList , UVSpecDataEx SpecDataEx , out UVLibraryHitList hitList )
        {
            // Works like IndexSearch but tests each enabled filter with FilterOneSpectrum, which
            // can also look at the unknown spectrum. A spectrum must pass every enabled filter,
            // and hits come back in library order with 1-based serial IDs.
            IoModuleResult ret = IoModuleResult.S_OK;

            UVLibraryStruct.S_UVLIB_SPCINFO spectrumInfo;
            long spectrumNum = _file_UVInfo.max_rows;
            int serialNum = 0;

            hitList = null;

            bool[] pbArryHits = new bool[spectrumNum];

            for ( int i = 0 ; i < spectrumNum ; i++ )
            {
                pbArryHits[i] = true;
            }

            for ( int i = 0 ; ( Tool.Succeeded( ret ) && i < spectrumNum ) ; i++ )
            {
                if ( true == pbArryHits[i] )
                {
                    spectrumInfo = _file_aryUVIndex[i].spcinfo;

                    for ( Int16 iFilter = 0 ; ( Tool.Succeeded( ret ) && iFilter < filtersList.Table.Count() ) ; iFilter++ )
                    {
                        if ( true == filtersList.Table[iFilter].IsEnable )
                        {
                            if ( !FilterOneSpectrum( i , filtersList.Table[iFilter] , spectrumInfo , SpecDataEx ) )
                            {
                                pbArryHits[i] = false;
                                break;
                            }
                        }
                    }
                }
            }

            if ( Tool.Succeeded( ret ) )
            {
                // hitListを生成
                serialNum = 0;

                hitList = new UVLibraryHitList();

                for ( int i = 0 ; i < spectrumNum ; i++ )
                {
                    if ( true == pbArryHits[i] )
                    {
                        hitList.Hit.Add( new UVLibraryHit() );
                        // serialNum counts the hits added so far, so it points at the hit just
                        // added, which receives the 1-based library number of spectrum i.
                        hitList.Hit[serialNum++].SerialId = 1 + i;
                    }
                }
            }

            return ret;
        }

        bool FilterOneSpectrum( int lIndex , PDALibPreFilter PreFilter , UVLibraryStruct.S_UVLIB_SPCINFO pSpecInfo , UVSpecDataEx pSpecUnkEx )
        {
            // Of the cloned unknown spectrum, only lRT is used, in the WindowBand case.
            var pSpecData = pSpecUnkEx.UVSpecData.Clone();
            bool bHit = false;
            int lCommentNum = 0;
            string szBuffer = string.Empty;

            // フィルタリングの実施
            switch ( PreFilter.PreFilterIndex )
            {
                #region case PDALibPreFilter.PreFilterType.LambdaMaxWavelengthRange
                // Lambda-Maxスペクトル数
                case PDALibPreFilter.PreFilterType.LambdaMaxWavelengthRange:
                    // ﾗﾑﾀﾞ最大波長ﾚﾝｼﾞﾁｪｯｸ
                    if ( PreFilter.StartWavelength * 100 >= pSpecInfo.Description.dwStartLambdaWv &&
                         PreFilter.EndWavelength * 100 <= pSpecInfo.Description.dwEndLambdaWv )
                    {
                        // Here the filter range, scaled by 100, must lie inside the stored lambda
                        // range, the reverse of IndexSearch's LambdaRange. A filter of 250-300
                        // becomes 25000-30000 and matches a stored range of 20000-35000.
                        bHit = true;
                    }
                    break;
                #endregion
                #region case PDALibPreFilter.PreFilterType.KPrime
                // K'
                case PDALibPreFilter.PreFilterType.KPrime:
                    // ｲﾝﾃｸﾞﾚｰﾄ時間比較検査
                    if ( PreFilter.DoubleParameter1 <= pSpecInfo.Description.cfactor &&
                         PreFilter.DoubleParameter2 >= pSpecInfo.Description.cfactor )
                    {
                        // DoubleParameter1 is the lower and DoubleParameter2 the upper bound, both
                        // inclusive.
                        bHit = true;
                    }
                    break;
                #endregion
                #region case PDALibPreFilter.PreFilterType.Comment1:...
                // 文字列フィルタ
                case PDALibPreFilter.PreFilterType.Comment1:
                case PDALibPreFilter.PreFilterType.Comment2:
                case PDALibPreFilter.PreFilterType.Comment3:
                case PDALibPreFilter.PreFilterType.Comment4:
                case PDALibPreFilter.PreFilterType.Comment5:
                case PDALibPreFilter.PreFilterType.Comment6:
                    szBuffer = string.Empty;
                    // The comment slot is the filter type's numeric value minus 19, so the enum
                    // values of the comment filters decide which slot each one reads; this text
                    // test is case-sensitive.
                    lCommentNum = (int)PreFilter.PreFilterIndex - 19;

                    GetSpecComment( lIndex , lCommentNum , ref szBuffer , ( Int16 )UVLibraryStruct.UVLIB_SPCCOMMENTLEN );

                    bHit = LibCompareString( szBuffer , PreFilter.StringParameter , true );

                    break;
                #endregion
                #region case PDALibPreFilter.PreFilterType.Comment7: case PDALibPreFilter.PreFilterType.Comment8:
                // 数値フィルタ
                case PDALibPreFilter.PreFilterType.Comment7:
                case PDALibPreFilter.PreFilterType.Comment8:
                    szBuffer = string.Empty;
                    lCommentNum = (int)PreFilter.PreFilterIndex - 19;

                    GetSpecComment( lIndex , lCommentNum , ref szBuffer , ( Int16 )UVLibraryStruct.UVLIB_SPCCOMMENTLEN );

                    double dNumeric1 = 0;
                    double dNumeric2 = 0;

                    // The comment is given a '.' decimal point and parsed with en-US rules. Text
                    // that does not parse leaves dSpecComment at 0, and it is then compared as 0.
                    szBuffer = Tool.Tool_ReplaceDecimalPoint2Period( szBuffer );

                    CultureInfo provider2 = new CultureInfo( "en-US" );

                    double dSpecComment;
                    double.TryParse( szBuffer , NumberStyles.Number , provider2 , out dSpecComment );

                    // The filter text yields a bitmask: 1 when a lower bound was given, 2 for an
                    // upper bound, 0 when the text is empty, which rejects the spectrum. For 1.5 -
                    // 3 both bits are set, so a comment of 2.0 matches and 3.5 fails the upper
                    // test; - 3 sets only the upper bound.
                    int flag = GetHiphenSepratedDoubleValue( PreFilter.StringParameter , pSpecUnkEx , ref dNumeric1 , ref dNumeric2 );

                    bHit = true;

                    if ( flag == 0 )
                    {
                        bHit = false;
                    }

                    if ( ( flag & 0x01 ) == 0x01 )  // 検索範囲の下限を指定した
                    {
                        if ( dSpecComment < dNumeric1 )    // 上記範囲にスペクトルコメント数値が含まれていない時
                        {
                            bHit = false;
                        }
                    }
                    if ( ( flag & 0x02 ) == 0x02 )  // 検索範囲の上限を指定した
                    {
                        if ( dNumeric2 < dSpecComment )    // 上記範囲にスペクトルコメント数値が含まれていない時
                        {
                            bHit = false;
                        }
                    }
                    break;
                #endregion
                #region case PDALibPreFilter.PreFilterType.WindowBand:
                // 滞留時間ウィンドウ
                case PDALibPreFilter.PreFilterType.WindowBand:
                    int rt2 = 0;

                    // IntParameter1 of 0 means DoubleParameter1 is a percentage of the unknown's
                    // RT. Any other value means a number of minutes, scaled by 60 × 1000 to lRT's
                    // units. Both windows are inclusive and centred on the unknown's RT.
                    if ( PreFilter.IntParameter1 == 0 ) //IsMinuteの指定値
                    {
                        // ％指定
                        double drt1 = ( pSpecData.lRT * PreFilter.DoubleParameter1 / 100.0 );

                        // With lRT 120000 and 10 %, drt1 is 12000 and stored RTs from 108000 to
                        // 132000 match; 0.5 minutes gives a half-width of 30000 and a window of
                        // 90000 to 150000.
                        int rt1 = pSpecData.lRT - (int)drt1;
                        rt2 = pSpecData.lRT + (int)drt1;

                        if ( rt1 <= pSpecInfo.Description.rt_time && rt2 >= pSpecInfo.Description.rt_time )
                        {
                            bHit = true;
                        }
                    }
                    else
                    {
                        // 分指定
                        int rt1 = pSpecData.lRT - (int)( PreFilter.DoubleParameter1 * 60 * 1000 );
                        rt2 = pSpecData.lRT + (int)( PreFilter.DoubleParameter1 * 60 * 1000 );

                        if ( rt1 <= pSpecInfo.Description.rt_time && rt2 >= pSpecInfo.Description.rt_time )
                        {
                            bHit = true;
                        }
                    }

                    break;
                #endregion
                default:
                    // Every other filter type is converted to an index search parameter and tested
                    // by the same code IndexSearch uses.
                    bHit = IndexSearchOneSpectrum( lIndex , PreFilter.ConvertToIndexSearchParam() , pSpecInfo );
                    break;
            }

            return bHit;
        }

        int GetHiphenSepratedDoubleValue( string strData , UVSpecDataEx pSpecDataEx , ref double pdNumeric1 , ref double pdNumeric2 )
        {
            // 前後の空白を削除
            strData.Trim();

            // 入力文字列の長さを知る
            Int32 nStrLength = strData.Length;

            // Returns a bitmask of the bounds found and fills the ref values with ParseMacroString
            // results. " - " yields both bounds (3), " -" only a lower bound (1) and "- " only an
            // upper bound (2). Without a separator the whole text becomes both bounds (3). Empty
            // text returns 0 and leaves both values untouched.
            if ( nStrLength == 0 ) return 0;

            Int32 nHypenPos = -1;
            Int32 ret;

            // The spaced form is tried first, so that 1 - 3 is not read as the one-sided " -"
            // form.
            if ( -1 == ( nHypenPos = strData.IndexOf( " - " ) ) )
            {
                if ( -1 != ( nHypenPos = strData.IndexOf( " -" ) ) )
                {
                    ret = 0x01;
                }
                else if ( -1 != ( nHypenPos = strData.IndexOf( "- " ) ) )
                {
                    ret = 0x02;
                }
                else
                {
                    ret = 0x00;
                }
            }
            else
            {
                ret = 0x03;
            }

            if ( ( ret & 0x01 ) == 0x01 )
            {
                string szSubString = strData.Substring( 0 , nHypenPos );
                pdNumeric1 = ParseMacroString( szSubString , pSpecDataEx );
            }

            if ( ( ret & 0x02 ) == 0x02 )
            {
                // ret equals the separator length in both cases that reach here, 3 for " - " and 2
                // for "- ", so adding it moves past the separator. In 1.5 - 3 the separator starts
                // at 3 and the upper text starts at 6, giving 3.
                nHypenPos += ret;       // パリティ規則　ret(0x03)==3（文字数）の時、nHypenPos.=4(0 baseなので残り4文字)
                string szSubString = strData.Substring( nHypenPos , nStrLength - nHypenPos );
                pdNumeric2 = ParseMacroString( szSubString , pSpecDataEx );
            }

            // A single value such as 2.5 becomes both bounds and is reported as a full range.
            if ( ret == 0 )
            {
                double NumTmp = ParseMacroString( strData , pSpecDataEx );

                pdNumeric1 = pdNumeric2 = NumTmp;

                ret = 0x03;
            }

            // pdNumeric1,pdNumeric2の正当性チェック
            if ( 0x03 == ret &&
                  pdNumeric1 > pdNumeric2 )
            {
                // Reversed bounds are swapped, so 3 - 1.5 behaves like 1.5 - 3; one-sided results
                // are never swapped.
                double dbTemp = pdNumeric1;
                pdNumeric1 = pdNumeric2;
                pdNumeric2 = dbTemp;
            }

            return ret;
        }

        double ParseMacroString( string strData , UVSpecDataEx pSpecDataEx )
        {
            // Evaluates numbers, the token RRT (the unknown's RRT, any case) and the operators +
            // and * strictly left to right, without precedence. Unknown tokens are ignored, and a
            // number with no pending operator replaces the running value. With RRT 2, RRT*1.1+0.2
            // goes 2, 2.2, 2.4, and 1+2*3 gives 9, not 7.
            double dRet = 0;
            // Padding the operators with spaces lets one split on spaces separate them from
            // operands; the empty tokens that doubled spaces leave behind fail to parse and are
            // skipped.
            var astrValue = strData.Replace( "+" , " + " ).Replace( "*" , " * " ).Split( new[] { ' ' } );
            bool bPlus = false , bMultiply = false;

            foreach ( var str in astrValue )
            {
                if ( string.Equals( str , "+" ) )
                {
                    bPlus = true;
                }
                else if ( string.Equals( str , "*" ) )
                {
                    bMultiply = true;
                }
                else
                {
                    // TryParseCustom reads only the leading numeric part, so 1.2abc counts as 1.2;
                    // RRT is checked only when that part is empty or invalid.
                    if ( !TryParseCustom( Tool.Tool_ReplaceDecimalPoint2Period( str ) , out double dValue ) )
                    {
                        if ( string.Equals( str , "RRT" , StringComparison.OrdinalIgnoreCase ) )
                        {
                            dValue = pSpecDataEx.RRT;
                        }
                        else
                        {
                            continue;
                        }
                    }

                    if ( bPlus )
                    {
                        dRet += dValue;
                        bPlus = false;
                    }
                    else if ( bMultiply )
                    {
                        dRet *= dValue;
                        bMultiply = false;
                    }
                    else
                    {
                        dRet = dValue;
                    }
                }
            }

            return dRet;
        }

        public static bool TryParseCustom( string str , out double dt )
        {
            // Keeps the leading run of digits, '.' and '-' and parses it with en-US rules. 12.5mm
            // gives 12.5 and true; mm gives an empty run, false and 0.
            bool bRet = true;
            string strFmt = string.Empty;

            foreach ( var c in str )
            {
                if ( !( '0' <= c && c <= '9' || c == '.' || c == '-' ) )
                {
                    break;
                }
                strFmt += c.ToString();
            }

            CultureInfo provider = new CultureInfo( "en-US" );
            if ( !double.TryParse( strFmt , NumberStyles.Number , provider , out dt ) )
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// スペクトルのライブラリ照合を行う
        /// </summary>
        /// <param name="uvSpectrumData"> 対象となる入力スペクトル </param>
        /// <param name="uvLibraryHits"> 検索結果を格納するためのUVLibraryHit </param>
        /// <param name="pdaLibSearchParam"> ライブラリ検索条件 </param>
        /// <param name="pdaSpectrumParam"> 類似性計算に使用するタイプ </param>
        /// <param name="hitList"> ヒットした検索結果 </param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult LibrarySearch( UVSpectrumData uvSpectrumData , out UVLibraryHitList uvLibraryHits , PDALibSearchParam pdaLibSearchParam , PDASpectrumParam pdaSpectrumParam , UVLibraryHitList hitList = null )
        {
            // Scores stored spectra against uvSpectrumData. With hitList only the listed serial
            // IDs are scored, such as PreFilter's result; otherwise every spectrum is. The scored
            // hits come back sorted by similarity, highest first, and tagged with this library's
            // file name.
            IoModuleResult resISCA = IoModuleResult.S_OK;

            // 検索結果を格納するためのUVLibraryHit
            uvLibraryHits = new UVLibraryHitList();

            int i = 0;
            int nMax = 0;
            // 検索するhit数
            if ( hitList != null )
            {
                nMax = hitList.Hit.Count;
            }
            else
            {
                // 全numberのhit
                nMax = _file_UVInfo.max_rows;
            }

            int iSpectrumNumber;

            double dparam;
            IoModuleResult ret = IoModuleResult.S_OK;

            // Each pass reads one stored record with GetUVSpectrumData, which replaces the cached
            // _spectrum_ fields. Once any call fails, ret keeps that failure, later spectra are
            // skipped and only hits scored before it are returned.
            for ( i = 0 ; i < nMax; i++ )
            {
                if ( hitList != null )
                {
                    iSpectrumNumber = hitList.Hit[i].SerialId;
                }
                else
                {
                    iSpectrumNumber = 1 + i;
                }

                // Matching Factor計算
                if ( Tool.Succeeded( ret ) )
                {
                    UVSpectrumData pSpecMstData = null;

                    ret = GetUVSpectrumData( iSpectrumNumber - 1 , out pSpecMstData );

                    if ( Tool.Succeeded( ret ) )
                    {
                        short sCalcMatchfactor = 0;
                        if ( pdaSpectrumParam != null )
                        {
                            sCalcMatchfactor = pdaSpectrumParam.CalcMatchfactor;
                        }

                        // The search wavelength limits are scaled by 100 to the stored wavelength
                        // units. The match-factor type comes from pdaSpectrumParam and is 0 when
                        // none is given.
                        ret = CalcUVSim.CalcUVSimilarity(
                             pSpecMstData ,
                             uvSpectrumData ,
                             null ,
                             100 * pdaLibSearchParam.start_wave ,
                             100 * pdaLibSearchParam.end_wave ,
                             sCalcMatchfactor ,
                             out dparam
                             );

                        if ( Tool.Succeeded( ret ) )
                        {
                            UVLibraryHit ulh = new UVLibraryHit();

                            if ( hitList != null )
                            {
                                // With a hitList the caller's hit object is reused, so its Si,
                                // TrsHld and Similarity change in the caller's list as well.
                                ulh = hitList.Hit[i];
                            }
                            else
                            {
                                ulh.SerialId = 1 + i;
                            }

                            ulh.Si = 0;
                            ulh.TrsHld = 0;
                            ulh.Similarity = dparam;

                            uvLibraryHits.Hit.Add( ulh );
                        }
                    }
                }
            }

            // Sorting is skipped for zero or one hit, and FillFileName is skipped if sorting
            // fails.
            if ( uvLibraryHits.Hit.Count > 1 )
            {
                resISCA = SortSimilaritySearchResult( ref uvLibraryHits );
            }

            if ( Tool.Succeeded( resISCA ) )
            {
                FillFileName( ref uvLibraryHits );
            }

            return resISCA;
        }

        IoModuleResult SortSimilaritySearchResult( ref UVLibraryHitList uvLibraryHits )
        {
            IoModuleResult retStatus = IoModuleResult.S_OK;

            if ( uvLibraryHits == null )
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // OrderByDescending sorts stably, so hits with equal similarity keep their input
            // order.
            uvLibraryHits.Hit = uvLibraryHits.Hit.OrderByDescending( x => x.Similarity ).ToList();

            return retStatus;
        }

        void FillFileName( ref UVLibraryHitList uvLibraryHits )
        {
            if ( _file_stream == null )
            {
                return;
            }

            // Every hit gets the open stream's Name; with no stream open the names are left
            // unchanged.
            foreach ( var l in uvLibraryHits.Hit )
            {
                l.FileName = _file_stream.Name;
            }
        }

        #endregion

        #region for CompoundDBRegister in RA

        /// <summary>
        /// スペクトルを指定ファイルに出力する（JCAMP形式）
        /// </summary>
        /// <param name="filename"> 出力ファイル名 </param>
        /// <param name="index"> 出力スペクトルのインデックス </param>
        /// <param name="JCAMPMinute"> ファイルコメントに入れる分 </param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult Export( string filename , int index , string JCAMPMinute )
        {
            // Builds a JCAMP text for one spectrum and writes it as UTF-8. It gathers the reduced
            // description, the wavelength and intensity data, the process IDs and the component
            // names joined with '/', passes them to ConvJCAMP.Export and writes the result to
            // filename. Each step returns its own failure code at once.
            IoModuleResult nRet = IoModuleResult.S_OK;

            // Description情報を取得する
            UVSpecDescription pDescription;
            nRet = GetSpecDescription( index , out pDescription );
            if ( Tool.Succeeded( nRet ) == false )
            {
                return nRet;
            }

            // MS→JCAMPへ置換する
            UVSpecDescription pDescriptionJCAMP;
            nRet = ConvertJCAMPUVSpecDescription( pDescription , out pDescriptionJCAMP );
            if ( Tool.Succeeded( nRet ) == false )
            {
                return nRet;
            }

            // SpecU(スペクトルデータ)を取得する
            UVSpectrumData pSpecData;
            nRet = GetUVSpectrumData( index , out pSpecData );
            if ( Tool.Succeeded( nRet ) == false )
            {
                return nRet;
            }

            // SpecProcessを取得する
            PDAProcessList processList;
            nRet = GetWholeSpecProcess( index , out processList );
            if ( Tool.Succeeded( nRet ) == false )
            {
                return nRet;
            }

            // Only the process IDs are passed on.
            List<ushort> aProcList = processList.ProcessList.Select( x => x.ProcId ).ToList();

            //==========================================================================================================
            string szComponentName = "";
            string szSecondCompName = "";
            long nCompoundNum = GetSpecCompNameCount( index );

            if ( ( nCompoundNum ) > 0 )
            {
                szComponentName += szSecondCompName;

                for ( int i = 0 ; i < nCompoundNum ; i++ )
                {
                    // Names are read with a 64-character limit and joined in slot order, so names
                    // A and B become A/B.
                    GetSpecCompName( index , i , ref szSecondCompName , 64 );

                    if ( szSecondCompName != "" )
                    {
                        if ( i == 0 )
                        {
                            szComponentName = szSecondCompName;
                        }
                        else
                        {
                            szComponentName += ( "/" + szSecondCompName );
                        }
                    }
                }
            }
            //==========================================================================================================

            // JCAMPファイルの生成
            string outputString;

            // フォーマットをJCAMPに乗せ換えて書き出し
            nRet = ConvJCAMP.Export(aProcList , pDescriptionJCAMP , ( Int32 )pSpecData.dwTotalPoints , pSpecData.plWavelength ,
                                    pSpecData.pdSpecInt , out outputString , out long dPointsVsMinute , szComponentName , JCAMPMinute );

            if ( Tool.Succeeded( nRet ) == false )
            {
                return nRet;
            }

            // FileMode.Create replaces any existing file, and the file is opened only after
            // ConvJCAMP.Export succeeded.
            using ( FileStream writer = new FileStream( filename , FileMode.Create ) )
            {
                byte[] bOutput = Encoding.UTF8.GetBytes( outputString );
                writer.Write( bOutput , 0 , bOutput.Length );
            }

            return IoModuleResult.S_OK;
        }

        IoModuleResult ConvertJCAMPUVSpecDescription( UVSpecDescription description , out UVSpecDescription descriptionJCAMP )
        {
            IoModuleResult nRet = IoModuleResult.S_OK;
            descriptionJCAMP = new UVSpecDescription();

            if ( null == description )
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // Only these fields are copied; every other field of the new description keeps its
            // default, and that reduced description is what ConvJCAMP.Export receives.
            descriptionJCAMP.RtTime = description.RtTime;
            descriptionJCAMP.StartWv = description.StartWv;
            descriptionJCAMP.EndWv = description.EndWv;
            descriptionJCAMP.Unit = description.Unit;
            descriptionJCAMP.OpName = description.OpName;
            descriptionJCAMP.HighRegDateTime = description.HighRegDateTime;
            descriptionJCAMP.HighAnalysisDateTime = description.HighAnalysisDateTime;
            descriptionJCAMP.LowRegDateTime = description.LowRegDateTime;
            descriptionJCAMP.LowAnalysisDateTime = description.LowAnalysisDateTime;

            return nRet;
        }

        /// <summary>
        /// UV-Librによる変換が行われたかを取得する
        /// </summary>
        /// <returns> 成功不成功 </returns>
        public bool IsConverted()
        {
            return _file_Converted;
        }

        /// <summary>
        /// スペクトルを1件登録する
        /// </summary>
        /// <param name="pDescription"> スペクトル付帯情報 </param>
        /// <param name="pLambdaInfo"> 展開したラムダ情報 </param>
        /// <param name="pUVSpecData"> OD値,波長数のデータ </param>
        /// <param name="pProcList"> スペクトル情報 </param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult AddSpectrum( UVSpecDescription pDescription , PDALamdaInfo pLambdaInfo , UVSpectrumData pUVSpecData , PDAProcessList pProcList )
        {
            // Works in two phases. AppendSpectrum writes the record where the index block started
            // and rewrites the header. The file is then reopened read-write, and the index block
            // with the new entry is written at the header's new dwUVIndexAddr, followed by the
            // header again. No comment text is passed, so no comment slot is filled.
            IoModuleResult ret = AppendSpectrum( pProcList ,
                                                 pDescription ,
                                                 pLambdaInfo ,
                                                 ( Int32 )pUVSpecData.dwTotalPoints ,
                                                 pUVSpecData.plWavelength ,
                                                 pUVSpecData.pdSpecInt ,
                                                 null
                                                );

            if ( ret != IoModuleResult.S_OK )
            {
                return ret;
            }

            // ファイルを開きなおす
            string fileName = _file_filename;
            // The name is kept in a local because Close clears _file_filename before the file is
            // reopened.
            Close();

            try
            {
                _file_stream = File.Open( fileName , FileMode.Open , FileAccess.ReadWrite );

                if ( _file_stream != null )
                {
                    _file_filename = fileName;

                    // seek LLB Index and read LLB Index
                    _file_stream.Seek( _file_Header.dwUVIndexAddr , SeekOrigin.Begin );

                    // write data structure info
                    WriteStruct( _file_stream , _file_CommonInfo );
                    // The index block has to be written again because the new record now occupies
                    // the bytes where the previous index block lay.
                    WriteStruct( _file_stream , _file_UVInfo );

                    // write index structure
                    for ( Int32 i = 0 ; i < _file_UVInfo.max_rows ; i++ )
                    {
                        WriteStruct( _file_stream , _file_aryUVIndex[i] );
                    }

                    // write component name
                    for ( Int32 i = 0 ; _file_UVInfo.max_comp > i ; i++ )
                    {
                        byte[] strDst = new byte[UVLibraryStruct.UVLIB_SPCCOMPONENTNAMELEN];

                        // 変換
                        strDst = Tool.StringToBytes( _file_SpectrumComponentName[i] , UVLibraryStruct.UVLIB_SPCCOMPONENTNAMELEN );
                        _file_stream.Write( strDst , 0 , strDst.Length );
                    }

                    // write comment
                    for ( Int32 i = 0 ; _file_UVInfo.max_comments > i ; i++ )
                    {
                        byte[] strDst = new byte[UVLibraryStruct.UVLIB_SPCCOMMENTLEN];

                        // 変換
                        strDst = Tool.StringToBytes( _file_SpectrumComment[i] , UVLibraryStruct.UVLIB_SPCCOMMENTLEN );
                        _file_stream.Write( strDst , 0 , strDst.Length );
                    }

                    // write process list
                    for ( Int32 i = 0 ; _file_UVInfo.max_process > i ; i++ )
                    {
                        WriteStruct( _file_stream , _file_ProcessID[i] );
                    }

                    // write file comment
                    byte[] bFileComment = Tool.StringToBytes( _file_FileComment );
                    Int32 iDataLength = bFileComment.Length;

                    WriteStruct( _file_stream , iDataLength );

                    _file_stream.Write( bFileComment , 0 , iDataLength );

                    // update UVIndex headder
                    _file_stream.Seek( 0 , SeekOrigin.Begin );

                    // The header is written last at offset 0 so its spectrum count matches the
                    // index block just written.
                    _file_Header.s_UVFileProperty.max_rows = _file_UVInfo.max_rows;

                    WriteStruct( _file_stream , _file_Header );
                }
            }
            catch ( Exception ex )
            {
                IoModuleLogger.Error( ex , "Failed to Add Spectrum at UVLibrary file. filename=" + fileName );
                Close();
                return IoModuleResult.E_FAIL;
            }

            _modifiedFlag = true;

            return IoModuleResult.S_OK;
        }

        // AppendSpectrum: 1件追加 //
        IoModuleResult AppendSpectrum( PDAProcessList pProcList ,
                                       UVSpecDescription pDescription , PDALamdaInfo pLambdaInfo ,
                                       Int32 lPoints , List<int> plWavelength , List<double> pdIntensity , string szText )
        {
            if ( pDescription.Equals( null ) )
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // The point count must match both lists; lPoints 3 with three wavelengths but two
            // intensities returns E_INVALIDARG before anything changes.
            if ( lPoints != plWavelength.Count ||
                 lPoints != pdIntensity.Count )
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // Needs a file name from Load or Save, otherwise COMMON_E_NOTOPENLIBFILE is returned.
            if ( _file_filename == string.Empty )
            {
                return IoModuleResult.COMMON_E_NOTOPENLIBFILE;
            }

            // The new entry's record goes where the index block currently starts, and its
            // registration time is now; lambda data is copied only when given.
            UVLibraryStruct.S_LSS_LLB_INDEX index = new UVLibraryStruct.S_LSS_LLB_INDEX();
            index.InitProc();

            long lHighTime = 0;
            GetSystemTimeAsFileTime( out lHighTime );

            // setup index file
            index.dwSpcAddress = _file_Header.dwUVIndexAddr;
            index.spcinfo.Description.ConvertFrom( pDescription );
            index.spcinfo.Description.dwHighRegDateTime = (uint)( lHighTime >> 32 );
            index.spcinfo.Description.dwLowRegDateTime = (uint)lHighTime;

            if ( pLambdaInfo != null )
            {
                index.spcinfo.lambda.ConvertFrom( pLambdaInfo );
            }

            // Add To Array
            _file_aryUVIndex.Add( index );
            // The entry and max_rows are updated before the comment and process slots are set,
            // because SetSpecComment and SetSpecProcess require max_rows to equal the list count.
            _file_UVInfo.max_rows++;

            // Add comment
            SetSpecComment( _file_aryUVIndex.Count - 1 , 0 , szText );

            //-----------------

            // Add Process
            Int32 iProcNum = Math.Min( 16 , pProcList.ProcessList.Count );

            // At most 16 process IDs get index slots, the number SetSpecProcess accepts, while the
            // record written below stores the whole list.
            for ( Int32 i = 0 ; i < iProcNum ; i++ )
            {
                SetSpecProcess( _file_aryUVIndex.Count - 1 , i , ( short )pProcList.ProcessList[i].ProcId );
            }

            // Add Message
            _spectrum_Status.dwDataCnts = (uint)lPoints;
            _spectrum_Status.dwStartWv = pDescription.StartWv;
            _spectrum_Status.dwEndWv = pDescription.EndWv;
            _spectrum_Status.lRT = pDescription.RtTime;

            // Max and min start at the opposite extremes so the first point sets both. Intensities
            // {0.2, 1.5, -0.1} give max 1.5 and min -0.1; with no points the extremes stay as set
            // here.
            _spectrum_Status.dMaxIntensity = Double.MinValue;
            _spectrum_Status.dMinIntensity = Double.MaxValue;

            for ( int i = 0 ; i < lPoints ; i++ )
            {
                _spectrum_Status.dMaxIntensity = Math.Max( _spectrum_Status.dMaxIntensity , pdIntensity[i] );
                _spectrum_Status.dMinIntensity = Math.Min( _spectrum_Status.dMinIntensity , pdIntensity[i] );
            }

            _spectrum_LambdaInfo.ConvertFrom( pLambdaInfo );

            // ファイルを開きなおし：書き換え モード //
            string strFileName = _file_filename;
            // The file is reopened read-write by name, which also works when Load had opened it
            // read-only.
            Close();

            try
            {
                _file_stream = File.Open( strFileName , FileMode.Open , FileAccess.ReadWrite );

                if ( _file_stream != null )
                {
                    _file_filename = strFileName;

                    //-----------------

                    // シーク
                    uint lPos = _file_Header.dwUVIndexAddr;
                    // Writes the record in the layout GetUVSpectrumData reads: status, lambda
                    // info, 16-bit process count and entries, 32-bit point count with the
                    // wavelengths, then the same count with the intensities.
                    _file_stream.Seek( lPos , SeekOrigin.Begin );

                    // 永続化
                    WriteStruct( _file_stream , _spectrum_Status );
                    WriteStruct( _file_stream , _spectrum_LambdaInfo );
                    WriteStruct( _file_stream , ( Int16 )pProcList.ProcessList.Count );

                    for ( int i = 0 ; i < ( short )pProcList.ProcessList.Count ; i++ )
                    {
                        UVLibraryStruct.S_UVSPEC_PROCESS process = new UVLibraryStruct.S_UVSPEC_PROCESS();

                        process.proc_id = pProcList.ProcessList[i].ProcId;
                        WriteStruct( _file_stream , process );
                    }

                    WriteStruct( _file_stream , lPoints );
                    for ( int i = 0 ; i < plWavelength.Count ; i++ )
                    {
                        WriteStruct( _file_stream , plWavelength[i] );
                    }

                    WriteStruct( _file_stream , lPoints );
                    for ( int i = 0 ; i < pdIntensity.Count ; i++ )
                    {
                        WriteStruct( _file_stream , pdIntensity[i] );
                    }

                    // The index block now starts right after the new record, so a record written
                    // from 4096 to 5200 moves dwUVIndexAddr to 5200. The index block itself is not
                    // written here; AddSpectrum and Import write it afterwards.
                    _file_Header.dwUVIndexAddr = (uint)_file_stream.Position;

                    _file_stream.Seek( 0 , SeekOrigin.Begin );

                    _file_Header.s_UVFileProperty.max_rows = _file_UVInfo.max_rows;

                    // The header is rewritten at offset 0 with the new index address and spectrum
                    // count.
                    WriteStruct( _file_stream , _file_Header );
                }
            }
            catch ( Exception ex )
            {
                IoModuleLogger.Error( ex , "Failed to Append Spectrum at UVLibrary file. filename=" + strFileName );
                Close();
                return IoModuleResult.E_FAIL;
            }

            _modifiedFlag = true;

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// スペクトルのコメントを設定する
        /// </summary>
        /// <param name="lIndex"> スペクトルの位置 (0～N-1) </param>
        /// <param name="lCommentIndex"> コメントの格納位置(0～7)</param>
        /// <param name="lpszComment"> スペクトルのコメント </param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult SetSpecComment( int lIndex , int lCommentIndex , string lpszComment )
        {
            // Fills one of a spectrum's eight comment slots. A used slot has its pool text
            // replaced. An empty slot gets the text appended, max_comments is reset to the pool
            // size, and that size is the slot's 1-based number. A null comment or a bad index
            // returns E_INVALIDARG, yet the flag is still set whenever the count check passed.
            int lNum = _file_UVInfo.max_rows;
            int lIndexNum = _file_aryUVIndex.Count;
            IoModuleResult nRet = IoModuleResult.S_OK;

            // index配列長さチェック
            if ( lNum != lIndexNum )
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // 範囲チェック
            if ( lIndex >= 0 &&
                 lIndex < lNum &&
                 lpszComment != null )
            {
                if ( lCommentIndex >= 0 && lCommentIndex < 8 )
                {
                    if ( _file_aryUVIndex[lIndex].comment_index[lCommentIndex] > 0 )
                    {
                        _file_SpectrumComment[_file_aryUVIndex[lIndex].comment_index[lCommentIndex] - 1] = lpszComment;
                    }
                    else
                    {
                        _file_SpectrumComment.Add( lpszComment );
                        _file_UVInfo.max_comments = _file_SpectrumComment.Count;
                        _file_aryUVIndex[lIndex].comment_index[lCommentIndex] = _file_UVInfo.max_comments;
                    }
                }
                else
                {
                    nRet = IoModuleResult.E_INVALIDARG;
                }
            }
            else
            {
                nRet = IoModuleResult.E_INVALIDARG;
            }

            _modifiedFlag = true;

            return nRet;
        }

        /// <summary>
        /// スペクトルの処理番号を設定する
        /// </summary>
        /// <param name="lIndex"> スペクトルの位置 (0～N-1) </param>
        /// <param name="lProcIndex"> 処理番号の配列の位置(0～Max_Proc-1) </param>
        /// <param name="nProcess"> 処理番号 </param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult SetSpecProcess( int lIndex , int lProcIndex , short nProcess )
        {
            // Same scheme for process IDs with sixteen slots. A used slot's pool ID is
            // overwritten; an empty slot appends to the pool and stores its 1-based position, so a
            // pool of 4 IDs makes the new ID number 5.
            int lNum = _file_UVInfo.max_rows;
            int lIndexNum = _file_aryUVIndex.Count;
            IoModuleResult nRet = IoModuleResult.S_OK;

            // index配列長さチェック
            if ( lNum != lIndexNum )
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // 範囲チェック
            if ( lIndex >= 0 && lIndex < lNum )
            {
                if ( lProcIndex >= 0 && lProcIndex < 16 )
                {
                    if ( _file_aryUVIndex[lIndex].proc_index[lProcIndex] > 0 )
                    {
                        _file_ProcessID[_file_aryUVIndex[lIndex].proc_index[lProcIndex] - 1] = nProcess;
                    }
                    else
                    {
                        // 最後に追加する
                        _file_ProcessID.Add( nProcess );
                        _file_UVInfo.max_process = _file_ProcessID.Count;
                        _file_aryUVIndex[lIndex].proc_index[lProcIndex] = _file_UVInfo.max_process;
                    }
                }
                else
                {
                    nRet = IoModuleResult.E_INVALIDARG;
                }
            }
            else
            {
                nRet = IoModuleResult.E_INVALIDARG;
            }

            _modifiedFlag = true;

            return nRet;
        }

        /// <summary>
        /// 作成者情報を設定する
        /// </summary>
        /// <param name="lUserID"> 作成者ID </param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult SetUserID( Int32 lUserID )
        {
            // Used as the modified-by ID on the next Save and as both IDs when New initializes a
            // file.
            _file_lUserID = lUserID;
            _modifiedFlag = true;

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// 作成者情報を設定する
        /// </summary>
        /// <param name="strUserName"> 作成者名 </param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult SetUserName( string strUserName )
        {
            // Written as a 32-byte name by the next Save (modified-by) or by New (both fields).
            _file_strUserName = strUserName;
            _modifiedFlag = true;

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// 作成者情報及び作成日時、更新日時の取得
        /// </summary>
        /// <param name="fileProperty"> 増エント情報 </param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult GetFileProperty( out LSSFileProperty fileProperty )
        {
            // Reads the header's in-memory property block, which reflects the last Load or write,
            // not necessarily the file on disk.
            fileProperty = _file_Header.s_FileProperty.ConvertTo();
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// スペクトルを指定ファイルから取り込む（JCAMP形式）
        /// </summary>
        /// <param name="filePath"> 取り込みファイル名 </param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult Import( string filePath )
        {
            // Reads a whole JCAMP file and lets ConvJCAMP.Import parse it into a description,
            // process IDs, points and a component-name string. The result is appended as a new
            // spectrum with the file name, without directory, as comment 0. The names are then
            // split at '/' into the new spectrum's slots, and the index block and header are
            // rewritten as AddSpectrum does.
            IoModuleResult retStatus = IoModuleResult.S_OK;

            // Read from JCAMP file
            string inputJCAMP = "";

            try
            {
                // StreamReader takes the encoding from a byte-order mark and otherwise reads
                // UTF-8.
                using ( StreamReader reader = new StreamReader( filePath ) )
                {
                    inputJCAMP = reader.ReadToEnd();
                }
            }
            catch ( Exception ex )
            {
                IoModuleLogger.Error( ex , "Failed to import JCAMP file in UVLibrary. filename=" + filePath );
                return IoModuleResult.E_FAIL;
            }


            List<ushort> ProcList = new List<ushort>();

            Int32 lPoints = -1;
            List<int> plWavelength = new List<int>();
            List<double> pdSpecInt = new List<double>();
            UVSpecDescription pDescription;
            string szComponentName;

            retStatus = ConvJCAMP.Import( ref ProcList , out pDescription , out lPoints , out plWavelength , out pdSpecInt , inputJCAMP , out szComponentName );
            if ( retStatus != IoModuleResult.S_OK )
            {
                return retStatus;
            }

            string szText = Path.GetFileName( filePath );

            PDAProcessList processList = new PDAProcessList();

            // A default lambda info is passed, so the new entry's lambda data comes from a fresh
            // PDALamdaInfo.
            PDALamdaInfo pLambdaInfo = new PDALamdaInfo();

            for ( int i = 0 ; i < ProcList.Count ; i++ )
            {
                var p = new PDAProcessData();
                p.ProcId = ProcList[i];

                processList.ProcessList.Add( p );
            }

            retStatus = AppendSpectrum( processList ,
                                        pDescription ,
                                        pLambdaInfo ,
                                          lPoints,
                                        plWavelength ,
                                        pdSpecInt ,
                                        szText
                                      );
            if ( retStatus != IoModuleResult.S_OK )
            {
                return retStatus;
            }

            string fileName = _file_filename;
            Close();

            try
            {
                _file_stream = File.Open( fileName , FileMode.Open , FileAccess.ReadWrite );

                if ( _file_stream != null )
                {
                    _file_filename = fileName;

                    // seek LLB Index and read LLB Index
                    _file_stream.Seek( _file_Header.dwUVIndexAddr , SeekOrigin.Begin );

                    // Set Component name
                    if ( szComponentName != null )
                    {
                        string szCompoundName = szComponentName;

                        Int32 iCnt = 0;

                        szCompoundName.TrimStart();
                        szCompoundName.TrimEnd();

                        // Each '/'-separated part goes to the next component slot of the newest
                        // spectrum, so A/B/C fills slots 0, 1 and 2. SetSpecCompName accepts five
                        // slots and its result is not checked, so parts past the fifth are not
                        // stored.
                        while ( szCompoundName != string.Empty )
                        {
                            string p;
                            Int32 q = szCompoundName.IndexOf( '/' , 0 );

                            if ( 0 <= q )
                            {
                                p = szCompoundName.Substring( 0 , q );
                                szCompoundName = szCompoundName.Substring( q + 1 );
                            }
                            else
                            {
                                p = szCompoundName;
                                szCompoundName = string.Empty;
                            }

                            SetSpecCompName( _file_UVInfo.max_rows - 1 , iCnt++ , p );
                        }
                    }

                    //-----------------

                    // write data structure info
                    WriteStruct( _file_stream , _file_CommonInfo );
                    // The component names were set after AppendSpectrum, so the index block is
                    // written again here in the same order Save uses.
                    WriteStruct( _file_stream , _file_UVInfo );

                    // write index structure
                    for ( Int32 i = 0 ; i < _file_UVInfo.max_rows ; i++ )
                    {
                        WriteStruct( _file_stream , _file_aryUVIndex[i] );
                    }

                    // write component name
                    for ( Int32 i = 0 ; _file_UVInfo.max_comp > i ; i++ )
                    {
                        byte[] strDst = new byte[UVLibraryStruct.UVLIB_SPCCOMPONENTNAMELEN];

                        // 変換
                        strDst = Tool.StringToBytes( _file_SpectrumComponentName[i] , UVLibraryStruct.UVLIB_SPCCOMPONENTNAMELEN );
                        _file_stream.Write( strDst , 0 , strDst.Length );
                    }

                    // write comment
                    for ( Int32 i = 0 ; _file_UVInfo.max_comments > i ; i++ )
                    {
                        byte[] strDst = new byte[UVLibraryStruct.UVLIB_SPCCOMMENTLEN];

                        // 変換
                        strDst = Tool.StringToBytes( _file_SpectrumComment[i] , UVLibraryStruct.UVLIB_SPCCOMMENTLEN );
                        _file_stream.Write( strDst , 0 , strDst.Length );
                    }

                    // write process list
                    for ( Int32 i = 0 ; _file_UVInfo.max_process > i ; i++ )
                    {
                        WriteStruct( _file_stream , _file_ProcessID[i] );
                    }

                    // write file comment
                    byte[] bFileComment = Tool.StringToBytes( _file_FileComment );
                    Int32 iDataLength = bFileComment.Length;

                    WriteStruct( _file_stream , iDataLength );

                    _file_stream.Write( bFileComment , 0 , iDataLength );

                    // update UVIndex headder
                    _file_stream.Seek( 0 , SeekOrigin.Begin );

                    _file_Header.s_UVFileProperty.max_rows = _file_UVInfo.max_rows;

                    WriteStruct( _file_stream , _file_Header );
                }
            }
            catch ( Exception ex )
            {
                IoModuleLogger.Error( ex , "Failed to import JCAMP file in UVLibrary. filename=" + filePath );
                return IoModuleResult.E_FAIL;
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// スペクトルのレコード数を取得する
        /// </summary>
        /// <returns> スペクトルのレコード数 </returns>
        public int GetCount()
        {
            return _file_UVInfo.max_rows;
        }

        /// <summary>
        /// 指定スペクトルを削除する
        /// </summary>
        /// <param name="lIndex"> スペクトルの位置 (0～N-1) </param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult RemoveSpectrum( int lIndex )
        {
            // Removes one record by copying the header and every other record into a temporary
            // file and copying that back over the library. Later record addresses and the index
            // address then move down by the removed size, and Save writes the header and index
            // block at the new address.
            if ( lIndex < 0 || lIndex >= _file_UVInfo.max_rows )
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if ( _file_filename == string.Empty )
            {
                return IoModuleResult.COMMON_E_NOTOPENLIBFILE;
            }

            uint dwSpcAddress = _file_aryUVIndex[lIndex].dwSpcAddress;

            // A record's size is the distance to the next record, or to the index block for the
            // last one. With records at 100, 300 and 450 and the index at 600, removing index 1
            // gives 450 - 300 = 150: the third record moves to 300 and the index to 450.
            uint dwDelSpcAddress = ( ( lIndex == ( _file_UVInfo.max_rows - 1 ) ) ?
                                    _file_Header.dwUVIndexAddr :
                                    _file_aryUVIndex[lIndex + 1].dwSpcAddress ) - dwSpcAddress;

            // Path.GetTempFileName creates an empty file, which is then opened for writing.
            string strTempFileName = Path.GetTempFileName();
            string strFileName = _file_filename;

            Close();

            try
            {
                FileStream stream = File.Open( strTempFileName , FileMode.Open , FileAccess.Write );

                if ( null == stream )
                {
                    return IoModuleResult.E_FAIL;
                }

                _file_stream = File.Open( strFileName , FileMode.Open , FileAccess.Read );

                if ( _file_stream != null )
                {
                    _file_filename = strFileName;

                    // Header部分は削除しなくてよい
                    uint dwSpecOffset = _file_aryUVIndex[0].dwSpcAddress;
                    // Everything before the first record, the header, is copied unchanged; its
                    // index address is corrected by the closing Save.
                    byte[] pServe = new byte[(int)dwSpecOffset];
                    // 読み込んでから分書き込む
                    _file_stream.Read( pServe , 0 , (int)dwSpecOffset );
                    stream.Write( pServe , 0 , ( int )dwSpecOffset );

                    // RemoveIndex以外を順次レコードを書き戻す
                    for ( int i = 0 ; i < _file_UVInfo.max_rows ; i++ )
                    {
                        uint dwReadPosition;
                        // The end of record i is the next record's address or, for the last
                        // record, the index address, as in the size calculation above.
                        if ( i == ( _file_UVInfo.max_rows - 1 ) )
                        {
                            dwReadPosition = _file_Header.dwUVIndexAddr;
                        }
                        else
                        {
                            dwReadPosition = _file_aryUVIndex[i + 1].dwSpcAddress;
                        }

                        // The removed record is skipped by seeking to its end.
                        if ( i == lIndex )
                        {
                            // 読み飛ばす
                            _file_stream.Seek( dwReadPosition , SeekOrigin.Begin );
                        }
                        else
                        {
                            // Every other record is copied unchanged, in its original order.
                            uint dwSize = dwReadPosition - _file_aryUVIndex[i].dwSpcAddress;

                            pServe = new byte[( int )dwSize];
                            _file_stream.Read( pServe , 0 , (int)dwSize );
                            stream.Write( pServe , 0 , ( int )dwSize );
                        }
                    }
                }

                // クローズ.
                stream.Dispose();
                // Both handles are released before the copy replaces the library and the temporary
                // file is deleted.
                Close();

                // ファイルコピー.
                File.Copy( strTempFileName , strFileName , true );

                // テンポラリファイルの削除.
                File.Delete( strTempFileName );
            }
            catch ( Exception ex )
            {
                IoModuleLogger.Error( ex , "Failed to Remove Spectrum at UVLibrary file. filename=" + strFileName );
                Close();
                return IoModuleResult.E_FAIL;
            }

            // 各要素の更新
            // permanent
            _file_Header.dwUVIndexAddr -= dwDelSpcAddress;

            // remove
            for ( int i = lIndex + 1 ; i < _file_aryUVIndex.Count ; i++ )
            {
                // Only entries after the removed one move; earlier records keep their addresses.
                var k = _file_aryUVIndex[i];
                k.dwSpcAddress -= dwDelSpcAddress;
                _file_aryUVIndex[i] = k;
            }

            // The entry is removed after the shift loop, so that loop's indices still refer to the
            // old positions.
            _file_aryUVIndex.RemoveAt( lIndex );

            // Indices have shifted, so no spectrum is cached any more.
            _spectrum_currentIndex = -1;

            // Both counts drop by one and never go below zero.
            _file_UVInfo.max_rows--;
            if ( _file_UVInfo.max_rows < 0 ) _file_UVInfo.max_rows = 0;

            _file_Header.s_UVFileProperty.max_rows--;
            if ( _file_Header.s_UVFileProperty.max_rows < 0 ) _file_Header.s_UVFileProperty.max_rows = 0;

            // キャッシュコヒーレントを復帰する
            return Save( strFileName , false );
        }

        /// <summary>
        /// 指定スペクトルが持つ処理番号へ指定番号入替を行う
        /// </summary>
        /// <param name="lIndex"> スペクトルの位置 (0～N-1) </param>
        /// <param name="pProcList"> 処理番号 </param>
        /// <returns> IoModuleResult </returns>
        public IoModuleResult SetWholeSpecProcess( int lIndex , PDAProcessList pProcList )
        {
            // Replaces the process list stored in one spectrum record. The record is read for its
            // data, the cached process list is rebuilt from pProcList, and the file is rebuilt
            // through a temporary copy with that record rewritten. nGap, the record's change in
            // size, then shifts the index address and later records' addresses before Save writes
            // the header and index block.
            if ( _file_filename == string.Empty )
            {
                return IoModuleResult.COMMON_E_NOTOPENLIBFILE;
            }

            if ( pProcList == null )
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if ( lIndex < 0 || lIndex >= _file_UVInfo.max_rows )
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if ( _file_aryUVIndex.Count != _file_UVInfo.max_rows )
            {
                return IoModuleResult.E_FAIL;
            }

            UVSpectrumData pSpecData;
            // This read fills _spectrum_Status and _spectrum_LambdaInfo, which go back unchanged
            // into the rewritten record.
            IoModuleResult ret = GetUVSpectrumData( lIndex , out pSpecData );

            if ( ret != IoModuleResult.S_OK )
            {
                return ret;
            }

            _spectrum_ProcList = new UVLibraryStruct.S_UVSPEC_PROCESS_LIST();
            _spectrum_ProcList.InitProc();
            _spectrum_ProcList.proc_num = ( short )pProcList.ProcessList.Count;

            for ( int i = 0 ; i < pProcList.ProcessList.Count ; i++ )
            {
                UVLibraryStruct.S_UVSPEC_PROCESS process = new UVLibraryStruct.S_UVSPEC_PROCESS();
                process.proc_id = pProcList.ProcessList[i].ProcId;

                _spectrum_ProcList.process[i] = process;
            }

            // The cache now holds the new process list for this index, so GetWholeSpecProcess
            // returns it without rereading.
            _spectrum_currentIndex = lIndex;

            //--------------------
            string strTempFileName = Path.GetTempFileName();
            string strFileName = _file_filename;

            Int32 nGap = 0;

            Close();

            try
            {
                FileStream stream = File.Open( strTempFileName , FileMode.Open , FileAccess.Write );

                if ( null == stream )
                {
                    return IoModuleResult.E_FAIL;
                }

                _file_stream = File.Open( strFileName , FileMode.Open , FileAccess.Read );

                if ( _file_stream != null )
                {
                    _file_filename = strFileName;

                    // Header部分を読み込む
                    uint dwSpecOffset = _file_aryUVIndex[0].dwSpcAddress;
                    byte[] pServe = new byte[(int)dwSpecOffset];
                    // 読み込んでから分書き込む
                    _file_stream.Read( pServe , 0 , (int)dwSpecOffset );
                    stream.Write( pServe , 0 , ( int )dwSpecOffset );

                    // すべての index部分 を順次レコードを書き戻す
                    for ( int i = 0 ; i < _file_UVInfo.max_rows ; i++ )
                    {
                        uint dwReadPosition;
                        if ( i == ( _file_UVInfo.max_rows - 1 ) )
                        {
                            dwReadPosition = _file_Header.dwUVIndexAddr;
                        }
                        else
                        {
                            dwReadPosition = _file_aryUVIndex[i + 1].dwSpcAddress;
                        }

                        // 送込みインデックスの取得
                        if ( i == lIndex )
                        {
                            // シークする
                            _file_stream.Seek( dwReadPosition , SeekOrigin.Begin );

                            // ファイルポインタを記憶
                            long lWritePoint = stream.Position;

                            // The record is rewritten in the layout AppendSpectrum uses, with the
                            // data read above and the new process list.
                            WriteStruct( stream , _spectrum_Status );
                            WriteStruct( stream , _spectrum_LambdaInfo );
                            WriteStruct( stream , _spectrum_ProcList.proc_num );

                            for ( int j = 0 ; j < _spectrum_ProcList.proc_num && j < _spectrum_ProcList.process.Length ; j++ )
                            {
                                WriteStruct( stream , _spectrum_ProcList.process[j] );
                            }

                            WriteStruct( stream , pSpecData.dwTotalPoints );
                            for ( int j = 0 ; j < pSpecData.dwTotalPoints ; j++ )
                            {
                                WriteStruct( stream , pSpecData.plWavelength[j] );
                            }

                            WriteStruct( stream , pSpecData.dwTotalPoints );
                            for ( int j = 0 ; j < pSpecData.dwTotalPoints ; j++ )
                            {
                                WriteStruct( stream , pSpecData.pdSpecInt[j] );
                            }

                            // ファイルポインタを記憶
                            long lWritePointGap = stream.Position;

                            // 現在の点数をチェック
                            Int32 nPKVPoints = (int)( dwReadPosition - _file_aryUVIndex[i].dwSpcAddress );

                            // nGap is the new size minus the old size, so a 1000-byte record
                            // rewritten as 1012 bytes gives 12. A shorter list gives a negative
                            // gap, and the unsigned addition below then wraps around to a
                            // subtraction.
                            nGap = (int)( lWritePointGap - lWritePoint ) - nPKVPoints;
                        }
                        else
                        {
                            uint dwSize = dwReadPosition - _file_aryUVIndex[i].dwSpcAddress;

                            pServe = new byte[( int )dwSize];
                            _file_stream.Read( pServe , 0 , ( int )dwSize );

                            // Writes
                            stream.Write( pServe , 0 , ( int )dwSize );
                        }
                    }
                }

                // クローズ.
                stream.Dispose();
                Close();

                // ファイルコピー.
                File.Copy( strTempFileName , strFileName , true );

                // テンポラリファイルの削除.
                File.Delete( strTempFileName );
            }
            catch ( Exception ex )
            {
                IoModuleLogger.Error( ex , "Failed to Set Whole Spectrum Process List at UVLibrary file. filename=" + strFileName );
                Close();
                return IoModuleResult.E_FAIL;
            }

            // 各要素の更新
            // permanent
            _file_Header.dwUVIndexAddr += (uint)nGap;

            // Only records after the rewritten one move by nGap.
            for ( int i = lIndex + 1 ; i < _file_aryUVIndex.Count ; i++ )
            {
                var k = _file_aryUVIndex[i];
                k.dwSpcAddress += (uint)nGap;
                _file_aryUVIndex[i] = k;
            }

            _modifiedFlag = true;

            return Save( strFileName , false );
        }

        #endregion

        #region for MassCentral
        //<summary>
        //指定index情報を取得する
        //</summary>
        //<param name="index">インデックス番号</param>
        //<param name="lambdaInfo">結果格納用構造体の指定</param>
        //<returns></returns>
        internal IoModuleResult GetSpecLambdaInfo( int index , out UVLibraryStruct.S_UVSPEC_LAMBDA_INFO lambdaInfo )
        {
            // Copies the lambda data from the in-memory entry. An out-of-range index leaves the
            // default value, and the result is always 0 cast to IoModuleResult.
            int ret = 0;
            lambdaInfo = new UVLibraryStruct.S_UVSPEC_LAMBDA_INFO();

            int lNum = _file_UVInfo.max_rows;
            int lIndexNum = _file_aryUVIndex.Count;
            if ( ( 0 <= index ) && ( lNum > index ) )
            {
                lambdaInfo = _file_aryUVIndex[index].spcinfo.lambda;
            }

            return (IoModuleResult)ret;
        }
        //<summary>
        //指定index情報を設定する
        //</summary>
        //<param name="index">インデックス番号</param>
        //<param name="lambdaInfo">結果格納用構造体の指定</param>
        //<returns></returns>
        internal IoModuleResult SetSpecLambdaInfo( int index , UVLibraryStruct.S_UVSPEC_LAMBDA_INFO lambdaInfo )
        {
            int ret = 0;
            int lNum = _file_UVInfo.max_rows;
            int lIndexNum = _file_aryUVIndex.Count;

            if ( ( 0 <= index ) && ( lNum > index ) )
            {
                // The entry is read, its lambda data replaced and the entry stored back. Nothing
                // reaches the file until a Save, and the flag is set even for an out-of-range
                // index.
                UVLibraryStruct.S_LSS_LLB_INDEX index_tmp = _file_aryUVIndex[index];
                index_tmp.spcinfo.lambda = lambdaInfo;

                _file_aryUVIndex[index] = index_tmp;
            }

            _modifiedFlag = true;

            return (IoModuleResult)ret;
        }
        internal IoModuleResult GetSpecInfo( int index , out UVLibraryStruct.S_UVLIB_SPCINFO spcInfo )
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            spcInfo = new UVLibraryStruct.S_UVLIB_SPCINFO();

            UVSpecDescription description;
            // Combines description and lambda data from the in-memory entry; E_FAIL from
            // GetSpecDescription (no file open or index too large) is passed on.
            ret = GetSpecDescription( index , out description );

            if ( Tool.Succeeded( ret ) == false )
            {
                return ret;
            }

            spcInfo.Description.ConvertFrom( description );

            ret = GetSpecLambdaInfo( index , out spcInfo.lambda );

            return ret;
        }
        #endregion

        #region for private method

        static void EnsureAvailable( Stream stream , long count , long itemSize )
        {
            // Throws when count items of itemSize bytes cannot fit in the remaining bytes. The
            // division rounds down, so with 1000 bytes left and 64-byte items 15 fit and a count
            // of 16 throws. A count of zero or less always passes.
            if ( count > 0 && count > ( stream.Length - stream.Position ) / itemSize )
            {
                throw new InvalidDataException( "Record count exceeds the file size." );
            }
        }

        T ReadStruct<T>( Stream stream )
        {
            // Reads the marshalled size of T, copies the bytes into unmanaged memory and marshals
            // them into a T, so T's layout has to match the file's field order and packing.
            int size = Marshal.SizeOf( typeof( T ) );
            byte[] bytes = new byte[size];

            stream.Read( bytes , 0 , size );

            IntPtr ptr = Marshal.AllocHGlobal( size );
            Marshal.Copy( bytes , 0 , ptr , size );

            T strRet =  Marshal.PtrToStructure<T>( ptr );

            Marshal.FreeHGlobal( ptr );

            return strRet;
        }

        void WriteStruct( Stream stream , object dat )
        {
            // Inverse of ReadStruct. dat is marshalled into unmanaged memory, with value types
            // boxed by the object parameter, and the marshalled size in bytes is written. Ints,
            // shorts, doubles and structs thus all go to the file in their binary form.
            int size = Marshal.SizeOf( dat );
            byte[] bytes = new byte[size];
            IntPtr ptr = Marshal.AllocHGlobal( size );

            // Passing false means no old content in the freshly allocated buffer is freed first.
            Marshal.StructureToPtr( dat , ptr , false );
            Marshal.Copy( ptr , bytes , 0 , size );

            stream.Write( bytes , 0 , size );

            Marshal.FreeHGlobal( ptr );
        }

        #endregion

        #region IDisposable Support
        /// <summary>
        /// Keeps Dispose from running its cleanup twice.
        /// </summary>
        private bool disposedValue = false;

        protected virtual void Dispose( bool disposing )
        {
            if ( !disposedValue )
            {
                if ( disposing )
                {
                    // The open file is closed only on the Dispose(true) path.
                    Close();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose( true );
        }
        #endregion

    }
}
