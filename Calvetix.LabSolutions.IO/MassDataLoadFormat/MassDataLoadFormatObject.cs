using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.LSSRawData;

namespace Calvetix.LabSolutions.IO.MassDataLoadFormat
{
    /// <summary>
    /// 質量分析データ読取り条件格納フォーマット読み書き
    /// </summary>
    public abstract class MassDataLoadFormatObject : LssStgObject
    {
        /// <summary>
        /// Storage名: スペクトル切出しパラメーター
        /// </summary>
        protected const string STMN_SPCFORMATPARAM = "Spc Format Param";
        /// <summary>
        /// Storage名: MICテーブル
        /// </summary>
        private const string STMN_MICTABLE = "MIC Table";

        /// <summary>
        /// Storage名:  マスフラグメントテーブル
        /// </summary>
        protected const string STMN_FRAGMENTTABLE = "Fragment Table";

        /// <summary>
        /// One entry per MIC page; kept by the concrete reader, which decides how many of the
        /// MassMicTable.MAX_MICPAGES pages it fills.
        /// </summary>
        internal List<MassMicTable> _massMicTableList;

        /// <summary>
        /// クロマトグラムテーブルデータ　LCMSのみ
        /// </summary>
        protected ChromatogramTableObject _chromatogramTableObj;

        /// <summary>
        /// プロファイルスムージングパラメタ取得
        /// </summary>
        /// <param name="profSmooth"></param>
        /// <returns></returns>
        internal abstract IoModuleResult GetProfileSmoothParam(out MassProfSmooth profSmooth);

        /// <summary>
        /// プロファイル変換パラメタ取得
        /// </summary>
        /// <param name="profConv"></param>
        /// <returns></returns>
        internal abstract IoModuleResult GetProfileConvertParam(out MassProfConvParam profConv);

        /// <summary>
        /// スペクトル切出しパラメタ取得
        /// </summary>
        /// <param name="spcForm"></param>
        /// <returns></returns>
        public abstract IoModuleResult GetSpcForm(out MassSpcForm spcForm);

        /// <summary>
        /// スペクトル切出しパラメタ取得
        /// </summary>
        /// <param name="loadFlg"></param>
        /// <returns></returns>
        internal abstract IoModuleResult LoadSpcForm(bool loadFlg = true);

        /// <summary>
        /// 取得可能な MIC Table の最大ページ数を取得
        /// </summary>
        /// <returns></returns>
        internal abstract int GetMaxMicPages();

        /// <summary>
        /// MIC Table取得
        /// </summary>
        /// <param name="loadFlg"></param>
        /// <param name="micPageId">blockインデックス Value:1～8</param>
        /// <returns></returns>
        internal abstract IoModuleResult LoadMicTable(bool loadFlg = true, int micPageId = 1);

        /// <summary>
        /// MIC Table情報
        /// </summary>
        /// <param name="micTable"></param>
        /// <param name="micPageId"></param>
        /// <returns></returns>
        internal abstract IoModuleResult GetMicTable(out MassMicTable micTable, int micPageId);

        /// <summary>
        /// クロマトグラムテーブル情報取得
        /// </summary>
        /// <param name="loadFlg"></param>
        /// <returns></returns>
        internal abstract IoModuleResult LoadChromatogramTable(bool loadFlg = true);

        /// <summary>
        /// クロマトグラムテーブル情報取得するためのメソッド
        /// </summary>
        /// <returns></returns>
        public abstract ChromatogramTableObject GetChromatogramTable();

        /// <summary>
        /// 読取り可能かどうか
        /// </summary>
        /// <returns></returns>
        internal override bool IsReadable()
        {
            // Always readable at this level; unlike the profile stream, no version check is made
            // here.
            return true;
        }
    }
}
