namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// 内部用クラス定数
    /// </summary>
    internal class InternalDefine
    {
        /// <summary>
        /// エラーなし
        /// </summary>
        public const int ERR_WCURVE_NOERROR		= 0;
        /// <summary>
        /// 相対濃度設定数が１ */
        /// </summary>
        public const int ERR_NDATA				=(-6);
        /// <summary>
        /// 最大値が検量線データの最大値より小さい */
        /// </summary>
        public const int ERR_LOGIT_MAX			=(-7);
        /// <summary>
        /// 最小値が検量線データの最小より値大きい */
        /// </summary>
        public const int ERR_LOGIT_MIN			=(-8);
        /// <summary>
        /// ２次式または示準物質ピーク数が０ */
        /// </summary>
        public const int ERR_2JI_SNFN			=(-9);
        /// <summary>
        /// ２次式強制し方程式指数が０ */
        /// </summary>
        public const int ERR_2JI_SNEX			=(-10);
        /// <summary>
        /// 解が求められない */
        /// </summary>
        public const int ERR_LACK_DATA			=(-11);
        /// <summary>
        /// グラフ表示データ少いか、対応無し */
        /// </summary>
        public const int ERR_UNDEF_POLY			=(-12);
        /// <summary>
        /// Zero means no error and every failure code in this class is negative, so a result below
        /// zero marks a failure. The failure codes run from -6 to -30 with each value used once.
        /// Callers tell the failures apart only by the number, so ERR_CCCV must keep -13, or
        /// another value not already taken. If it moved to a number already in use, the two errors
        /// could no longer be told apart.
        /// </summary>
        public const int ERR_CCCV				=(-13);
        /// <summary>
        /// 自由度0 */
        /// </summary>
        public const int ERR_ZERO_CHI			= (-14);
        /// <summary>
        /// 行列式が0 */
        /// </summary>
        public const int ERR_DET_ZERO			= (-15);
        /// <summary>
        /// dj==0 */
        /// </summary>
        public const int ERR_ONEP_ZERO			= (-16);
        /// <summary>
        /// 校正係数0 */
        /// </summary>
        public const int ERR_KFACTOR_ZERO		= (-17);
        /// <summary>
        /// PPM 0 */
        /// </summary>
        public const int ERR_ITOCZERODIVIDE	    = (-18);
        /// <summary>
        /// 内挿外挿データ無し 
        /// </summary>
        public const int ERR_INADEQUATEDATA     = (-19);
        /// <summary>
        /// 検量線データ不当
        /// </summary>
        public const int ERR_WCURVEINVALID      = (-20);
        /// <summary>
        /// 内挿外挿間隔異常
        /// </summary>
        public const int ERR_INTERVALINVALID    = (-21);
        /// <summary>
        /// 同一濃度比検出
        /// </summary>
        public const int ERR_SAMECONC           = (-22);
        /// <summary>
        /// 負の重み付けが含まれる
        /// </summary>
        public const int ERR_NEGWEIGHT          = (-23);
        /// <summary>
        /// メモリが不足している
        /// </summary>
        public const int ERR_LACKMEM            = (-24);
        /// <summary>
        /// 標準物質データがない
        /// </summary>
        public const int ERR_NOSTANDARD         = (-25);
        /// <summary>
        /// 定数項が構成要素より小さい
        /// </summary>
        public const int ERR_POLY_INVALID       = (-26);
        /// <summary>
        /// 合成物質データがない
        /// </summary>
        public const int ERR_SD_ZERO            = (-27);
        /// <summary>
        /// 未サポートの設定
        /// </summary>
        public const int ERR_FNOTSUPPORT        = (-28);
        /// <summary>
        ///曲線が不適切
        /// </summary>
        public const int ERR_INADEQUATECURVE    = (-29);
        /// <summary>
        ///解が求められない
        /// </summary>
        public const int ERR_CANTFOUNDSOL       = (-30);
        
        /// <summary>
        /// No MRM情報Version
        /// </summary>
        public const int GCMS_COMPPKINFO_VERSION_NO_MRM = 1;
        /// <summary>
        /// MRM情報 Version
        /// </summary>
        public const int GCMS_COMPPKINFO_VERSION_MRM = 2;
        /// <summary>
        /// 標準物質ピーク仕様Version 3
        /// </summary>
        public const int GCMS_COMPPKINFO_VERSION = 3;

    }
}
