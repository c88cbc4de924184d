/*
 * Models GCMS raw data as a MassRawDataObject, naming its storage and the streams inside that
 * storage by constant strings. The constructor sets the storage name. IsReadable resolves the
 * readable state when it is first queried. DisconnectFileObj releases the helper reader before the
 * base class disconnects the file.
 */
using System;
using Newtonsoft.Json;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolGcmsSq
{
    /// <summary>
    /// LabSolGcmsSq用MassRawDataObjectクラスです。
    /// </summary>
    internal partial class LabSolGcmsSqRawDataObject
        : MassRawDataObject
    {
        #region 固定変数
        /// <summary>
        /// Storage name that the constructor assigns to _myStorageName; the stream names below
        /// identify streams within this storage.
        /// </summary>
        private const string STGN_LABSOLGCMSSQRAWDATA = "GCMS Raw Data";           /// ストレージ名
        private const string STMN_GCMSRAWDATA_STATUS = "Status";                    /// ストリーム名:
        private const string STMN_GCMSRAWDATA_RETENTIONTIME = "Retention Time";    /// ストリーム名:
        private const string STMN_GCMSRAWDATA_MSRAWDATA = "MS Raw Data";           /// ストリーム名:
        private const string STMN_GCMSRAWDATA_SCANGROUPINDEX = "Scan Group Index"; /// ストリーム名:
        private const string STMN_GCMSRAWDATA_SPECTRUMINDEX = "Spectrum Index";    /// ストリーム名:
        private const string STMN_GCMSRAWDATA_TICDATA = "TIC Data";                /// ストリーム名:

        /// <summary>
        /// The two spectrum processing values, 2 and 4, occupy separate bits.
        /// </summary>
        private const ushort SPC_PROC_THRESHOLD = 2;   /// SetProcess メソッドに渡すスペクトルの処理方法
        /// スレショールドを使用する
        private const ushort SPC_PROC_BASEPEAK = 4;   /// SetProcess メソッドに渡すスペクトルの処理方法
        /// ベースピークで正規化

        private const string STMN_LABSOLGCMSSQRAWDATA_MASSPARAMETERS = "Mass Parameters";   /// ストリーム名:
        #endregion
        #region プライベート
        /// <summary>
        /// マススペクトルデータ以外のストレージ読み込みを行うクラスインスタンス
        /// </summary>
        private LabSolGcmsSqRawDataMain _labsolgcmssqRawDataMain;

        /// <summary>
        /// 読み込み可能か否か
        /// </summary>
        private StateFlag _isReadable;

        #endregion
        #region 継承
        internal override bool IsModified
        {
            get
            {
                // Every instance reports that it has no unsaved changes.
                return false;
            }
        }
        
        internal override bool IsReadable()
        {
            // On the first call, an Unknown state is promoted to Possible, so a new object reports
            // that it is readable; any other state is kept, and only Possible returns true.
            if (_isReadable == StateFlag.Unknown)
            {
                _isReadable = StateFlag.Possible;
            }

            if (StateFlag.Possible != _isReadable)
            {
                return false;
            }
            return true;
        }
        #endregion

        private IonizationType _ifKind = IonizationType.None;   /// スキャン種類
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LabSolGcmsSqRawDataObject() : base()
        {
            _myStorageName = STGN_LABSOLGCMSSQRAWDATA;
        }


        public override void DisconnectFileObj()
        {
            // Requires _labsolgcmssqRawDataMain to be assigned; the helper is disposed before the
            // base class disconnects.
            _labsolgcmssqRawDataMain.Dispose();
            base.DisconnectFileObj();
        }
   }
}
