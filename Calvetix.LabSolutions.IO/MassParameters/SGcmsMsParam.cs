using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassParameters
{
	/// <summary>
	/// 質量分析部パラメータ
	/// </summary>
	internal class SGcmsMsParam
    {
		/// <summary>
		/// バージョン管理用　分析条件バージョンは　「0302」で固定
		/// </summary>
		public Int16 Version					{ get; internal set; }

		/// <summary>
		/// CIDガスがConfigされていない場合 ON
		/// </summary>
		public ushort NotUseCIDGas				{ get; internal set; }

		/// <summary>
		/// ノーマルiCIDフラグ（0が標準イオン化法、1がノーマルiCIDでイオン化）
		/// </summary>
		public ushort NciMode					{ get; internal set; }

        /// <summary>
        /// 取得モード
        /// </summary>
        public AcqModes AcqMode                 { get; internal set; }

        /// <summary>
        /// TPが有効な場合は1、無効な場合は0 
        /// </summary>
        public ushort TpFlag					{ get; internal set; }

		/// <summary>
		/// スキャングループ数
		/// </summary>
		public ushort EscanGroupMax				{ get; internal set; }

        /// <summary>
        /// ＨＰＭＦグループ数
        /// </summary>
        public ushort HpmfGroupMax				{ get; internal set; }

        /// <summary>
        /// プロファイルグループ数
        /// </summary>
        public ushort ProfileGroupMax			{ get; internal set; }

        /// <summary>
        /// ソルベントカットタイム（センターリボンの時間）	
        /// </summary>
        public Int32 SolvcutT					{ get; internal set; }

        /// <summary>
        /// 	イオン化室温度
        /// </summary>
        public Int32 IonTemp					{ get; internal set; }

		/// <summary>
		/// Pre Rodバイアス有効or無効	
		/// </summary>
		public ushort InstallationParam			{ get; internal set; }
        /// <summary>	
        /// 減衰率	
        /// </summary>
        public ushort AttenSingleMS				{ get; internal set; }
		
		/// <summary>
		/// 次に設定するキーフラグメントのID
		/// </summary>
		public uint NextKeyID					{ get; internal set; }

        /// <summary>
        /// スキャングループのパラメータリスト
        /// </summary>
        public List<SGcmsEscanParam> EscanPrmList { get; internal set; }

        /// <summary>
        /// ＨＰＭＦグループのパラメータリスト
        /// </summary>
        public List<SGcmsHpmfParam> HpmfPrm { get; internal set; }

        /// <summary>
        /// プロファイルグループのパラメータリスト
        /// </summary>
        public List<SGcmsProfileParam> ProfPrm { get; internal set; }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SGcmsMsParam()
        {
            // The three group lists start empty so that a method with no scan, high-pass filter or
            // profile groups still gives lists that can be enumerated. Nothing here keeps each
            // list's Count equal to its matching EscanGroupMax, HpmfGroupMax or ProfileGroupMax
            // field, so a reader that trusts those counts must check them against the list
            // lengths. Unlike these lists, SGcmsHpmfParam leaves HpmfChParamList null after
            // construction, so code that walks a filter group's channels must handle null there or
            // assign a list first.
            this.EscanPrmList = new List<SGcmsEscanParam>();
            this.HpmfPrm = new List<SGcmsHpmfParam>();
            this.ProfPrm = new List<SGcmsProfileParam>();
        }
	}             
}
