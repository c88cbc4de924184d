/*
 * Holds the per-file state of PDA data: the serialized text, conversion factor, compressed 3D
 * item, statuses, wavelength axis, expansion buffer and preview chromatogram. The serialized text
 * is turned into bytes, and back, with the ANSI code page of the current thread's culture, so a
 * round trip depends on the culture at each call. The constructor creates every member except
 * PreviewData, and Clone makes a shallow copy.
 */
using System.Collections.Generic;
using System.Text;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.LSSRawData
{
    /// <summary>
    /// PDA（3D）データの格納形式に固有なデータを格納するクラス
    /// </summary>
    internal class PDARawDataAccessData
    {
        /// <summary>
        /// シリアライズして得られたデータ（LISのOLE環境で扱っていたCArchiveに近い）
        /// 厳密には、文字コードはsjisバイト列に変換したもの
        /// </summary>
        public string SerializedData { get; set; }

        /// <summary>
        /// SerializedDataをANSIコードページのバイト列に変換したもの
        /// </summary>
        /// <returns>バイト列</returns>
        public byte[] GetSerializedDataBytes()
        {
            if (SerializedData == null)
            {
                // Null text yields an empty array, never null.
                return (new byte[0]);
            }
            // The code page is looked up on each call, so a change of culture between saving and
            // loading gives different bytes.
            return Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage).GetBytes(SerializedData);
        }

        /// <summary>
        /// 保持しているSerializedDataにSJis文字列byte[]を格納する
        /// </summary>
        public void SetSerializedDataBytes(byte[] dataBytes)
        {
            if (SerializedData == null)
            {
                SerializedData = string.Empty;
            }
            var enc = Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage);
            // The bytes are decoded with the same culture-dependent code page that
            // GetSerializedDataBytes uses.
            SerializedData = enc.GetString(dataBytes);
        }

        /// <summary>
        /// 変換係数
        /// </summary>
        public double ConversionFactor { get; set; }

        /// <summary>
        /// 3D用の格納形式（ASLC　データ圧縮ルーチン用の保持クラス)
        /// </summary>
        public GUD3DDataItem GUD3DDataItem { get; set; }

        /// <summary>
        /// PDA固有のステータス格納
        /// </summary>
        public PDARawDataStruct.S_PDA_STATUS Status { get; set; }

        /// <summary>
        /// 波長
        /// </summary>
        private List<int> _Wavelength;

        /// <summary>
        /// 波長リストを取得または設定します
        /// </summary>
        public List<int> Wavelength
        {
            get { return _Wavelength; }
            // Assigning replaces the list object; PDAFineModeCalc indexes this list in parallel
            // with spectrum and baseline arrays, so its length must match theirs.
            set { _Wavelength = value; }
        }

        /// <summary>
        /// PDAの3D展開用に使用するバッファ
        /// </summary>
        public PDA3DDataBuffer DataBuffer { get; set; }

        /// <summary>
        /// コントロールルーチン用データ(カロリメータ、前後処理、AD1、AD2、転送)
        /// </summary>
        public LSSChromatogramStruct.S_CR_STATUS CRStatus { get; set; }

        #region PreviewData
        /// <summary>
        /// PDAプレビュークロマトグラムデータ
        /// </summary>
        public LSSChromatogramObject PreviewData { get; set; }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PDARawDataAccessData()
        {
            SerializedData = string.Empty;
            ConversionFactor = 0;
            this.GUD3DDataItem = new GUD3DDataItem();
            Status = new PDARawDataStruct.S_PDA_STATUS();
            _Wavelength = new List<int>();
            // Each instance starts with its own empty buffer and wavelength list.
            DataBuffer = new PDA3DDataBuffer();
            CRStatus = new LSSChromatogramStruct.S_CR_STATUS();
            PreviewData = null;
        }

        /// <summary>
        /// クローン（コピー）を作って返す
        /// </summary>
        public PDARawDataAccessData Clone()
        {
            // MemberwiseClone is shallow: the clone shares the same Wavelength list and DataBuffer
            // with the original, so a change made through either one is seen by both.
            return (PDARawDataAccessData)this.MemberwiseClone();
        }
    }
}
