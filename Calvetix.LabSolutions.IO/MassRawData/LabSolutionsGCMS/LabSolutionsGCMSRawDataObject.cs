/*
 * Provides access to LabSolutions GCMS raw data kept under the "GCMS Raw Data" storage, as a
 * partial class built on MassRawDataObject. The constructor registers that storage name as the
 * object's root storage. IsReadable settles the readable flag lazily, and IsModified always
 * reports no changes. DisconnectFileObj disposes the raw data main object and then hands over to
 * the base disconnect.
 */
using System;
using Calvetix.SYLEDOR.Data;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
	/// <summary>
	/// LabSolutions GCMS データへのアクセスを司るオブジェクトです。
	/// </summary>
	internal partial class LabSolutionsGCMSRawDataObject : MassRawDataObject
	{
		/// <summary>
		/// RAW DATA を格納するストレージの名称。
		/// </summary>
		private const string STGN_LABSOLUTIONSGCMSRAWDATA = "GCMS Raw Data";

		/// <summary>
		/// 各サブデータ格納ストレージの名称。
		/// </summary>
		private const string STMN_GCMSRAWDATA_STATUS = "Status";

		/// <summary>
		/// 保持時間ストレージの名称。
		/// </summary>
		private const string STMN_GCMSRAWDATA_RETENTIONTIME = "Retention Time";

		/// <summary>
		/// MS Raw データストレージの名称。
		/// </summary>
		private const string STMN_GCMSRAWDATA_MSRAWDATA = "MS Raw Data";
		/// <summary>
		/// Names of further sub-storages inside the raw data storage, next to Status, Retention
		/// Time and MS Raw Data.
		/// </summary>
		private const string STMN_GCMSRAWDATA_SCANGROUPINDEX = "Scan Group Index";
		private const string STMN_GCMSRAWDATA_SPECTRUMINDEX = "Spectrum Index";
		private const string STMN_GCMSRAWDATA_TICDATA = "TIC Data";

		private const UInt16 SPC_PROC_THRESHOLD = 2;
		private const UInt16 SPC_PROC_BASEPEAK = 4;

		/// <summary>
		/// マススパクトル取得条件ストレージの名称。
		/// </summary>
		private const string STMN_LABSOLUTIONSGCMSRAWDATA_MASSPARAMETERS = "Mass Parameters";

		/// <summary>
		/// LabSolutionsGCMSRaw データ操作オブジェクト。
		/// </summary>
		private LabSolutionsGCMSRawDataMain _labsolutionsgcmsRawDataMain = null;
		/// <summary>取込み可能かどうかを格納</summary>
		private StateFlag _isReadable;

		/// <summary>MassRawData の更新の有無</summary>
		internal override bool IsModified { get { return false; } }

		/// <summary>
		/// ０／１次元データ取得可否状態を返します。
		/// </summary>
		internal override bool IsReadable()
		{
			// An unset flag (the enum's default value) is taken as readable, so the first call on
			// a fresh object stores Possible.
			if (default(StateFlag) == _isReadable)
			{
				_isReadable = StateFlag.Possible;
			}

			// Any stored value other than Possible makes the object report that it cannot be read.
			if (StateFlag.Possible != _isReadable)
			{
				return false;
			}
			return true;
		}

		/// <summary>マススペクトルの取得方法を格納する変数</summary>
		IonizationType _ifKind = IonizationType.None;

		/// <summary>
		/// オブジェクトの初期化処理を行います。
		/// </summary>
		public LabSolutionsGCMSRawDataObject()
		{
			// 親ルートストレージ名を登録します。
			_myStorageName = STGN_LABSOLUTIONSGCMSRAWDATA;
		}

		/// <summary>
		/// ファイルオブジェクト(FILE_OBJECT)との接続を解除し、すべてのリソースを解放します。
		/// </summary>
		public override void DisconnectFileObj()
		{
			// Disposes the raw data main object before the base class releases the file
			// connection; the field starts as null, so it must be assigned before this call.
			_labsolutionsgcmsRawDataMain.Dispose();

			base.DisconnectFileObj();
		}
	}
}
