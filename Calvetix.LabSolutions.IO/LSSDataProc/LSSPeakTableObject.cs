/*
 * Reads an LSS peak table and a PDA peak table from COM IStream data into managed LSSPeakTable and
 * PDAPeakTable objects, and hands out copies of them. Each load first rewinds the stream and
 * checks a 4-byte ASCII version header through ReadPeakTableFileFormatVersion. It then reads a
 * fixed-size table structure followed by per-peak records, and copies every field into the managed
 * row types. The two cached tables are the shared state: a load creates its table before reading,
 * so it runs at most once per table unless the read throws and the table is reset to null.
 * GetWholePeakTable and GetWholePDAPeakTable return E_FAIL until the matching load has run.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using static Calvetix.LabSolutions.IO.Generic.Param.LSSPeakTableStruct;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// Holds one LSS table and one PDA table for the owning LSSDataProcObject. Neither load touches
    /// the other table, so they can be loaded in either order.
    /// </summary>
    internal class LSSPeakTableObject
    {
        /// <summary>
        /// Compared case-insensitively against the 4 header bytes of the LSS stream.
        /// LoadPDAPeakTable checks its own constant instead.
        /// </summary>
        private const string DEF_PEAKTABLE_FILEFORMAT_VERSION_1 = "VER1";
        /// <summary>
        /// Used only by LoadPDAPeakTable; its text is the same as
        /// DEF_PEAKTABLE_FILEFORMAT_VERSION_1.
        /// </summary>
        private const string DEF_PDA_PEAKTABLE_FILEFORMAT_VERSION_1     = "VER1";

        /// <summary>
        /// Null until LoadPeakTable runs, and null again after a load that threw. IsLoading and
        /// both GetWholePeakTable overloads decide on this null check.
        /// </summary>
        private LSSPeakTable        _lssPeakTable = null;
        /// <summary>
        /// Null until LoadPDAPeakTable runs, and null again after a PDA load that threw.
        /// IsLoadingPDA and GetWholePDAPeakTable decide on it.
        /// </summary>
        private PDAPeakTable        _pdaPeakTable = null;

        /// <summary>
        /// Owner handed in by the constructor.
        /// </summary>
        private LSSDataProcObject   _lssDataProcObj = null;

        /// <summary>
        /// Length of the version header in bytes. A stream shorter than this fails the version
        /// read, and IStream.Read must return exactly this many bytes for the header to be
        /// accepted.
        /// </summary>
        const int DEF_FILEFORMATVERSION_BYTESIZE = 4;    // 4 Byte Size


        public bool IsModified
        {
            get
            {
                // Always reports false; no member here sets any modified state.
                return false;
            }
        }

        /// <summary>
        /// True once LoadPeakTable has created the table, even when the stream was null, empty or
        /// of an unknown version; a load that throws clears it.
        /// </summary>
        public bool IsLoading
        {
            get
            {
                if ( null == _lssPeakTable )
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// True once LoadPDAPeakTable has created the table, unless the read threw.
        /// </summary>
        public bool IsLoadingPDA
        {
            get
            {
                if ( null == this._pdaPeakTable )
                {
                    return false;
                }
                return true;
            }
        }



        /// <summary>
        /// Only stores the owner; no table exists until one of the loads is called.
        /// </summary>
        internal LSSPeakTableObject(LSSDataProcObject lssDataProcObj)
        {
            _lssDataProcObj = lssDataProcObj;
        }

        /// <summary>
        ///     Peak Table のバージョンを取得する
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="cbGetSize"></param>
        /// <param name="strFileFormatVersion"></param>
        /// <returns></returns>
        private IoModuleResult ReadPeakTableFileFormatVersion(IStream stream, long cbGetSize, out string strFileFormatVersion)
        {
            // Outcomes: a size of 0 gives S_OK with an empty version, and a size of 1 to 3 gives
            // COMMON_E_FILEREADERROR without reading. Otherwise 4 bytes are read and accepted only
            // if all 4 arrived. For example, cbGetSize 2 fails, while cbGetSize 100 with 4 bytes
            // read yields the ASCII text of those bytes.
            var returnValue         = IoModuleResult.S_OK;
            // Set before anything can return, so the out value is defined on every path, including
            // the early returns.
            strFileFormatVersion    = string.Empty;
            uint readFileFormatVersionSize = 0;

            try
            {
                // A zero-length stream is not an error here; the version simply stays empty. The
                // callers shown only call this when cbSize is above zero.
                if ( 0 == cbGetSize ) return IoModuleResult.S_OK;
                if ( DEF_FILEFORMATVERSION_BYTESIZE > cbGetSize )
                {
                    returnValue = IoModuleResult.COMMON_E_FILEREADERROR;          // ヘッダー情報が取得できないので読込み失敗
                    return returnValue;
                }

                // 読込みバージョンが格納されるバイト配列を取得
                byte[] readBufferbytes = new byte[ Marshal.SizeOf(typeof(byte)) * DEF_FILEFORMATVERSION_BYTESIZE ];

                // 読込みバージョンサイズが格納される uint 型を取得
                IntPtr readSizeBufferPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(uint)));

                // バージョン読込み
                stream.Read( readBufferbytes, DEF_FILEFORMATVERSION_BYTESIZE, readSizeBufferPtr );
                // Read has written the number of bytes it actually delivered into the unmanaged
                // uint. That value is copied out here, and the block is freed on the next line.
                readFileFormatVersionSize = (uint)Marshal.ReadInt32(readSizeBufferPtr);
                Marshal.FreeHGlobal(readSizeBufferPtr);

                // A short read, for example 2 of 4 bytes, is treated as a missing header rather
                // than decoded partially.
                if ( DEF_FILEFORMATVERSION_BYTESIZE == readFileFormatVersionSize )
                {
                    // バージョン情報取得
                    strFileFormatVersion = System.Text.Encoding.ASCII.GetString( readBufferbytes );
                }
                else 
                {
                    returnValue = IoModuleResult.COMMON_E_FILEREADERROR;          // ヘッダー情報ではないので読込み失敗
                }

                readBufferbytes = null;
            }
            catch
            {
                // Exceptions from Read pass to the caller, where LoadPeakTable and
                // LoadPDAPeakTable catch them and reset their table.
                throw;
            }

            return returnValue;
        }



        /// <summary>
        /// The table is created before reading, so a second call returns success without rereading,
        /// unless the earlier load threw.
        /// </summary>
        internal IoModuleResult LoadPeakTable(IStream stream)
        {
            // Returns S_OK without touching the stream, so the stream passed on a repeat call is
            // ignored.
            if ( this.IsLoading ) { return IoModuleResult.S_OK; }

            IoModuleResult returnValue  = IoModuleResult.S_OK;

            long cbSeek = 0;

            // LSSPeakTable初期化
            _lssPeakTable = new LSSPeakTable();

            // A null stream leaves an empty table in place and returns S_OK. IsLoading then
            // becomes true, so a later call with a real stream will not read anything.
            if (null != stream)
            {
                try
                {
                    System.Runtime.InteropServices.ComTypes.STATSTG statstg;
                    // Stat supplies the total stream size. The size decides whether anything is
                    // read and is the bound passed to the version header check.
                    stream.Stat(out statstg, 1);

                    // An empty stream also ends with an empty but loaded table and S_OK.
                    if (statstg.cbSize > 0)
                    {
                        // Rewinds to offset 0 because the version header sits at the very start,
                        // wherever earlier use left the stream.
                        stream.Seek(cbSeek, 0, IntPtr.Zero);        // '先頭位置に移動

                        string strFileFormatVersion;
                        // This result is replaced at the end of the try block. A failed version
                        // read only matters through strFileFormatVersion, which then fails the
                        // comparison below, so no parsing happens.
                        returnValue = ReadPeakTableFileFormatVersion(stream, statstg.cbSize, out strFileFormatVersion);

                        // The comparison ignores case, so "ver1" is accepted too. Any other
                        // version text leaves the table empty but still reports S_OK.
                        if ( 0 == string.Compare(strFileFormatVersion, DEF_PEAKTABLE_FILEFORMAT_VERSION_1, true) )
                        {
                            // Reads exactly the marshalled size of S_LSS_PEAK_TBL directly after
                            // the 4-byte header, so the structure's layout fixes how many bytes
                            // are consumed.
                            uint dwSize = (uint)Marshal.SizeOf(typeof(S_LSS_PEAK_TBL));

                            // Heap中にデータ格納
                            S_LSS_PEAK_TBL peak_tbl = new S_LSS_PEAK_TBL();
                            peak_tbl.Clear();
                            byte[] buffer = new byte[dwSize];
                            // Passing IntPtr.Zero asks Read not to report the byte count.
                            stream.Read(buffer, (int)dwSize, IntPtr.Zero);

                            // 構造体へ変換
                            peak_tbl = Tool.ByteToStructure<S_LSS_PEAK_TBL>(buffer);
                            buffer = null;

                            // The delay time comes from the table structure before any peak rows
                            // are added.
                            this._lssPeakTable.DelayTime = peak_tbl.lDelayTime;

                            // Peakテーブル取得
                            if (peak_tbl.total_peaks > 0)
                            {
                                // Each further record has this structure's marshalled size and is
                                // read back to back after the table structure.
                                uint dwSizePeak = (uint)Marshal.SizeOf(typeof(S_LSS_PEAK_DATA));

                                // Reads total_peaks - 1 records and appends each one with AddData.
                                // For total_peaks 3 that is 2 reads, while the copy loop below
                                // walks 3 entries of peak_data. A total_peaks of 0 or less runs
                                // neither loop.
                                for (int i = 0; i < peak_tbl.total_peaks - 1; i++)
                                {
                                    S_LSS_PEAK_DATA peak_data = new S_LSS_PEAK_DATA();

                                    // Heap中にデータ格納
                                    buffer = new byte[dwSizePeak];

                                    // If this Read throws, every row loaded so far is dropped,
                                    // because the catch nulls the whole table.
                                    stream.Read(buffer, (int)dwSizePeak, IntPtr.Zero);

                                    // 構造体へ変換
                                    peak_data = Tool.ByteToStructure<S_LSS_PEAK_DATA>(buffer);
                                    buffer = null;

                                    // Appended records are read back by index in the copy loop
                                    // below.
                                    peak_tbl.AddData(peak_data);
                                }
                            }

                            // Peakテーブルをオブジェクトにセット
                            for (int i = 0; i < peak_tbl.total_peaks; i++)
                            {
                                // Builds one managed row per entry, copying each field by name
                                // from the marshalled record. A field added to both types must
                                // also be added here, or its value is lost on load.
                                LSSPeakData _lssPeakData = new LSSPeakData();

                                _lssPeakData.flag = peak_tbl.peak_data[i].flag;
                                _lssPeakData.rt = peak_tbl.peak_data[i].rt;
                                _lssPeakData.area = peak_tbl.peak_data[i].area;
                                _lssPeakData.area_ratio = peak_tbl.peak_data[i].area_ratio;
                                _lssPeakData.height = peak_tbl.peak_data[i].height;
                                _lssPeakData.height_ratio = peak_tbl.peak_data[i].height_ratio;
                                _lssPeakData.h1 = peak_tbl.peak_data[i].h1;
                                _lssPeakData.h2 = peak_tbl.peak_data[i].h2;
                                _lssPeakData.t1 = peak_tbl.peak_data[i].t1;
                                _lssPeakData.t2 = peak_tbl.peak_data[i].t2;
                                _lssPeakData.ah = peak_tbl.peak_data[i].ah;
                                _lssPeakData.mass = peak_tbl.peak_data[i].mass;
                                _lssPeakData.type = peak_tbl.peak_data[i].type;
                                _lssPeakData.pkt_err = peak_tbl.peak_data[i].pkt_err;
                                _lssPeakData.peak_num = peak_tbl.peak_data[i].peak_num;
                                _lssPeakData.t5_s = peak_tbl.peak_data[i].t5_s;
                                _lssPeakData.t5_e = peak_tbl.peak_data[i].t5_e;
                                _lssPeakData.t10_s = peak_tbl.peak_data[i].t10_s;
                                _lssPeakData.t10_e = peak_tbl.peak_data[i].t10_e;
                                _lssPeakData.t50_s = peak_tbl.peak_data[i].t50_s;
                                _lssPeakData.t50_e = peak_tbl.peak_data[i].t50_e;
                                _lssPeakData.tUSP_s = peak_tbl.peak_data[i].tUSP_s;
                                _lssPeakData.tUSP_e = peak_tbl.peak_data[i].tUSP_e;
                                _lssPeakData.hUSP_s = peak_tbl.peak_data[i].hUSP_s;
                                _lssPeakData.hUSP_e = peak_tbl.peak_data[i].hUSP_e;
                                _lssPeakData.fUSP_s = peak_tbl.peak_data[i].fUSP_s;
                                _lssPeakData.fUSP_e = peak_tbl.peak_data[i].fUSP_e;
                                _lssPeakData.tUserPlate_s = peak_tbl.peak_data[i].tUserPlate_s;
                                _lssPeakData.tUserPlate_e = peak_tbl.peak_data[i].tUserPlate_e;
                                _lssPeakData.tUserTailing_s = peak_tbl.peak_data[i].tUserTailing_s;
                                _lssPeakData.tUserTailing_e = peak_tbl.peak_data[i].tUserTailing_e;
                                _lssPeakData.tUserResolution_s = peak_tbl.peak_data[i].tUserResolution_s;
                                _lssPeakData.tUserResolution_e = peak_tbl.peak_data[i].tUserResolution_e;
                                _lssPeakData.conc = peak_tbl.peak_data[i].conc;
                                _lssPeakData.id_no = peak_tbl.peak_data[i].id_no;
                                _lssPeakData.gr_no = peak_tbl.peak_data[i].gr_no;
                                _lssPeakData.aiConfidence = peak_tbl.peak_data[i].aiConfidence;
                                _lssPeakData.area_pct = peak_tbl.peak_data[i].area_pct;
                                _lssPeakData.height_pct = peak_tbl.peak_data[i].height_pct;
                                _lssPeakData.k_prime = peak_tbl.peak_data[i].k_prime;
                                _lssPeakData.tailing_factor = peak_tbl.peak_data[i].tailing_factor;
                                _lssPeakData.separation_factor = peak_tbl.peak_data[i].separation_factor;
                                _lssPeakData.tailing_factor10 = peak_tbl.peak_data[i].tailing_factor10;
                                _lssPeakData.sim_index = peak_tbl.peak_data[i].sim_index;
                                _lssPeakData.relative_rt = peak_tbl.peak_data[i].relative_rt;
                                _lssPeakData.tailing_factor_user = peak_tbl.peak_data[i].tailing_factor_user;
                                _lssPeakData.tUSP_infl_s = peak_tbl.peak_data[i].tUSP_infl_s;
                                _lssPeakData.tUSP_infl_e = peak_tbl.peak_data[i].tUSP_infl_e;
                                _lssPeakData.hUSP_infl_s = peak_tbl.peak_data[i].hUSP_infl_s;
                                _lssPeakData.hUSP_infl_e = peak_tbl.peak_data[i].hUSP_infl_e;
                                _lssPeakData.conc_calc_flag = peak_tbl.peak_data[i].conc_calc_flag;
                                _lssPeakData.conc_pct = peak_tbl.peak_data[i].conc_pct;
                                _lssPeakData.norm_conc = peak_tbl.peak_data[i].norm_conc;
                                _lssPeakData.sn_ratio = peak_tbl.peak_data[i].sn_ratio;
                                _lssPeakData.noise = peak_tbl.peak_data[i].noise;
                                _lssPeakData.detect_limit = peak_tbl.peak_data[i].detect_limit;
                                _lssPeakData.quant_limit = peak_tbl.peak_data[i].quant_limit;
                                _lssPeakData.dPeakValley = peak_tbl.peak_data[i].dPeakValley;
                                _lssPeakData.dHeightValley = peak_tbl.peak_data[i].dHeightValley;
                                _lssPeakData.saturate_correct_factor = peak_tbl.peak_data[i].saturate_correct_factor;
                                _lssPeakData.saturate_correct_wave = peak_tbl.peak_data[i].saturate_correct_wave;
                                _lssPeakData.saturate_correct_spc_time = peak_tbl.peak_data[i].saturate_correct_spc_time;

                                // The four per-column arrays are copied element by element for 16
                                // slots. Both sides must hold at least 16 entries, or an
                                // IndexOutOfRangeException lands in the catch below.
                                for (int j = 0; j < 16; j++)
                                {
                                    _lssPeakData.colchk_err_flag[j] = peak_tbl.peak_data[i].colchk_err_flag[j];
                                    _lssPeakData.number_theo_plate[j] = peak_tbl.peak_data[i].number_theo_plate[j];
                                    _lssPeakData.height_theo_plate[j] = peak_tbl.peak_data[i].height_theo_plate[j];
                                    _lssPeakData.resolution[j] = peak_tbl.peak_data[i].resolution[j];
                                }

                                // Rows keep the order they had in peak_data.
                                _lssPeakTable.Table.Add(_lssPeakData);
                            }
                        }
                    }

                    // Every path that did not throw ends here with S_OK, including an unknown
                    // version and a short header.
                    returnValue = IoModuleResult.S_OK;
                }
                catch
                {
                    // ここに入ってきたら何かしら失敗してるけど…
                    _lssPeakTable = null;
                    // Resetting the table to null also makes both GetWholePeakTable overloads
                    // return E_FAIL until a later load gets through.
                    returnValue = IoModuleResult.COMMON_E_FILEREADERROR;
                }
            }

            return returnValue;
        }

        internal IoModuleResult LoadPDAPeakTable(IStream stream)
        {
            // The PDA table is created before reading, so later calls reread it only after a load that threw.
            if ( this.IsLoadingPDA ) { return IoModuleResult.S_OK; }

            IoModuleResult returnValue = IoModuleResult.S_OK;

            long cbSeek = 0;

            // PDAPeakTable 初期化
            this._pdaPeakTable = new PDAPeakTable();

            // As in LoadPeakTable, a null stream still leaves an empty PDA table and S_OK, which
            // blocks any later load.
            if (null != stream)
            {
                try
                {
                    System.Runtime.InteropServices.ComTypes.STATSTG statstg;
                    stream.Stat(out statstg, 1);

                    if (statstg.cbSize > 0)
                    {
                        stream.Seek(cbSeek, 0, IntPtr.Zero);        // '先頭位置に移動

                        string strFileFormatVersion;
                        returnValue = ReadPeakTableFileFormatVersion(stream, statstg.cbSize, out strFileFormatVersion);

                        // Uses the PDA version constant. A mismatch leaves the PDA table empty and
                        // still reports S_OK.
                        if ( 0 == string.Compare(strFileFormatVersion, DEF_PDA_PEAKTABLE_FILEFORMAT_VERSION_1, true) )
                        {
                            // The PDA table structure follows the header directly and has its own
                            // marshalled size.
                            uint dwSize = (uint)Marshal.SizeOf(typeof(S_PDA_PEAK_TBL));

                            // Heap中にデータ格納
                            S_PDA_PEAK_TBL peak_tbl = new S_PDA_PEAK_TBL();
                            peak_tbl.Clear();
                            byte[] buffer = new byte[dwSize];
                            stream.Read(buffer, (int)dwSize, IntPtr.Zero);

                            // 構造体に変換
                            peak_tbl = Tool.ByteToStructure<S_PDA_PEAK_TBL>(buffer);
                            buffer = null;

                            // The PDA delay time also comes from the table structure.
                            this._pdaPeakTable.DelayTime = peak_tbl.lDelayTime;

                            // Peakテーブル取得
                            if (peak_tbl.total_peaks > 0)
                            {
                                uint dwSizePeak = (uint)Marshal.SizeOf(typeof(S_PDA_PEAK_DATA));

                                // Same count rule as the LSS loader: total_peaks - 1 records are
                                // read and appended, for example 1 read when total_peaks is 2.
                                for (int i = 0; i < peak_tbl.total_peaks - 1; i++)
                                {
                                    S_PDA_PEAK_DATA peak_data = new S_PDA_PEAK_DATA();

                                    // Heap中にデータ格納
                                    buffer = new byte[dwSizePeak];

                                    stream.Read(buffer, (int)dwSizePeak, IntPtr.Zero);

                                    // 構造体に変換
                                    peak_data = Tool.ByteToStructure<S_PDA_PEAK_DATA>(buffer);
                                    buffer = null;

                                    peak_tbl.AddData(peak_data);
                                }
                            }

                            // Peakテーブルをオブジェクトにセット
                            for (int i = 0; i < peak_tbl.total_peaks; i++)
                            {
                                // Each PDA row carries purity values, lists of maximum and minimum
                                // wavelength points, and a nested set of ordinary peak fields.
                                PDAPeakTableData peakTableData = new PDAPeakTableData();

                                peakTableData.min_purity_index = peak_tbl.peak_data[i].min_purity_index;
                                peakTableData.purity_index = peak_tbl.peak_data[i].purity_index;
                                peakTableData.sim_pt_threshold = peak_tbl.peak_data[i].sim_pt_threshold;
                                peakTableData._3pt_purity_index = peak_tbl.peak_data[i]._3pt_purity_index;
                                peakTableData._3pt_sim = peak_tbl.peak_data[i]._3pt_sim;
                                peakTableData._3pt_threshold = peak_tbl.peak_data[i]._3pt_threshold;
                                peakTableData.upslope_purity_index = peak_tbl.peak_data[i].upslope_purity_index;
                                peakTableData.upslope_sim = peak_tbl.peak_data[i].upslope_sim;
                                peakTableData.upslope_theshold = peak_tbl.peak_data[i].upslope_theshold;
                                peakTableData.downslope_purity_index = peak_tbl.peak_data[i].downslope_purity_index;
                                peakTableData.downslope_sim = peak_tbl.peak_data[i].downslope_sim;
                                peakTableData.downslope_theshold = peak_tbl.peak_data[i].downslope_theshold;

                                // Data
                                for (int j = 0; j < peak_tbl.peak_data[i].LInfo[0].LmaxCnts; j++)
                                {
                                    // 最大吸収波長ポイントの情報テーブル
                                    PDALamdaDataInfo d = new PDALamdaDataInfo();
                                    // Only LInfo[0] is read. LmaxCnts entries of s_Lmax become
                                    // LamdaMaxDataList items in order, so an LmaxCnts of 2 adds
                                    // two wavelength and intensity pairs. A count larger than
                                    // s_Lmax throws, and the catch turns that into
                                    // COMMON_E_FILEREADERROR.
                                    d.Wavelength = peak_tbl.peak_data[i].LInfo[0].s_Lmax[j].Wavelength;
                                    d.Intensity = peak_tbl.peak_data[i].LInfo[0].s_Lmax[j].Intensity;
                                    peakTableData.PdaLamdaInfo.LamdaMaxDataList.Add(d);
                                }
                                for (int j = 0; j < peak_tbl.peak_data[i].LInfo[0].LminCnts; j++)
                                {
                                    // 最小吸収波長ポイント情報
                                    PDALamdaDataInfo d = new PDALamdaDataInfo();
                                    // Minimum points follow the same rule, using LminCnts and
                                    // s_Lmin to fill LamdaMinDataList.
                                    d.Wavelength = peak_tbl.peak_data[i].LInfo[0].s_Lmin[j].Wavelength;
                                    d.Intensity = peak_tbl.peak_data[i].LInfo[0].s_Lmin[j].Intensity;
                                    peakTableData.PdaLamdaInfo.LamdaMinDataList.Add(d);
                                }

                                // Ordinary peak fields come from the first element of the record's
                                // nested peak_data and are written through peakData.
                                var peakData = peakTableData.peak_data;

                                peakData.flag = peak_tbl.peak_data[i].peak_data[0].flag;
                                peakData.rt = peak_tbl.peak_data[i].peak_data[0].rt;
                                peakData.area = peak_tbl.peak_data[i].peak_data[0].area;
                                peakData.area_ratio = peak_tbl.peak_data[i].peak_data[0].area_ratio;
                                peakData.height = peak_tbl.peak_data[i].peak_data[0].height;
                                peakData.height_ratio = peak_tbl.peak_data[i].peak_data[0].height_ratio;
                                peakData.h1 = peak_tbl.peak_data[i].peak_data[0].h1;
                                peakData.h2 = peak_tbl.peak_data[i].peak_data[0].h2;
                                peakData.t1 = peak_tbl.peak_data[i].peak_data[0].t1;
                                peakData.t2 = peak_tbl.peak_data[i].peak_data[0].t2;
                                peakData.ah = peak_tbl.peak_data[i].peak_data[0].ah;
                                peakData.mass = peak_tbl.peak_data[i].peak_data[0].mass;
                                peakData.type = peak_tbl.peak_data[i].peak_data[0].type;
                                peakData.pkt_err = peak_tbl.peak_data[i].peak_data[0].pkt_err;
                                peakData.peak_num = peak_tbl.peak_data[i].peak_data[0].peak_num;
                                peakData.t5_s = peak_tbl.peak_data[i].peak_data[0].t5_s;
                                peakData.t5_e = peak_tbl.peak_data[i].peak_data[0].t5_e;
                                peakData.t10_s = peak_tbl.peak_data[i].peak_data[0].t10_s;
                                peakData.t10_e = peak_tbl.peak_data[i].peak_data[0].t10_e;
                                peakData.t50_s = peak_tbl.peak_data[i].peak_data[0].t50_s;
                                peakData.t50_e = peak_tbl.peak_data[i].peak_data[0].t50_e;
                                peakData.tUSP_s = peak_tbl.peak_data[i].peak_data[0].tUSP_s;
                                peakData.tUSP_e = peak_tbl.peak_data[i].peak_data[0].tUSP_e;
                                peakData.hUSP_s = peak_tbl.peak_data[i].peak_data[0].hUSP_s;
                                peakData.hUSP_e = peak_tbl.peak_data[i].peak_data[0].hUSP_e;
                                peakData.fUSP_s = peak_tbl.peak_data[i].peak_data[0].fUSP_s;
                                peakData.fUSP_e = peak_tbl.peak_data[i].peak_data[0].fUSP_e;
                                peakData.tUserPlate_s = peak_tbl.peak_data[i].peak_data[0].tUserPlate_s;
                                peakData.tUserPlate_e = peak_tbl.peak_data[i].peak_data[0].tUserPlate_e;
                                peakData.tUserTailing_s = peak_tbl.peak_data[i].peak_data[0].tUserTailing_s;
                                peakData.tUserTailing_e = peak_tbl.peak_data[i].peak_data[0].tUserTailing_e;
                                peakData.tUserResolution_s = peak_tbl.peak_data[i].peak_data[0].tUserResolution_s;
                                peakData.tUserResolution_e = peak_tbl.peak_data[i].peak_data[0].tUserResolution_e;
                                peakData.conc = peak_tbl.peak_data[i].peak_data[0].conc;
                                peakData.id_no = peak_tbl.peak_data[i].peak_data[0].id_no;
                                peakData.gr_no = peak_tbl.peak_data[i].peak_data[0].gr_no;
                                peakData.aiConfidence = peak_tbl.peak_data[i].peak_data[0].aiConfidence;
                                peakData.area_pct = peak_tbl.peak_data[i].peak_data[0].area_pct;
                                peakData.height_pct = peak_tbl.peak_data[i].peak_data[0].height_pct;
                                peakData.k_prime = peak_tbl.peak_data[i].peak_data[0].k_prime;
                                peakData.tailing_factor = peak_tbl.peak_data[i].peak_data[0].tailing_factor;
                                peakData.separation_factor = peak_tbl.peak_data[i].peak_data[0].separation_factor;
                                peakData.tailing_factor10 = peak_tbl.peak_data[i].peak_data[0].tailing_factor10;
                                peakData.sim_index = peak_tbl.peak_data[i].peak_data[0].sim_index;
                                peakData.relative_rt = peak_tbl.peak_data[i].peak_data[0].relative_rt;
                                peakData.tailing_factor_user = peak_tbl.peak_data[i].peak_data[0].tailing_factor_user;
                                peakData.tUSP_infl_s = peak_tbl.peak_data[i].peak_data[0].tUSP_infl_s;
                                peakData.tUSP_infl_e = peak_tbl.peak_data[i].peak_data[0].tUSP_infl_e;
                                peakData.hUSP_infl_s = peak_tbl.peak_data[i].peak_data[0].hUSP_infl_s;
                                peakData.hUSP_infl_e = peak_tbl.peak_data[i].peak_data[0].hUSP_infl_e;
                                peakData.conc_calc_flag = peak_tbl.peak_data[i].peak_data[0].conc_calc_flag;
                                peakData.conc_pct = peak_tbl.peak_data[i].peak_data[0].conc_pct;
                                peakData.norm_conc = peak_tbl.peak_data[i].peak_data[0].norm_conc;
                                peakData.sn_ratio = peak_tbl.peak_data[i].peak_data[0].sn_ratio;
                                peakData.noise = peak_tbl.peak_data[i].peak_data[0].noise;
                                peakData.detect_limit = peak_tbl.peak_data[i].peak_data[0].detect_limit;
                                peakData.quant_limit = peak_tbl.peak_data[i].peak_data[0].quant_limit;
                                peakData.dPeakValley = peak_tbl.peak_data[i].peak_data[0].dPeakValley;
                                peakData.dHeightValley = peak_tbl.peak_data[i].peak_data[0].dHeightValley;
                                peakData.saturate_correct_factor = peak_tbl.peak_data[i].peak_data[0].saturate_correct_factor;
                                peakData.saturate_correct_wave = peak_tbl.peak_data[i].peak_data[0].saturate_correct_wave;
                                peakData.saturate_correct_spc_time = peak_tbl.peak_data[i].peak_data[0].saturate_correct_spc_time;

                                // The same fixed 16-slot copy as in the LSS rows.
                                for (int j = 0; j < 16; j++)
                                {
                                    peakData.colchk_err_flag[j] = peak_tbl.peak_data[i].peak_data[0].colchk_err_flag[j];
                                    peakData.number_theo_plate[j] = peak_tbl.peak_data[i].peak_data[0].number_theo_plate[j];
                                    peakData.height_theo_plate[j] = peak_tbl.peak_data[i].peak_data[0].height_theo_plate[j];
                                    peakData.resolution[j] = peak_tbl.peak_data[i].peak_data[0].resolution[j];
                                }

                                // PDA rows keep the order of the marshalled records.
                                this._pdaPeakTable.Table.Add(peakTableData);
                            }
                        }
                    }

                    // S_OK on every path that did not throw.
                    returnValue = IoModuleResult.S_OK;
                }
                catch
                {
                    // ここに入ってきたら何かしら失敗してるけど…
                    this._pdaPeakTable = null;
                    // With the PDA table back to null, IsLoadingPDA is false, so the next
                    // LoadPDAPeakTable call reads the stream again.
                    returnValue = IoModuleResult.COMMON_E_FILEREADERROR;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Ch is never read, so every channel gets the same table. The caller receives
        /// _lssPeakTable.Clone() rather than the cached object.
        /// </summary>
        internal IoModuleResult GetWholePeakTable( short Ch, out LSSPeakTable peakTable )
        {
            IoModuleResult returnValue = IoModuleResult.S_OK;

            peakTable = null;

            // Fails only if the load was never attempted or threw; a table that loaded empty still succeeds
            // with no rows.
            if ( null == this._lssPeakTable ) { return IoModuleResult.E_FAIL; }

            peakTable = _lssPeakTable.Clone();

            return returnValue;
        }

        /// <summary>
        /// Behaves like the channel overload: a null out value and E_FAIL when nothing is cached,
        /// otherwise a Clone of the cached table.
        /// </summary>
        internal IoModuleResult GetWholePeakTable( out LSSPeakTable peakTable)
        {
            IoModuleResult returnValue = IoModuleResult.S_OK;

            peakTable = null;

            if ( null == this._lssPeakTable ) { return IoModuleResult.E_FAIL; }

            peakTable = this._lssPeakTable.Clone();

            return returnValue;
        }

        /// <summary>
        /// Ch is not used; E_FAIL only when LoadPDAPeakTable has never run or threw.
        /// </summary>
        internal IoModuleResult GetWholePDAPeakTable( short Ch, out PDAPeakTable pdaPeakTable )
        {
            IoModuleResult returnValue = IoModuleResult.S_OK;

            pdaPeakTable = null;

            if ( null == this._pdaPeakTable ) { return IoModuleResult.E_FAIL; }

            // A clone is returned, as with the LSS table, so the caller never holds the cached
            // object.
            pdaPeakTable = this._pdaPeakTable.Clone();

            return returnValue;
        }
    }
}
