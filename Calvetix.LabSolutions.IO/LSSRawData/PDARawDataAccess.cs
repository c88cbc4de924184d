/*
 * Reads and writes the PDA detector data held as named streams in an LSS compound storage, reached
 * through LssStgObject, and keeps it in two PDARawDataAccessData slots: foreground and background.
 * Each public read method fills the foreground slot first and the background slot only if the
 * foreground step succeeded. The read order matters: LoadRawDataInfo deserializes the XML data
 * item, ReadStatus supplies the row count, ReadWavelengthTable supplies the column count and
 * patches the data item, and Read3DRawData then sizes the table from both and computes max-plot
 * indices. The preview methods read a separate max-plot chromatogram into the foreground slot.
 * SaveProc writes only the background slot's four streams, each step running only after the
 * previous one succeeded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Xml;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.LSSRawData
{
    /// <summary>PDAのRawDataに関連する読み書き処理のためのクラス
    /// LSS用
    /// </summary>
    class PDARawDataAccess
    {
        /// <summary>Stream Name</summary>
        private const string STGN_LSS_PDA3DRAWDATA = "PDA 3D Raw Data";
        /// <summary>
        /// Each foreground stream name has a Background counterpart; the read methods load the
        /// plain names into slot FOREGROUNDDATA and the Background names into slot BACKGROUNDDATA.
        /// </summary>
        private const string STMN_LSS_PDAINSTINFO = "Instrument Info";
        private const string STMN_LSS_PDASTATUS = "Status";
        private const string STMN_LSS_PDAWAVELENGTHTABLE = "Wavelength Table";
        internal const string STMN_LSS_PDARAWDATA = "3D Raw Data";
        internal const string STMN_LSS_PDABAKSTATUS = "Background Status";
        internal const string STMN_LSS_PDABAKWAVELENGTHTABLE = "Background Wavelength Table";
        internal const string STMN_LSS_PDABAKRAWDATA = "Background 3D Raw Data";
        private const string STMN_LSS_PDAMAXPLOTSTATUS = "Max Plot Status";
        private const string STMN_LSS_PDAMAXPLOT = "Max Plot";
        private const string STMN_LSS_PDAOPERATIONLOG = "Operation Log";
        private const string STMN_LSS_PDAERRORLOG = "Error Log";
        private const string STMN_LSS_PDACHECKSUM = "CheckSum";
        private const string STMN_LSS_PDA3DDATAITEM = "3D Data Item";
        internal const string STMN_LSS_PDABAK3DDATAITEM = "Background 3D Data Item";
        private const string STGN_LSS_3DRAWDATACOLLECTION = "PDA 3D Raw Data Collection";

        /// <summary>
        /// Kept from the constructor; every stream access in this class goes through _lssStgObject
        /// instead.
        /// </summary>
        FileObject _fileObj;
        LssStgObject _lssStgObject;

        /// <summary>
        /// Slot indexes into _pdaRawDataAccessData, so the valid modes are 0 and 1; MAXDATAMODE is
        /// the array length.
        /// </summary>
        public const int FOREGROUNDDATA = 0;
        public const int BACKGROUNDDATA = 1;
        public const int MAXDATAMODE = 2;

        /// <summary>2Dデータ読み書き用バッファー</summary>
        PDARawDataAccessData[] _pdaRawDataAccessData;

        ///<summary>機器情報</summary>
        PDARawDataStruct.S_PDA_INSTRUMENT_INFO _InstInfo;

        /// <summary>コンストラクタ</summary>
        public PDARawDataAccess(FileObject fileObj, LssStgObject lssStgObject)
        {
            _fileObj = fileObj;
            _lssStgObject = lssStgObject;
            // Both slots are created up front, so later code can index either mode without a null
            // check on the slot itself.
            _pdaRawDataAccessData = new PDARawDataAccessData[MAXDATAMODE];
            for (int i = 0; i < MAXDATAMODE; i++)
            {
                _pdaRawDataAccessData[i] = new PDARawDataAccessData();
            }
            // Stays default-valued until ReadInstrumentInfo reads the Instrument Info stream.
            _InstInfo = new PDARawDataStruct.S_PDA_INSTRUMENT_INFO();
        }

        // ########################################################################################################
        /// <summary>指定したストリームがLSSファイル内に存在するかどうかを調べます。</summary>
        /// <param name="streamName">ストリーム名</param>
        /// <returns>true:存在する　false:存在しない</returns>
        private bool IsStreamExist(string streamName)
        {
            // A missing stream is a normal case here; LoadRawDataInfoSub uses this check to skip
            // absent data items without reporting an error.
            return _lssStgObject.IsStreamExist(streamName);
        }

        ///<summary>シリアライズデータの復元</summary>
        private bool DeserializeGUD3DDataItem(string data, out GUD3DDataItem DataItem)
        {
            // Returns false on any exception from LoadXml or Load, such as malformed XML. DataItem
            // is still a fresh instance then, but callers use it only when true is returned.
            bool bRet = true;
            DataItem = new GUD3DDataItem();

            XmlDocument xmlDocument = new XmlDocument();
            try
            {
                // XMLをロードする
                xmlDocument.LoadXml(data);
                // XMLのルートを取得する
                XmlElement xmlElement = xmlDocument.DocumentElement;

                // The whole root element goes to GUD3DDataItem.Load, so the expected element
                // layout is set by that type.
                DataItem.Load(xmlElement);
            }
            catch
            {
                bRet = false;
            }
            xmlDocument = null;
            return bRet;
        }
        ///<summary>機器情報と2Dデータを読み込む</summary>
        private LabSolutions.IO.Generic.IoModuleResult LoadRawDataInfoSub(string streamName, ref PDARawDataAccessData accessData)
        {
            // Stays S_OK when the stream is absent, so a file without a data item loads as success
            // with the slot unchanged.
            IoModuleResult hr = IoModuleResult.S_OK;
            IStream pStm = null;

            if (IsStreamExist(streamName))
            {
                hr = _lssStgObject.GetStream(streamName, out pStm);
                if (Tool.Succeeded(hr) && pStm != null)
                {
                    try
                    {
                        // The whole stream is read into memory; an empty stream leaves the slot
                        // untouched.
                        byte[] readBuffer = CompoundFile.ReadStream(pStm);
                        if (readBuffer.Length != 0)
                        {
                            // The raw bytes are stored first, so the serialized text survives in
                            // the slot even if the XML fails to deserialize below.
                            accessData.SetSerializedDataBytes(readBuffer);
                            GUD3DDataItem temp;
                            if (0 < accessData.SerializedData.Length && DeserializeGUD3DDataItem(accessData.SerializedData, out temp))
                            {
                                accessData.GUD3DDataItem = temp;
                                if (temp.DataItem != null && 0 < temp.DataItem.Count)
                                {
                                    // The scale is the first data item's ConversionFactor times
                                    // its GainFactor. For example, 0.5 and 2.0 give 1.0; a product
                                    // of 0 is replaced by 1.0 so that later scaling by this factor
                                    // never zeroes the data.
                                    accessData.ConversionFactor = temp.DataItem[0].ConversionFactor * temp.DataItem[0].GainFactor;
                                    if (accessData.ConversionFactor == 0.0d)
                                    {
                                        accessData.ConversionFactor = 1.0d;
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        // エラー処理なし 
                    }
                    // Reached after the try/catch, so the stream is closed even when reading or
                    // parsing threw.
                    _lssStgObject.CloseStream(pStm);
                }
            }
            pStm = null;

            return hr;
        }

        ///<summary>AccessDataのWavelengthテーブルが古い場合はIGUD_3DDataItemのWavelengthテーブルで置き換える</summary>
        private void Patch3DDataItemWavelengthTable(ref PDARawDataAccessData accessData)
        {
            // Relies on the GUD3DDataItem stored by LoadRawDataInfo. The data item's table is
            // overwritten from the slot's Wavelength list only when the two differ.
            if (!accessData.GUD3DDataItem.IsSameWavelengthTable(accessData))
                accessData.GUD3DDataItem.SetWavelengthTable(accessData);
        }

        ///<summary>ステータスを読み込む(一般用)</summary>
        private IoModuleResult ReadStatusSub(string streamName, ref PDARawDataAccessData accessData)
        {
            // Any parse problem is swallowed below, so the returned value reflects only whether
            // GetStream succeeded.
            IoModuleResult hr = IoModuleResult.S_OK;


            IStream pStm;

            hr = _lssStgObject.GetStream(streamName, out pStm);
            if (Tool.Succeeded(hr) && pStm != null)
            {
                try
                {
                    // The stream is treated as an image of S_PDA_STATUS. If it holds fewer bytes
                    // than the struct size, Marshal.Copy throws, the catch swallows it, and Status
                    // keeps its previous value.
                    byte[] readBuffer = CompoundFile.ReadStream(pStm);
                    if (readBuffer.Length != 0)
                    {
                        // The bytes are staged in unmanaged memory because PtrToStructure marshals
                        // from a pointer; the block is freed right after the copy.
                        IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(PDARawDataStruct.S_PDA_STATUS)));
                        Marshal.Copy(readBuffer, 0, ptr, Marshal.SizeOf(typeof(PDARawDataStruct.S_PDA_STATUS)));
                        accessData.Status = (PDARawDataStruct.S_PDA_STATUS)Marshal.PtrToStructure(ptr, typeof(PDARawDataStruct.S_PDA_STATUS));
                        Marshal.FreeHGlobal(ptr);
                    }
                }
                catch
                {
                    // エラー処理なし 
                }
                _lssStgObject.CloseStream(pStm);
            }
            pStm = null;

            return hr;
        }

        ///<summary>波長テーブルを読み込む(一般用)</summary>
        private IoModuleResult ReadWavelengthTableSub(string streamName, ref PDARawDataAccessData accessData)
        {
            IoModuleResult hr = IoModuleResult.S_OK;

            IStream pStm;

            // The stream layout is an Int32 count followed by that many Int32 wavelengths,
            // matching what WriteWavelengthTable writes.
            hr = _lssStgObject.GetStream(streamName, out pStm);
            if (Tool.Succeeded(hr) && pStm != null)
            {
                try
                {
                    byte[] readBuffer = CompoundFile.ReadStream(pStm);
                    if (readBuffer.Length != 0)
                    {
                        using (var reader = new BinaryReader(new MemoryStream(readBuffer)))
                        {
                            int len = reader.ReadInt32();
                            for (int i = 0; i < len; i++)
                            {
                                // Values are appended without clearing the list, so each call adds
                                // to any wavelengths already held in the slot.
                                accessData.Wavelength.Add(reader.ReadInt32());
                            }
                            //AccessDataのWavelengthテーブルが古い場合はIGUD_3DDataItemのWavelengthテーブルで置き換える
                            Patch3DDataItemWavelengthTable(ref accessData);
                        }
                    }
                }
                catch
                {
                    // エラー処理なし 
                }
                _lssStgObject.CloseStream(pStm);
            }
            pStm = null;

            return hr;
        }

        ///<summary>各単波長データの最大値を求める</summary>
        public int CalcMaxPlot(int[] SpectrumData, ref int MaxDataIndex, int[] BackData)
        {
            // Starting at int.MinValue makes the first element always win. An empty array returns
            // int.MinValue with index 0.
            int nMax = int.MinValue;						// 作業用バッファー
            int maxdataIndex = 0;							// 極大値を持つデータインデックス
            for (var i = 0; i < SpectrumData.Length; i++)
            {
                var nValue = SpectrumData[i];
                if (BackData != null)
                {
                    // When a background row is given, it must be at least as long as SpectrumData,
                    // because the same index is used in both arrays.
                    nValue -= BackData[i];
                }
                // Strict comparison keeps the first index on ties. For example, SpectrumData
                // [5,9,7] minus BackData [1,6,2] gives [4,3,5], so 5 is returned with MaxDataIndex
                // 2.
                if (nMax < nValue)
                {
                    maxdataIndex = i;
                    nMax = nValue;
                }
            }

            MaxDataIndex = maxdataIndex;
            return nMax;
        }

        ///<summary>PDARawDataAccessDataに2Dデータを格納する</summary>
        private IoModuleResult Read3DRawDataSub(string streamName, ref PDARawDataAccessData accessData)
        {
            // Parse exceptions are swallowed, so hr reflects GetStream, the table allocations and
            // the ConvertChromato calls.
            IoModuleResult hr = IoModuleResult.S_OK;

            long pos = 0;
            uint nDataSize = 0;
            IStream pStm;

            hr = _lssStgObject.GetStream(streamName, out pStm);
            if (Tool.Succeeded(hr) && pStm != null)
            {
                try
                {
                    // Flag 1 (no name) asks Stat not to return the stream's name.
                    pStm.Stat(out var pStat, 1);
                    //読み込みポインタ初期化
                    pStm.Seek(pos, 0, IntPtr.Zero);

                    //データ個数取得
                    IntPtr ReadSize = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(uint)));
                    byte[] UintBuffer = new byte[Marshal.SizeOf(typeof(uint))];
                    // The third argument receives the count of bytes actually read, and nDataSize
                    // is taken from that count. It is therefore nonzero whenever the stream has at
                    // least some data.
                    pStm.Read(UintBuffer, Marshal.SizeOf(typeof(uint)), ReadSize);
                    nDataSize = (uint)Marshal.ReadInt32(ReadSize);
                    Marshal.FreeHGlobal(ReadSize);

                    //読み込みポインタ初期化
                    pStm.Seek(pos, 0, IntPtr.Zero);

                    if (nDataSize > 0)
                    {
                        //3次元マトリックスを割り当てる
                        hr = accessData.DataBuffer.Alloc3DRawDataTable((uint)accessData.Status.DataCount, (uint)accessData.Wavelength.Count);
                        if (Tool.Succeeded(hr))
                        {
                            //オーバーフローフラグテーブルを割り当てる
                            hr = accessData.DataBuffer.AllocOvreflowFlagTable((uint)accessData.Status.DataCount, (uint)accessData.Wavelength.Count);
                        }
                        //maxPlotIndexを割り当てる
                        int[] maxPlotIndex = Enumerable.ToArray(Enumerable.Repeat(0, accessData.Status.DataCount));
                        if (Tool.Succeeded(hr))
                        {
                            //変換オブジェクトの割り当て
                            var convChro = new ConvertChromato();								/* オブジェクト */
                            ConvertChromato.S_CRBEXT chrExt;								/* メモリ管理 */
                            chrExt = new ConvertChromato.S_CRBEXT();
                            // These are fixed-capacity scratch buffers reused for every row, each
                            // filled from index 0 up to chrmt_len.
                            int[] TempChro = new int[1224];
                            byte[] TempFlag = new byte[1224];
                            // Each row i is a separate chromatogram record in the stream, opened
                            // by its index. The loop stops at the first failing row.
                            for (int i = 0; Tool.Succeeded(hr) && (i < accessData.Status.DataCount); i++)
                            {
                                //指定単波長データのオープン
                                hr = convChro.convraw_open_chrmt_read(0, true, pStm, ref chrExt, i);
                                // Clearing per row means a row shorter than the previous one ends
                                // in zeros rather than stale values.
                                Array.Clear(TempChro, 0, TempChro.Length);
                                Array.Clear(TempFlag, 0, TempFlag.Length);

                                //データセットのよみこみ
                                for (uint j = 0; Tool.Succeeded(hr) && (j < chrExt.chrmt_len); j++)
                                {
                                    hr = convChro.convraw_get_chrmt_dt(pStm, ref chrExt, j);
                                    if (Tool.Succeeded(hr))
                                    {
                                        TempChro[j] = chrExt.dt;
                                        TempFlag[j] = chrExt.over_error;
                                    }
                                }
                                //ローデータ転送
                                if (Tool.Succeeded(hr))
                                {
                                    // Set3DRawData is given the full scratch array, not just
                                    // chrmt_len values.
                                    accessData.DataBuffer.Set3DRawData((uint)i, TempChro);
                                    accessData.DataBuffer.SetOvreflowFlag((uint)i, TempFlag);
                                }
                                //データクローズ
                                hr = convChro.convraw_close_chrmt_read(pStm, ref chrExt);
                            }
                            convChro = null;
                            //maxPlotIndexを割り当てる
                            if (Tool.Succeeded(hr))
                            {
                                // S_PDA3DDataItem.SamplingRateが正の値である前提
                                int Rate = accessData.Status.SamplingRate;
                                // The background row is the elapsed time to BackgroundRT divided
                                // by the sampling rate. For example, a BackgroundRT of 1500, a
                                // StartTime of 500 and a Rate of 100 select row 10.
                                int Time = (accessData.Status.BackgroundRT - accessData.Status.StartTime) / Rate;
                                int[] BackgroundData = accessData.DataBuffer.Get3DRawData((uint)Time);
                                for (int i = 0; Tool.Succeeded(hr) && i < accessData.Status.DataCount; i++)
                                {
                                    // データセットバッファー参照
                                    int[] SpectrumData = accessData.DataBuffer.Get3DRawData((uint)i);

                                    // 単波長データの最大値を求める
                                    int MaxDataIndex = 0;
                                    // Only the index is kept; the returned maximum is not used
                                    // here. Each row's peak column is found after subtracting the
                                    // background row.
                                    CalcMaxPlot(SpectrumData, ref MaxDataIndex, BackgroundData);
                                    // 極大を持つインデックスセット
                                    maxPlotIndex[i] = MaxDataIndex;
                                }
                            }
                            //MaxPlotの設定
                            if (Tool.Succeeded(hr))
                            {
                                // MaxPlotIndex is set only after every row was read and indexed;
                                // any failure instead falls into the clearing branch.
                                accessData.DataBuffer.SetMaxPlotIndex(maxPlotIndex);
                            }
                            else
                            {
                                //追加途中でエラーの場合はクリアにより容量を元に戻す 
                                accessData.DataBuffer.Clear3DRawDataTable();
                                accessData.DataBuffer.ClearOverflowFlagTable();
                            }
                        }
                    }
                }
                catch
                {
                    // エラー処理なし 
                }
                // Closed after the try/catch, so this happens whether or not reading threw.
                _lssStgObject.CloseStream(pStm);
            }
            pStm = null;
            return hr;
        }

        /// <summary>LSSファイルからPDAのRawDataに関連する読み込み処理を行います</summary>
        public IoModuleResult LoadRawDataInfo()
        {
            IoModuleResult hr = IoModuleResult.S_OK;

            // Loads the two XML data items; these give GUD3DDataItem and ConversionFactor to each
            // slot.
            hr = LoadRawDataInfoSub(STMN_LSS_PDA3DDATAITEM, ref _pdaRawDataAccessData[FOREGROUNDDATA]);
            if (Tool.Succeeded(hr))
                hr = LoadRawDataInfoSub(STMN_LSS_PDABAK3DDATAITEM, ref _pdaRawDataAccessData[BACKGROUNDDATA]);

            return hr;
        }

        /// <summary>機器情報を読み込む</summary>
        public IoModuleResult ReadInstrumentInfo()
        {
            IoModuleResult hr = IoModuleResult.S_OK;
            IStream pStm;

            hr = _lssStgObject.GetStream(STMN_LSS_PDAINSTINFO, out pStm);
            if (Tool.Succeeded(hr) && pStm != null)
            {
                try
                {
                    byte[] readBuffer = CompoundFile.ReadStream(pStm);
                    if (readBuffer.Length != 0)
                    {
                        IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(PDARawDataStruct.S_PDA_INSTRUMENT_INFO)));
                        Marshal.Copy(readBuffer, 0, ptr, Marshal.SizeOf(typeof(PDARawDataStruct.S_PDA_INSTRUMENT_INFO)));
                        // Writes into _InstInfo rather than a slot, because instrument info is
                        // shared by both modes. A buffer shorter than the struct throws and is
                        // swallowed, leaving the old value.
                        _InstInfo = (PDARawDataStruct.S_PDA_INSTRUMENT_INFO)Marshal.PtrToStructure(ptr, typeof(PDARawDataStruct.S_PDA_INSTRUMENT_INFO));
                        Marshal.FreeHGlobal(ptr);
                    }
                }
                catch
                {
                    // エラー処理なし 
                }
                _lssStgObject.CloseStream(pStm);
            }
            pStm = null;

            return hr;
        }


        /// <summary>ステータスを読み込む</summary>
        public IoModuleResult ReadStatus()
        {
            IoModuleResult hr = IoModuleResult.S_OK;

            // The background status is read only if the foreground stream opened successfully.
            hr = ReadStatusSub(STMN_LSS_PDASTATUS, ref _pdaRawDataAccessData[FOREGROUNDDATA]);
            if (Tool.Succeeded(hr))
                hr = ReadStatusSub(STMN_LSS_PDABAKSTATUS, ref _pdaRawDataAccessData[BACKGROUNDDATA]);

            return hr;
        }

        /// <summary>波長テーブルを読み込む</summary>
        public IoModuleResult ReadWavelengthTable()
        {
            IoModuleResult hr = IoModuleResult.S_OK;

            // Must follow LoadRawDataInfo, because the per-slot patch step compares against the
            // data item loaded there.
            hr = ReadWavelengthTableSub(STMN_LSS_PDAWAVELENGTHTABLE, ref _pdaRawDataAccessData[FOREGROUNDDATA]);
            if (Tool.Succeeded(hr))
                hr = ReadWavelengthTableSub(STMN_LSS_PDABAKWAVELENGTHTABLE, ref _pdaRawDataAccessData[BACKGROUNDDATA]);

            return hr;
        }

        /// <summary>2Dデータを読み込む</summary>
        public IoModuleResult Read3DRawData()
        {
            IoModuleResult hr = IoModuleResult.S_OK;
            // Uses each slot's Status and Wavelength, so ReadStatus and ReadWavelengthTable must
            // have run for both modes first.
            hr = Read3DRawDataSub(STMN_LSS_PDARAWDATA, ref _pdaRawDataAccessData[FOREGROUNDDATA]);
            if (Tool.Succeeded(hr))
                hr = Read3DRawDataSub(STMN_LSS_PDABAKRAWDATA, ref _pdaRawDataAccessData[BACKGROUNDDATA]);

            return hr;
        }

        ///<summary>保持しているバッファを全クリアする</summary>
        internal void Clear3DDataBuffer()
        {
            // Clears the buffers of both slots; the slots themselves stay in place.
            foreach (PDARawDataAccessData accessData in _pdaRawDataAccessData)
            {
                //スペクトルの参照を外す
                accessData.DataBuffer.ClearAll();
            }
        }

        ///<summary>3Dローデータが、LSSファイル内に存在しているかを確認する</summary>
        internal bool Contain3DRawData()
        {
            IStream pStm;
            if (Tool.Succeeded(_lssStgObject.GetStream(STMN_LSS_PDARAWDATA, out pStm)) && pStm != null)
            {
                // Returns true only when the foreground raw data stream opens and has a nonzero
                // size. It does not look at the stream's content.
                pStm.Stat(out var stat, 1);
                long size = stat.cbSize;
                _lssStgObject.CloseStream(pStm);

                pStm = null;
                return size > 0;
            }
            else
            {
                return false;
            }
        }

        /// <summary>プレビュー用のステータス情報を読み込みます</summary>
        public IoModuleResult ReadPreviewStatus()
        {
            IoModuleResult hr = IoModuleResult.S_OK;

            IStream pStm;

            // The max-plot status is a chromatogram status (S_CR_STATUS), not a PDA status. Its
            // exist_flag gates ReadPreviewData.
            hr = _lssStgObject.GetStream(STMN_LSS_PDAMAXPLOTSTATUS, out pStm);
            if (Tool.Succeeded(hr) && pStm != null)
            {
                try
                {
                    byte[] readBuffer = CompoundFile.ReadStream(pStm);
                    if (readBuffer.Length != 0)
                    {
                        IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(LSSChromatogramStruct.S_CR_STATUS)));
                        Marshal.Copy(readBuffer, 0, ptr, Marshal.SizeOf(typeof(LSSChromatogramStruct.S_CR_STATUS)));
                        // Only the foreground slot gets a preview status; the background slot has
                        // no preview.
                        _pdaRawDataAccessData[FOREGROUNDDATA].CRStatus = (LSSChromatogramStruct.S_CR_STATUS)Marshal.PtrToStructure(ptr, typeof(LSSChromatogramStruct.S_CR_STATUS));
                        Marshal.FreeHGlobal(ptr);
                    }
                }
                catch
                {
                    // エラー処理なし 
                }
                _lssStgObject.CloseStream(pStm);
            }
            pStm = null;

            return hr;
        }

        /// <summary>プレビュー用のデータを読み込みます</summary>
        public IoModuleResult ReadPreviewData()
        {
            IoModuleResult hr = IoModuleResult.S_OK;

            // Returns S_OK without reading anything when the preview status says no preview
            // exists, so ReadPreviewStatus must run first.
            IStream pStm = null;

            //プレビューデータが存在するかどうかは、CRStatus.exist_flagで判断する
            if (_pdaRawDataAccessData[FOREGROUNDDATA].CRStatus.exist_flag != 0)
            {
                hr = _lssStgObject.GetStream(STMN_LSS_PDAMAXPLOT, out pStm);
                if (Tool.Succeeded(hr) && pStm != null)
                {
                    long pos = 0;
                    var convChro = new ConvertChromato();
                    ConvertChromato.S_CRBEXT chrExt;

                    chrExt = new ConvertChromato.S_CRBEXT();

                    try
                    {
                        //読み込みポインタ初期化
                        pStm.Seek(pos, 0, IntPtr.Zero);

                        //指定単波長データのオープン
                        hr = convChro.convraw_open_chrmt_read(0, true, pStm, ref chrExt, 0);
                        if (Tool.Succeeded(hr))
                        {
                            // The point count comes from the foreground PDA Status, so ReadStatus
                            // must have run before this.
                            int maxPoints = _pdaRawDataAccessData[FOREGROUNDDATA].Status.DataCount;
                            _pdaRawDataAccessData[FOREGROUNDDATA].PreviewData = new LSSChromatogramObject();

                            _pdaRawDataAccessData[FOREGROUNDDATA].PreviewData.Type = (LSSObjectType.TYPE_REALTIME_CHROM);
                            _pdaRawDataAccessData[FOREGROUNDDATA].PreviewData.Group = (LSSGroup.GROUP_ANALOG_INPUT);
                            _pdaRawDataAccessData[FOREGROUNDDATA].PreviewData.Wave = 0;
                            _pdaRawDataAccessData[FOREGROUNDDATA].PreviewData.LSSChannnerlNumber = 0;
                            _pdaRawDataAccessData[FOREGROUNDDATA].PreviewData.Interval = (uint)_pdaRawDataAccessData[FOREGROUNDDATA].Status.SamplingRate;
                            _pdaRawDataAccessData[FOREGROUNDDATA].PreviewData.TotalPoints = (uint)maxPoints;
                            _pdaRawDataAccessData[FOREGROUNDDATA].PreviewData.StartPoint = 0;
                            // Points are numbered from 0, so 600 points give an EndPoint of 599.
                            _pdaRawDataAccessData[FOREGROUNDDATA].PreviewData.EndPoint = (uint)(maxPoints - 1);
                            _pdaRawDataAccessData[FOREGROUNDDATA].PreviewData.StartRT = _pdaRawDataAccessData[FOREGROUNDDATA].Status.StartTime;
                            _pdaRawDataAccessData[FOREGROUNDDATA].PreviewData.EndRT = _pdaRawDataAccessData[FOREGROUNDDATA].Status.EndTime;

                            // Buffers are sized to DataCount, while the loop below reads chrmt_len
                            // values from the record into them.
                            _pdaRawDataAccessData[FOREGROUNDDATA].PreviewData.Allocate(maxPoints);
                            //データセットのよみこみ
                            for (uint j = 0; Tool.Succeeded(hr) && (j < chrExt.chrmt_len); j++)
                            {
                                hr = convChro.convraw_get_chrmt_dt(pStm, ref chrExt, j);
                                if (Tool.Succeeded(hr))
                                {
                                    _pdaRawDataAccessData[FOREGROUNDDATA].PreviewData.ChromList[(int)j] = chrExt.dt;
                                    _pdaRawDataAccessData[FOREGROUNDDATA].PreviewData.SaturateList[(int)j] = chrExt.over_error;
                                }
                            }
                            //データクローズ
                            hr = convChro.convraw_close_chrmt_read(pStm, ref chrExt);
                        }
                    }
                    catch
                    {
                        // エラー処理なし 
                    }
                    _lssStgObject.CloseStream(pStm);
                    convChro = null;
                    pStm = null;
                }
            }

            return hr;
        }

        ///<summary>グローバルデータを格納したAccessDataを返す</summary>
        public void GetPDARawDataAccessData(int Mode, out PDARawDataAccessData accessData)
        {
            // Any mode other than 0 or 1 yields null, so callers must check before using the
            // result.
            accessData = null;
            if (Mode >= FOREGROUNDDATA && Mode <= BACKGROUNDDATA)
            {
                // Callers receive the result of Clone rather than the stored slot object.
                accessData = _pdaRawDataAccessData[Mode].Clone();
            }
        }
        ///<summary>AccessDataのデータをローカルに保持する</summary>
        internal void SetPDARawDataAccessData(int Mode, PDARawDataAccessData accessData)
        {
            if (Mode >= FOREGROUNDDATA && Mode <= BACKGROUNDDATA)
            {
                // Out-of-range modes are ignored; otherwise the slot is replaced by a clone of the
                // argument.
                _pdaRawDataAccessData[Mode] = accessData.Clone();
            }
        }

        /// <summary>データの有無を返す</summary>
        public bool IsExistData(int Mode)
        {
            bool bRet = false;

            // Reports exist_flag from the PDA Status, which ReadStatus or SetRawDataStatus sets.
            // Out-of-range modes give false.
            if (Mode >= FOREGROUNDDATA && Mode <= BACKGROUNDDATA)
                bRet = _pdaRawDataAccessData[Mode].Status.exist_flag != 0;

            return bRet;
        }

        /// <summary>情報を返す</summary>
        public void GetStatus(out PDARawDataStruct.S_PDA_STATUS pda_status, int nMode = FOREGROUNDDATA)
        {
            pda_status = new PDARawDataStruct.S_PDA_STATUS();
            // nMode indexes the slot array directly, so it must be 0 or 1. It defaults to the
            // foreground slot.
            pda_status = _pdaRawDataAccessData[nMode].Status;
        }

        /// <summary>情報をセットする</summary>
        public void SetStatus(PDARawDataStruct.S_PDA_STATUS pda_status, int nMode)
        {
            // nMode is not range-checked, so it must be 0 or 1.
            _pdaRawDataAccessData[nMode].Status = pda_status.Clone();
        }

        //AccessDataのシリアライズデータにシリアライズ文字列を格納する
        public void SerializedData(string serializeData, int nMode)
        {
            // Replaces the text that SaveRawDataInfo later writes. An empty string makes that save
            // leave the data item stream empty.
            _pdaRawDataAccessData[nMode].SerializedData = serializeData;
        }
        /// <summary>スペクトルデータを追加する</summary>
        public IoModuleResult AddSpectrum(List<int> plSpectrum, int nKind)
        {
            // An empty spectrum is rejected before any buffer work.
            if (plSpectrum.Count() == 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult hr = IoModuleResult.S_OK;


            // 2D Raw Data Bufferへの書き出し
            PDARawDataAccessData AccessData;
            // nKind must be 0 or 1, because any other value leaves AccessData null and the next
            // line dereferences it.
            GetPDARawDataAccessData(nKind, out AccessData);                             // AccessData取得
            // The first spectrum creates a one-row table whose width is that spectrum's length;
            // later spectra are added as new rows. For example, a first call with 100 values gives
            // a 1×100 table.
            if (AccessData.DataBuffer.RawDataTable == null)                             // 2DRawDataBufferを保有しているかどうか
            {
                //・最初のスペクトル
                AccessData.DataBuffer.Alloc3DRawDataTable(1, (uint)plSpectrum.Count());
                AccessData.DataBuffer.Set3DRawData(0, plSpectrum.ToArray());
            }
            else
            {
                //・2つ目移行のスペクトル
                AccessData.DataBuffer.Add3DRawData(plSpectrum.ToArray());
            }

            return hr;
        }

        ///<summary>データ保存処理</summary>
        internal IoModuleResult SaveProc()
        {
            //Background Series
            IoModuleResult hr;
            IStream pStm;
            // Only the background series is written. The steps run in order: data item, status,
            // wavelength table, raw data, and each runs only if the previous one succeeded.
            hr = _lssStgObject.GetStream(STMN_LSS_PDABAK3DDATAITEM, out pStm);
            if (Tool.Succeeded(hr))
            {
                //3Dデータ情報
                hr = SaveRawDataInfo(BACKGROUNDDATA, pStm);
                _lssStgObject.CloseStream(pStm);
            }
            PDARawDataAccessData wkPDABuff;
            // One snapshot of the background slot supplies status, wavelengths and raw rows, so
            // all three streams come from the same state.
            GetPDARawDataAccessData(BACKGROUNDDATA, out wkPDABuff);
            if (Tool.Succeeded(hr))
            {
                hr = _lssStgObject.GetStream(STMN_LSS_PDABAKSTATUS, out pStm);
                if (Tool.Succeeded(hr) && pStm != null)
                {
                    hr = WriteStatus(pStm, wkPDABuff.Status);
                    _lssStgObject.CloseStream(pStm);
                }
            }
            if (Tool.Succeeded(hr))
            {
                hr = _lssStgObject.GetStream(STMN_LSS_PDABAKWAVELENGTHTABLE, out pStm);
                if (Tool.Succeeded(hr) && pStm != null)
                {
                    // An empty wavelength table truncates the stream to zero length instead of
                    // writing a count of 0.
                    if (wkPDABuff.Wavelength.Count() > 0)
                    {
                        hr = WriteWavelengthTable(pStm, wkPDABuff.Wavelength);
                    }
                    else
                    {
                        hr = ZeroStream(pStm);
                    }
                    _lssStgObject.CloseStream(pStm);
                }
            }
            if (Tool.Succeeded(hr))
            {
                hr = _lssStgObject.GetStream(STMN_LSS_PDABAKRAWDATA, out pStm);
                if (Tool.Succeeded(hr) && pStm != null)
                {
                    // The raw data stream is also emptied when no wavelengths are held, even if
                    // DataBuffer has rows.
                    if (wkPDABuff.Wavelength.Count() > 0)
                    {
                        hr = Write3DRawData(wkPDABuff, pStm);
                    }
                    else
                    {
                        hr = ZeroStream(pStm);
                    }
                    _lssStgObject.CloseStream(pStm);
                }
            }
            return hr;
        }

        /// <summary>AccessDataに格納された情報を保存する</summary>
        private IoModuleResult SaveRawDataInfo(short nMode, IStream stream)
        {
            // Rejects modes other than 0 or 1 before touching the stream.
            if (nMode < FOREGROUNDDATA || nMode > BACKGROUNDDATA) return IoModuleResult.E_INVALIDARG;

            IoModuleResult hr = IoModuleResult.S_OK;
            // Truncating first means an empty SerializedData leaves a zero-length stream, and a
            // shorter text leaves no old bytes behind.
            stream.SetSize(0);

            PDARawDataAccessData accData;
            GetPDARawDataAccessData(nMode, out accData);

            if (string.IsNullOrEmpty(accData.SerializedData))
            {
                return hr;
            }

            stream.Seek(0, 0, IntPtr.Zero);
            var rawdata = accData.GetSerializedDataBytes();
            stream.Write(rawdata, rawdata.Length, IntPtr.Zero);
            // Rewinds after writing, leaving the seek pointer at the start of the stream.
            stream.Seek(0, 0, IntPtr.Zero);

            return hr;
        }
        ///<summary>ステータスをファイルに保存する</summary>
        private IoModuleResult WriteStatus(IStream stream, PDARawDataStruct.S_PDA_STATUS pStatus)
        {
            IoModuleResult hr = IoModuleResult.S_OK;
            // Writes the struct's byte image from offset 0; ReadStatusSub reads it back with the
            // same struct layout.
            stream.Seek(0, 0, IntPtr.Zero);
            var buff = pStatus.ToBytes();
            stream.Write(buff, buff.Length, IntPtr.Zero);
            return hr;
        }
        ///<summary>波長テーブルをファイルに保存する</summary>
        private IoModuleResult WriteWavelengthTable(IStream stream, List<int> pWaveTable)
        {
            IoModuleResult hr = IoModuleResult.S_OK;

            using (var memoryStream = new MemoryStream())
            {
                using (var writer = new System.IO.BinaryWriter(memoryStream))
                {
                    // Count is an int, so BinaryWriter writes it as a 4-byte little-endian Int32
                    // followed by each value as an Int32. For example, [200, 210] becomes 12
                    // bytes.
                    writer.Write(pWaveTable.Count());
                    foreach (var item in pWaveTable)
                    {
                        writer.Write(item);
                    }
                    // The finished buffer is handed to CompoundFile.WriteStream in a single write.
                    hr = CompoundFile.WriteStream(stream, memoryStream.ToArray());
                }
            }
            return hr;
        }

        /// <summary>指定したストリームのデータサイズを0にする</summary>
        private IoModuleResult ZeroStream(IStream pStm)
        {
            IoModuleResult hr = IoModuleResult.S_OK;
            // Only truncates the stream; the returned result is always S_OK.
            pStm.SetSize(0);

            return hr;
        }

        ///<summary>ローデータ保存</summary>
        private IoModuleResult Write3DRawData(PDARawDataAccessData pBuffer, IStream stream)
        {
            IoModuleResult hr = IoModuleResult.S_OK;

            ConvertChromato.S_CWBEXT chrExt;            // メモリ管理
            chrExt = new ConvertChromato.S_CWBEXT();
            var convChro = new ConvertChromato();       // オブジェクト

            // Writes one chromatogram record per status row, so Status.DataCount must not exceed
            // the number of rows held in DataBuffer.
            for (int i = 0; Tool.Succeeded(hr) && (i < pBuffer.Status.DataCount); i++)
            {
                int[] pDt = pBuffer.DataBuffer.Get3DRawData((uint)i);

                //指定単波長データのオープン
                hr = convChro.convraw_open_chrmt_write(0, true, stream, ref chrExt, 1, i);
                for (int j = 0; Tool.Succeeded(hr) && (j < pDt.Count()); j++)
                {
                    var nowData = (long)pDt[j];
                    byte bFlag = GetOverFlowFlag(nowData);
                    hr = convChro.convraw_put_chrmt_dt(stream, pDt[j], ref chrExt, bFlag);
                }
                // Close is called even when the open or a put failed. Its result is kept only if
                // everything before it succeeded, so the first failure is the one returned.
                var hrClose = convChro.convraw_close_chrmt_write(stream, ref chrExt);
                if (Tool.Succeeded(hr))
                {
                    hr = hrClose;
                }
            }

            return hr;
        }

        /// <summary>オーバーフラグを取得する</summary>
        private byte GetOverFlowFlag(long lData)
        {
            // Each sample is therefore saved with flag 0, regardless of the overflow flag table
            // held in DataBuffer.
            byte flag = 0x00;       //Check処理無しで通過する
            // 現状は単波長で補正を行うことがないので、flagは常に0
            return flag;
        }

        ///<summary>AccessDataにステータス情報を追加する</summary>
        public IoModuleResult SetRawDataStatus(short nMode, PDARawDataAccessData pIGUD_3DDataItem)
        {
            // Rejects a null source and any mode other than 0 or 1.
            if (pIGUD_3DDataItem == null || (nMode != FOREGROUNDDATA && nMode != BACKGROUNDDATA))
            {
                return IoModuleResult.E_INVALIDARG;
            }
            // The data item is cloned into the slot, so GetStatusFromGUD reads the slot's own
            // copy.
            _pdaRawDataAccessData[nMode].GUD3DDataItem = pIGUD_3DDataItem.GUD3DDataItem.Clone();

            // Starts from the current Status, so fields that GetStatusFromGUD does not map keep
            // their previous values.
            PDARawDataStruct.S_PDA_STATUS s_PDA_Status = _pdaRawDataAccessData[nMode].Status;
            var ret = GetStatusFromGUD(nMode, ref s_PDA_Status);
            // The status and wavelengths are applied only if the mapping succeeded.
            if (Tool.Succeeded(ret))
            {
                _pdaRawDataAccessData[nMode].Status = s_PDA_Status;
                foreach (double wl in _pdaRawDataAccessData[nMode].GUD3DDataItem.Wavelength)
                {
                    // Wavelengths are truncated to int, so 254.7 becomes 254. They are appended
                    // without clearing the list first.
                    _pdaRawDataAccessData[nMode].Wavelength.Add((int)wl);
                }
            }
            return ret;
        }
        ///<summary>格納データをStatusに反映させる</summary>
        private IoModuleResult GetStatusFromGUD(short nMode, ref PDARawDataStruct.S_PDA_STATUS pStatus)
        {
            IoModuleResult hr = IoModuleResult.S_OK;

            //Get from IGUD_3DDataItem
            if (_pdaRawDataAccessData[nMode].GUD3DDataItem != null)
            {
                // Maps the data item's header fields into the PDA status; a null data item leaves
                // pStatus untouched and still returns S_OK.
                pStatus.StorageMode = (short)_pdaRawDataAccessData[nMode].GUD3DDataItem.StorageMode;
                pStatus.DataCount = _pdaRawDataAccessData[nMode].GUD3DDataItem.DataCount;
                pStatus.StartWave = (int)_pdaRawDataAccessData[nMode].GUD3DDataItem.WavelengthBegin;
                pStatus.EndWave = (int)_pdaRawDataAccessData[nMode].GUD3DDataItem.WavelengthEnd;
                pStatus.BackgroundRT = (int)_pdaRawDataAccessData[nMode].GUD3DDataItem.ZeroDataTime;
                var szBackFile = _pdaRawDataAccessData[nMode].GUD3DDataItem.BackgroundDataFileName;
                pStatus.szBackFile = szBackFile.ToArray();
                // With no entries in DataItem, the data is marked absent, and the time, rate and
                // unit fields keep their earlier values.
                if (_pdaRawDataAccessData[nMode].GUD3DDataItem.DataItem.Count == 0)
                {
                    pStatus.exist_flag = 0;
                    return hr;
                }

                // Only the first entry supplies the timing, rate and unit.
                GUD2DDataItemInfo DataItemInfo = _pdaRawDataAccessData[nMode].GUD3DDataItem.DataItem[0];

                pStatus.exist_flag = 1;
                pStatus.StartTime = (int)DataItemInfo.DelayTime;
                // EndTime is the acquisition time minus the start time. For example, a DelayTime
                // of 2000 and an AcqisitionTime of 62000 give a StartTime of 2000 and an EndTime
                // of 60000.
                pStatus.EndTime = (int)(DataItemInfo.AcqisitionTime - pStatus.StartTime);
                pStatus.DelayTime = 0;
                pStatus.SamplingRate = DataItemInfo.Rate;

                double unitValue = 0.0;
                Int16 unitOption = 0;
                // The unit text is requested with index 0 and zero-valued value and option
                // arguments.
                var szUnit = DataItemInfo.GetUnit(0, unitValue, unitOption);
                pStatus.szUnit = szUnit.ToArray();
            }

            return hr;
        }
    }//class PDARawDataAccess
}//namespace Calvetix.LabSolutions.IO.LSSRawData
