#region Using Directive

using System;
using System.Collections.Generic;

#endregion

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// LC Pump ラインパラメーターデータ管理クラス（パラメータセット+パラメータ+コンフィグストリーム）
    /// </summary>
    public partial class LCPumpParam : LSSParamData
    {
        #region const

        /// <summary>コンフィグストリーム パラメータ名：DevID </summary>
        private const string DEVICEID = "DevID";
        /// <summary>コンフィグストリーム パラメータ名：PUMPpumpMode </summary>
        private const string MODE = "PUMPpumpMode";
        /// <summary>コンフィグストリーム パラメータ名：DevN </summary>
        private const string PUMP_MODEL = "DevN";

        /// <summary>コンフィグストリーム パラメータ名：SV$DevID </summary>
        private const string VALVEDEVICEID = "SV$DevID";
        /// <summary>コンフィグストリーム パラメータ名：MixingMode </summary>
        private const string BLENDINGMODE = "MixingMode";

        /// <summary>コンフィグストリーム パラメータ名：ISO$aflow </summary>
        private const string ISO_AFLOW = "ISO$aflow";
        /// <summary>コンフィグストリーム パラメータ名：ISO$bflow </summary>
        private const string ISO_BFLOW = "ISO$bflow";
        /// <summary>コンフィグストリーム パラメータ名：ISO$cflow </summary>
        private const string ISO_CFLOW = "ISO$cflow";
        /// <summary>コンフィグストリーム パラメータ名：ISO$dflow </summary>
        private const string ISO_DFLOW = "ISO$dflow";

        /// <summary>コンフィグストリーム パラメータ名：ISO$pmax </summary>
        private const string ISO_PMAXA = "ISO$pmax";
        /// <summary>コンフィグストリーム パラメータ名：ISO$pmaxb </summary>
        private const string ISO_PMAXB = "ISO$pmaxb";
        /// <summary>コンフィグストリーム パラメータ名：ISO$pmaxc </summary>
        private const string ISO_PMAXC = "ISO$pmaxc";
        /// <summary>コンフィグストリーム パラメータ名：ISO$pmaxd </summary>
        private const string ISO_PMAXD = "ISO$pmaxd";

        /// <summary>コンフィグストリーム パラメータ名：ISO$pmin </summary>
        private const string ISO_PMINA = "ISO$pmin";
        /// <summary>コンフィグストリーム パラメータ名：ISO$pminb </summary>
        private const string ISO_PMINB = "ISO$pminb";
        /// <summary>コンフィグストリーム パラメータ名：ISO$pminc </summary>
        private const string ISO_PMINC = "ISO$pminc";
        /// <summary>コンフィグストリーム パラメータ名：ISO$pmind </summary>
        private const string ISO_PMIND = "ISO$pmind";

        /// <summary>コンフィグストリーム パラメータ名：BGE$tflow </summary>
        private const string BGE_TFLOW = "BGE$tflow";
        /// <summary>コンフィグストリーム パラメータ名：BGE$cflow </summary>
        private const string BGE_CFLOW = "BGE$cflow";
        /// <summary>コンフィグストリーム パラメータ名：BGE$dflow </summary>
        private const string BGE_DFLOW = "BGE$dflow";

        /// <summary>コンフィグストリーム パラメータ名：BGE$bconc </summary>
        private const string BGE_BCONC = "BGE$bconc";

        /// <summary>コンフィグストリーム パラメータ名：BGE$bcurv </summary>
        private const string BGE_BCURVE = "BGE$bcurv";

        /// <summary>
        /// コンフィグストリーム パラメータ名：BGE$pmax
        /// </summary>
        private const string BGE_PMAXA = "BGE$pmax";

        /// <summary>
        /// コンフィグストリーム パラメータ名：BGE$pmaxb
        /// </summary>
        private const string BGE_PMAXB = "BGE$pmaxb";

        /// <summary>
        /// コンフィグストリーム パラメータ名：BGE$pmaxc
        /// </summary>
        private const string BGE_PMAXC = "BGE$pmaxc";

        /// <summary>
        /// コンフィグストリーム パラメータ名：BGE$pmaxd
        /// </summary>
        private const string BGE_PMAXD = "BGE$pmaxd";

        /// <summary>
        /// コンフィグストリーム パラメータ名：BGE$pmin
        /// </summary>
        private const string BGE_PMINA = "BGE$pmin";

        /// <summary>
        /// コンフィグストリーム パラメータ名：BGE$pminb
        /// </summary>
        private const string BGE_PMINB = "BGE$pminb";

        /// <summary>
        /// コンフィグストリーム パラメータ名：BGE$pminc
        /// </summary>
        private const string BGE_PMINC = "BGE$pminc";

        /// <summary>
        /// コンフィグストリーム パラメータ名：BGE$pmind
        /// </summary>
        private const string BGE_PMIND = "BGE$pmind";

        /// <summary>
        /// コンフィグストリーム パラメータ名：TGE$tflow
        /// </summary>
        private const string TGE_TFLOW = "TGE$tflow";

        /// <summary>
        /// コンフィグストリーム パラメータ名：TGE$dflow
        /// </summary>
        private const string TGE_DFLOW = "TGE$dflow";

        /// <summary>
        /// コンフィグストリーム パラメータ名：TGE$bconc
        /// </summary>
        private const string TGE_BCONC = "TGE$bconc";

        /// <summary>
        /// コンフィグストリーム パラメータ名：TGE$cconc
        /// </summary>
        private const string TGE_CCONC = "TGE$cconc";

        /// <summary>
        /// コンフィグストリーム パラメータ名：TGE$bcurv
        /// </summary>
        private const string TGE_BCURVE = "TGE$bcurv";

        /// <summary>
        /// コンフィグストリーム パラメータ名：TGE$ccurv
        /// </summary>
        private const string TGE_CCURVE = "TGE$ccurv";

        /// <summary>
        /// コンフィグストリーム パラメータ名：TGE$pmax
        /// </summary>
        private const string TGE_PMAXA = "TGE$pmax";

        /// <summary>
        /// コンフィグストリーム パラメータ名：TGE$pmaxb
        /// </summary>
        private const string TGE_PMAXB = "TGE$pmaxb";

        /// <summary>
        /// コンフィグストリーム パラメータ名：TGE$pmaxc
        /// </summary>
        private const string TGE_PMAXC = "TGE$pmaxc";

        /// <summary>
        /// コンフィグストリーム パラメータ名：TGE$pmaxd
        /// </summary>
        private const string TGE_PMAXD = "TGE$pmaxd";

        /// <summary>
        /// コンフィグストリーム パラメータ名：TGE$pmin
        /// </summary>
        private const string TGE_PMINA = "TGE$pmin";

        /// <summary>
        /// コンフィグストリーム パラメータ名：TGE$pminb
        /// </summary>
        private const string TGE_PMINB = "TGE$pminb";

        /// <summary>
        /// コンフィグストリーム パラメータ名：TGE$pminc
        /// </summary>
        private const string TGE_PMINC = "TGE$pminc";

        /// <summary>
        /// コンフィグストリーム パラメータ名：TGE$pmind
        /// </summary>
        private const string TGE_PMIND = "TGE$pmind";

        /// <summary>
        /// コンフィグストリーム パラメータ名：LPGE$tflow
        /// </summary>
        private const string LPGE_TFLOW = "LPGE$tflow";

        /// <summary>
        /// コンフィグストリーム パラメータ名：LPGE$bflow
        /// </summary>
        private const string LPGE_BFLOW = "LPGE$bflow";

        /// <summary>
        /// コンフィグストリーム パラメータ名：LPGE$cflow
        /// </summary>
        private const string LPGE_CFLOW = "LPGE$cflow";

        /// <summary>
        /// コンフィグストリーム パラメータ名：LPGE$dflow
        /// </summary>
        private const string LPGE_DFLOW = "LPGE$dflow";

        /// <summary>
        /// コンフィグストリーム パラメータ名：LPGE$bconc
        /// </summary>
        private const string LPGE_BCONC = "LPGE$bconc";

        /// <summary>
        /// コンフィグストリーム パラメータ名：LPGE$cconc
        /// </summary>
        private const string LPGE_CCONC = "LPGE$cconc";

        /// <summary>
        /// コンフィグストリーム パラメータ名：LPGE$dconc
        /// </summary>
        private const string LPGE_DCONC = "LPGE$dconc";

        /// <summary>
        /// コンフィグストリーム パラメータ名：LPGE$bcurv
        /// </summary>
        private const string LPGE_BCURVE = "LPGE$bcurv";

        /// <summary>
        /// コンフィグストリーム パラメータ名：LPGE$ccurv
        /// </summary>
        private const string LPGE_CCURVE = "LPGE$ccurv";

        /// <summary>
        /// コンフィグストリーム パラメータ名：LPGE$dcurv
        /// </summary>
        private const string LPGE_DCURVE = "LPGE$dcurv";

        /// <summary>
        /// コンフィグストリーム パラメータ名：LPGE$pmax
        /// </summary>
        private const string LPGE_PMAXA = "LPGE$pmax";

        /// <summary>
        /// コンフィグストリーム パラメータ名：LPGE$pmaxb
        /// </summary>
        private const string LPGE_PMAXB = "LPGE$pmaxb";

        /// <summary>
        /// コンフィグストリーム パラメータ名：LPGE$pmaxc
        /// </summary>
        private const string LPGE_PMAXC = "LPGE$pmaxc";

        /// <summary>
        /// コンフィグストリーム パラメータ名：LPGE$pmaxd
        /// </summary>
        private const string LPGE_PMAXD = "LPGE$pmaxd";

        /// <summary>
        /// コンフィグストリーム パラメータ名：LPGE$pmin
        /// </summary>
        private const string LPGE_PMINA = "LPGE$pmin";

        /// <summary>
        /// コンフィグストリーム パラメータ名：LPGE$pminb
        /// </summary>
        private const string LPGE_PMINB = "LPGE$pminb";

        /// <summary>
        /// コンフィグストリーム パラメータ名：LPGE$pminc
        /// </summary>
        private const string LPGE_PMINC = "LPGE$pminc";

        /// <summary>
        /// コンフィグストリーム パラメータ名：LPGE$pmind
        /// </summary>
        private const string LPGE_PMIND = "LPGE$pmind";

        /// <summary>
        /// コンフィグストリーム パラメータ名：BGEx2$tflow
        /// </summary>
        private const string BGEx2_TFLOW = "BGEx2$tflow";

        /// <summary>
        /// コンフィグストリーム パラメータ名：BGEx2$tflow2
        /// </summary>
        private const string BGEx2_TFLOW3 = "BGEx2$tflow2";

        /// <summary>
        /// コンフィグストリーム パラメータ名：BGEx2$bconc
        /// </summary>
        private const string BGEx2_BCONC = "BGEx2$bconc";

        /// <summary>
        /// コンフィグストリーム パラメータ名：BGEx2$bconc2
        /// </summary>
        private const string BGEx2_BCONC3 = "BGEx2$bconc2";

        /// <summary>
        /// コンフィグストリーム パラメータ名：BGEx2$bcurv
        /// </summary>
        private const string BGEx2_BCURVE = "BGEx2$bcurv";

        /// <summary>
        /// コンフィグストリーム パラメータ名：BGEx2$bcurv2
        /// </summary>
        private const string BGEx2_BCURVE3 = "BGEx2$bcurv2";

        /// <summary>
        /// コンフィグストリーム パラメータ名：BGEx2$pmax
        /// </summary>
        private const string BGEx2_PMAXA = "BGEx2$pmax";

        /// <summary>
        /// コンフィグストリーム パラメータ名：BGEx2$pmaxb
        /// </summary>
        private const string BGEx2_PMAXB = "BGEx2$pmaxb";

        /// <summary>
        /// コンフィグストリーム パラメータ名：BGEx2$pmaxc
        /// </summary>
        private const string BGEx2_PMAXC = "BGEx2$pmaxc";

        /// <summary>
        /// コンフィグストリーム パラメータ名：BGEx2$pmaxd
        /// </summary>
        private const string BGEx2_PMAXD = "BGEx2$pmaxd";

        /// <summary>
        /// コンフィグストリーム パラメータ名：BGEx2$pmin
        /// </summary>
        private const string BGEx2_PMINA = "BGEx2$pmin";

        /// <summary>
        /// コンフィグストリーム パラメータ名：BGEx2$pminb
        /// </summary>
        private const string BGEx2_PMINB = "BGEx2$pminb";

        /// <summary>
        /// コンフィグストリーム パラメータ名：BGEx2$pminc
        /// </summary>
        private const string BGEx2_PMINC = "BGEx2$pminc";

        /// <summary>
        /// コンフィグストリーム パラメータ名：BGEx2$pmind
        /// </summary>
        private const string BGEx2_PMIND = "BGEx2$pmind";

        /// <summary>コンフィグストリーム パラメータ名：$bpump_tflow#1 </summary>
        private const string BPUMP_TFLOW_1 = "$bpump_tflow#1";

        /// <summary>コンフィグストリーム パラメータ名：$bpump_tflow#2 </summary>
        private const string BPUMP_TFLOW_2 = "$bpump_tflow#2";

        /// <summary>コンフィグストリーム パラメータ名：$bpump_tflow#3 </summary>
        private const string BPUMP_TFLOW_3 = "$bpump_tflow#3";

        /// <summary>コンフィグストリーム パラメータ名：$bpump_tflow#4 </summary>
        private const string BPUMP_TFLOW_4 = "$bpump_tflow#4";


        /// <summary>コンフィグストリーム パラメータ名：$bpump_bconc#1 </summary>
        private const string BPUMP_BCONC_1 = "$bpump_bconc#1";
        /// <summary>コンフィグストリーム パラメータ名：$bpump_bconc#2 </summary>
        private const string BPUMP_BCONC_2 = "$bpump_bconc#2";
        /// <summary>コンフィグストリーム パラメータ名：$bpump_bconc#3 </summary>
        private const string BPUMP_BCONC_3 = "$bpump_bconc#3";
        /// <summary>コンフィグストリーム パラメータ名：$bpump_bconc#4 </summary>
        private const string BPUMP_BCONC_4 = "$bpump_bconc#4";


        /// <summary>コンフィグストリーム パラメータ名：$bpump_bcurv#1 </summary>
        private const string BPUMP_BCURVE_1 = "$bpump_bcurv#1";
        /// <summary>コンフィグストリーム パラメータ名：$bpump_bcurv#2 </summary>
        private const string BPUMP_BCURVE_2 = "$bpump_bcurv#2";
        /// <summary>コンフィグストリーム パラメータ名：$bpump_bcurv#3 </summary>
        private const string BPUMP_BCURVE_3 = "$bpump_bcurv#3";
        /// <summary>コンフィグストリーム パラメータ名：$bpump_bcurv#4 </summary>
        private const string BPUMP_BCURVE_4 = "$bpump_bcurv#4";

        /// <summary>コンフィグストリーム パラメータ名：PumpA_Flow </summary>
        private const string PUMPA_FLOW = "PumpA_Flow";

        /// <summary>コンフィグストリーム パラメータ名：PumpA_BConc </summary>
        private const string PUMPA_BCONC = "PumpA_BConc";

        /// <summary>コンフィグストリーム パラメータ名：PumpA_BCurve </summary>
        private const string PUMPA_BCURVE = "PumpA_BCurve";

        /// <summary>コンフィグストリーム パラメータ名：PumpA_PMax </summary>
        private const string PUMPA_PMAX = "PumpA_PMax";

        /// <summary>コンフィグストリーム パラメータ名：PumpA_PMin </summary>
        private const string PUMPA_PMIN = "PumpA_PMin";

        /// <summary>コンフィグストリーム パラメータ名：SV$DevN </summary>
        private const string SOLENOIDVALVENAME = "SV$DevN";
        /// <summary>コンフィグストリーム パラメータ名：PUMPpasv </summary>
        private const string SOLENOIDVALVEA = "PUMPpasv";
        /// <summary>コンフィグストリーム パラメータ名：PUMPpbsv </summary>
        private const string SOLENOIDVALVEB = "PUMPpbsv";
        /// <summary>コンフィグストリーム パラメータ名：PUMPpcsv </summary>
        private const string SOLENOIDVALVEC = "PUMPpcsv";
        /// <summary>コンフィグストリーム パラメータ名：PUMPpdsv </summary>
        private const string SOLENOIDVALVED = "PUMPpdsv";

        /// <summary>コンフィグストリーム パラメータ名：PUMPCmpOvrRid#1 </summary>
        private const string PUMPA_COMPRESSIBILITYSETTING = "PUMPCmpOvrRid#1";
        /// <summary>コンフィグストリーム パラメータ名：PUMPCmpOvrRid#2 </summary>
        private const string PUMPB_COMPRESSIBILITYSETTING = "PUMPCmpOvrRid#2";
        /// <summary>コンフィグストリーム パラメータ名：PUMPCmpOvrRid#3 </summary>
        private const string PUMPC_COMPRESSIBILITYSETTING = "PUMPCmpOvrRid#3";
        /// <summary>コンフィグストリーム パラメータ名：PUMPCmpOvrRid#4 </summary>
        private const string PUMPD_COMPRESSIBILITYSETTING = "PUMPCmpOvrRid#4";

        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpLst#1 </summary>
        private const string PUMPA_COMPLST1 = "PUMP_CmpLst#1";
        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpLst#1-2 </summary>
        private const string PUMPA_COMPLST2 = "PUMP_CmpLst#1-2";
        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpLst#1-3 </summary>
        private const string PUMPA_COMPLST3 = "PUMP_CmpLst#1-3";
        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpLst#1-4 </summary>
        private const string PUMPA_COMPLST4 = "PUMP_CmpLst#1-4";

        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpLst#2 </summary>
        private const string PUMPB_COMPLST1 = "PUMP_CmpLst#2";
        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpLst#2-2 </summary>
        private const string PUMPB_COMPLST2 = "PUMP_CmpLst#2-2";
        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpLst#2-3 </summary>
        private const string PUMPB_COMPLST3 = "PUMP_CmpLst#2-3";
        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpLst#2-4 </summary>
        private const string PUMPB_COMPLST4 = "PUMP_CmpLst#2-4";

        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpLst#3 </summary>
        private const string PUMPC_COMPLST1 = "PUMP_CmpLst#3";
        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpLst#3-2 </summary>
        private const string PUMPC_COMPLST2 = "PUMP_CmpLst#3-2";
        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpLst#3-3 </summary>
        private const string PUMPC_COMPLST3 = "PUMP_CmpLst#3-3";
        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpLst#3-4 </summary>
        private const string PUMPC_COMPLST4 = "PUMP_CmpLst#3-4";

        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpLst#4 </summary>
        private const string PUMPD_COMPLST1 = "PUMP_CmpLst#4";
        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpLst#4-2 </summary>
        private const string PUMPD_COMPLST2 = "PUMP_CmpLst#4-2";
        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpLst#4-3 </summary>
        private const string PUMPD_COMPLST3 = "PUMP_CmpLst#4-3";
        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpLst#4-4 </summary>
        private const string PUMPD_COMPLST4 = "PUMP_CmpLst#4-4";

        /// <summary>PumpA “モバイルフェーズ名”#1 </summary>
        private const string PUMPA_MOBILEPHASE_NAME1A = "PumpA_MobilePhaseName#1A";
        /// <summary>PumpB “モバイルフェーズ名”#1 </summary>
        private const string PUMPB_MOBILEPHASE_NAME1A = "PumpB_MobilePhaseName#1A";
        /// <summary>PumpC “モバイルフェーズ名”#1 </summary>
        private const string PUMPC_MOBILEPHASE_NAME1A = "PumpC_MobilePhaseName#1A";
        /// <summary>PumpD “モバイルフェーズ名”#1 </summary>
        private const string PUMPD_MOBILEPHASE_NAME1A = "PumpD_MobilePhaseName#1A";

        /// <summary>PumpA “モバイルフェーズ名”#2 </summary>
        private const string PUMPA_MOBILEPHASE_NAME2A = "PumpA_MobilePhaseName#2A";
        /// <summary>PumpB “モバイルフェーズ名”#2 </summary>
        private const string PUMPB_MOBILEPHASE_NAME2A = "PumpB_MobilePhaseName#2A";
        /// <summary>PumpC “モバイルフェーズ名”#2 </summary>
        private const string PUMPC_MOBILEPHASE_NAME2A = "PumpC_MobilePhaseName#2A";
        /// <summary>PumpD “モバイルフェーズ名”#2 </summary>
        private const string PUMPD_MOBILEPHASE_NAME2A = "PumpD_MobilePhaseName#2A";

        /// <summary>PumpA “モバイルフェーズ名”#3 </summary>
        private const string PUMPA_MOBILEPHASE_NAME3A = "PumpA_MobilePhaseName#3A";
        /// <summary>PumpB “モバイルフェーズ名”#3 </summary>
        private const string PUMPB_MOBILEPHASE_NAME3A = "PumpB_MobilePhaseName#3A";
        /// <summary>PumpC “モバイルフェーズ名”#3 </summary>
        private const string PUMPC_MOBILEPHASE_NAME3A = "PumpC_MobilePhaseName#3A";
        /// <summary>PumpD “モバイルフェーズ名”#3 </summary>
        private const string PUMPD_MOBILEPHASE_NAME3A = "PumpD_MobilePhaseName#3A";

        /// <summary>PumpA “モバイルフェーズ名”#4 </summary>
        private const string PUMPA_MOBILEPHASE_NAME4A = "PumpA_MobilePhaseName#4A";
        /// <summary>PumpB “モバイルフェーズ名”#4 </summary>
        private const string PUMPB_MOBILEPHASE_NAME4A = "PumpB_MobilePhaseName#4A";
        /// <summary>PumpC “モバイルフェーズ名”#4 </summary>
        private const string PUMPC_MOBILEPHASE_NAME4A = "PumpC_MobilePhaseName#4A";
        /// <summary>PumpD “モバイルフェーズ名”#4 </summary>
        private const string PUMPD_MOBILEPHASE_NAME4A = "PumpD_MobilePhaseName#4A";

        /// <summary>PumpA “モバイルフェーズ名”#1 </summary>
        private const string PUMPA_MOBILEPHASE_NAME1B = "PumpA_MobilePhaseName#1B";
        /// <summary>PumpB “モバイルフェーズ名”#1 </summary>
        private const string PUMPB_MOBILEPHASE_NAME1B = "PumpB_MobilePhaseName#1B";
        /// <summary>PumpC “モバイルフェーズ名”#1 </summary>
        private const string PUMPC_MOBILEPHASE_NAME1B = "PumpC_MobilePhaseName#1B";
        /// <summary>PumpD “モバイルフェーズ名”#1 </summary>
        private const string PUMPD_MOBILEPHASE_NAME1B = "PumpD_MobilePhaseName#1B";

        /// <summary>PumpA “モバイルフェーズ名”#2 </summary>
        private const string PUMPA_MOBILEPHASE_NAME2B = "PumpA_MobilePhaseName#2B";
        /// <summary>PumpB “モバイルフェーズ名”#2 </summary>
        private const string PUMPB_MOBILEPHASE_NAME2B = "PumpB_MobilePhaseName#2B";
        /// <summary>PumpC “モバイルフェーズ名”#2 </summary>
        private const string PUMPC_MOBILEPHASE_NAME2B = "PumpC_MobilePhaseName#2B";
        /// <summary>PumpD “モバイルフェーズ名”#2 </summary>
        private const string PUMPD_MOBILEPHASE_NAME2B = "PumpD_MobilePhaseName#2B";

        /// <summary>PumpA “モバイルフェーズ名”#3 </summary>
        private const string PUMPA_MOBILEPHASE_NAME3B = "PumpA_MobilePhaseName#3B";
        /// <summary>PumpB “モバイルフェーズ名”#3 </summary>
        private const string PUMPB_MOBILEPHASE_NAME3B = "PumpB_MobilePhaseName#3B";
        /// <summary>PumpC “モバイルフェーズ名”#3 </summary>
        private const string PUMPC_MOBILEPHASE_NAME3B = "PumpC_MobilePhaseName#3B";
        /// <summary>PumpD “モバイルフェーズ名”#3 </summary>
        private const string PUMPD_MOBILEPHASE_NAME3B = "PumpD_MobilePhaseName#3B";

        /// <summary>PumpA “モバイルフェーズ名”#4 </summary>
        private const string PUMPA_MOBILEPHASE_NAME4B = "PumpA_MobilePhaseName#4B";
        /// <summary>PumpB “モバイルフェーズ名”#4 </summary>
        private const string PUMPB_MOBILEPHASE_NAME4B = "PumpB_MobilePhaseName#4B";
        /// <summary>PumpC “モバイルフェーズ名”#4 </summary>
        private const string PUMPC_MOBILEPHASE_NAME4B = "PumpC_MobilePhaseName#4B";
        /// <summary>PumpD “モバイルフェーズ名”#4 </summary>
        private const string PUMPD_MOBILEPHASE_NAME4B = "PumpD_MobilePhaseName#4B";
        
        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpVal#1 </summary>
        private const string PUMPA_COMPVAL1 = "PUMP_CmpVal#1";
        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpVal#1-2 </summary>
        private const string PUMPA_COMPVAL2 = "PUMP_CmpVal#1-2";
        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpVal#1-3 </summary>
        private const string PUMPA_COMPVAL3 = "PUMP_CmpVal#1-3";
        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpVal#1-4 </summary>
        private const string PUMPA_COMPVAL4 = "PUMP_CmpVal#1-4";

        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpVal#2 </summary>
        private const string PUMPB_COMPVAL1 = "PUMP_CmpVal#2";
        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpVal#2-2 </summary>
        private const string PUMPB_COMPVAL2 = "PUMP_CmpVal#2-2";
        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpVal#2-3 </summary>
        private const string PUMPB_COMPVAL3 = "PUMP_CmpVal#2-3";
        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpVal#2-4 </summary>
        private const string PUMPB_COMPVAL4 = "PUMP_CmpVal#2-4";

        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpVal#3 </summary>
        private const string PUMPC_COMPVAL1 = "PUMP_CmpVal#3";
        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpVal#3-2 </summary>
        private const string PUMPC_COMPVAL2 = "PUMP_CmpVal#3-2";
        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpVal#3-3 </summary>
        private const string PUMPC_COMPVAL3 = "PUMP_CmpVal#3-3";
        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpVal#3-4 </summary>
        private const string PUMPC_COMPVAL4 = "PUMP_CmpVal#3-4";

        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpVal#4 </summary>
        private const string PUMPD_COMPVAL1 = "PUMP_CmpVal#4";
        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpVal#4-2 </summary>
        private const string PUMPD_COMPVAL2 = "PUMP_CmpVal#4-2";
        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpVal#4-3 </summary>
        private const string PUMPD_COMPVAL3 = "PUMP_CmpVal#4-3";
        /// <summary>コンフィグストリーム パラメータ名：PUMP_CmpVal#4-4 </summary>
        private const string PUMPD_COMPVAL4 = "PUMP_CmpVal#4-4";

        /// <summary>コンフィグストリーム パラメータ名：PumpA_Compressibility#1B </summary>
        private const string PUMPA_COMPVAL1B = "PumpA_Compressibility#1B";
        /// <summary>コンフィグストリーム パラメータ名：PumpA_Compressibility#2B </summary>
        private const string PUMPA_COMPVAL2B = "PumpA_Compressibility#2B";
        /// <summary>コンフィグストリーム パラメータ名：PumpA_Compressibility#3B </summary>
        private const string PUMPA_COMPVAL3B = "PumpA_Compressibility#3B";
        /// <summary>コンフィグストリーム パラメータ名：PumpA_Compressibility#4B </summary>
        private const string PUMPA_COMPVAL4B = "PumpA_Compressibility#4B";

        /// <summary>コンフィグストリーム パラメータ名：PumpB_Compressibility#1B </summary>
        private const string PUMPB_COMPVAL1B = "PumpB_Compressibility#1B";
        /// <summary>コンフィグストリーム パラメータ名：PumpB_Compressibility#2B </summary>
        private const string PUMPB_COMPVAL2B = "PumpB_Compressibility#2B";
        /// <summary>コンフィグストリーム パラメータ名：PumpB_Compressibility#3B </summary>
        private const string PUMPB_COMPVAL3B = "PumpB_Compressibility#3B";
        /// <summary>コンフィグストリーム パラメータ名：PumpB_Compressibility#4B </summary>
        private const string PUMPB_COMPVAL4B = "PumpB_Compressibility#4B";

        /// <summary>コンフィグストリーム パラメータ名：PumpC_Compressibility#1B </summary>
        private const string PUMPC_COMPVAL1B = "PumpC_Compressibility#1B";
        /// <summary>コンフィグストリーム パラメータ名：PumpC_Compressibility#2B </summary>
        private const string PUMPC_COMPVAL2B = "PumpC_Compressibility#2B";
        /// <summary>コンフィグストリーム パラメータ名：PumpC_Compressibility#3B </summary>
        private const string PUMPC_COMPVAL3B = "PumpC_Compressibility#3B";
        /// <summary>コンフィグストリーム パラメータ名：PumpC_Compressibility#4B </summary>
        private const string PUMPC_COMPVAL4B = "PumpC_Compressibility#4B";

        /// <summary>コンフィグストリーム パラメータ名：PumpD_Compressibility#1B </summary>
        private const string PUMPD_COMPVAL1B = "PumpD_Compressibility#1B";
        /// <summary>コンフィグストリーム パラメータ名：PumpD_Compressibility#2B </summary>
        private const string PUMPD_COMPVAL2B = "PumpD_Compressibility#2B";
        /// <summary>コンフィグストリーム パラメータ名：PumpD_Compressibility#3B </summary>
        private const string PUMPD_COMPVAL3B = "PumpD_Compressibility#3B";
        /// <summary>コンフィグストリーム パラメータ名：PumpD_Compressibility#4B </summary>
        private const string PUMPD_COMPVAL4B = "PumpD_Compressibility#4B";

        /// <summary>コンフィグストリーム パラメータ名：PumpA_Compressibility#1A </summary>
        private const string PUMPACOMPRESSIBILITY = "PumpA_Compressibility#1A";

        /// <summary>コンフィグストリーム パラメータ名：PumpB_Compressibility#1A </summary>
        private const string PUMPBCOMPRESSIBILITY = "PumpB_Compressibility#1A";

        /// <summary>コンフィグストリーム パラメータ名：PumpParametersType </summary>
        private const string PUMP_PARAMTYPE = "PumpParametersType";

        #endregion

        #region フィールド

        /// <summary> PumpA自身のコンフィグストリームを保持するディクショナリ </summary>
        private Dictionary<LSSParameterKey, LSSParameterValue> PumpA_ParamDictionary = null;
        /// <summary> PumpB自身のコンフィグストリームを保持するディクショナリ</summary>
        private Dictionary<LSSParameterKey, LSSParameterValue> PumpB_ParamDictionary = null;
        /// <summary> PumpC自身のコンフィグストリームを保持するディクショナリ</summary>
        private Dictionary<LSSParameterKey, LSSParameterValue> PumpC_ParamDictionary = null;
        /// <summary> PumpD自身のコンフィグストリームを保持するディクショナリ</summary>
        private Dictionary<LSSParameterKey, LSSParameterValue> PumpD_ParamDictionary = null;

        /// <summary> ポンプ動作モデータ保持ディクショナリ </summary>
        private Dictionary<int?, PUMP_MODE> PUMP_MODE_Dictionary = null;

        /// <summary> SVのDeviceIDディクショナリ（FCV-11AL用） </summary>
        private Dictionary<float?, PUMP_SV> PUMP_SV_FCV_11AL_Dictionary = null;
        /// <summary> SVのDeviceIDディクショナリ（FCV-11AL用：ユニット2） </summary>
        private Dictionary<float?, PUMP_SV> PUMP_SV_FCV_11ALUnit2_Dictionary = null;
        /// <summary> SVのDeviceIDディクショナリ（FCV-10AL用） </summary>
        private Dictionary<float?, PUMP_SV> PUMP_SV_FCV_10AL_Dictionary = null;
        /// <summary> SVのDeviceIDディクショナリ（FCV-10ALvp用） </summary>
        private Dictionary<float?, PUMP_SV> PUMP_SV_FCV_10ALvp_Dictionary = null;
        /// <summary> SVのDeviceIDディクショナリ（FCV-15AL用） </summary>
        private Dictionary<float?, PUMP_SV> PUMP_SV_FCV_15AL_Dictionary = null;
        /// <summary> SVのDeviceIDディクショナリ（FCV-11ALs用） </summary>
        private Dictionary<float?, PUMP_SV> PUMP_SV_FCV_11ALS_Dictionary = null;
        /// <summary> SVのDeviceIDディクショナリ（FCV-11ALs用：ユニット2） </summary>
        private Dictionary<float?, PUMP_SV> PUMP_SV_FCV_11ALSUnit2_Dictionary = null;
        /// <summary> SVのDeviceIDディクショナリ（FCV-7AL用） </summary>
        private Dictionary<float?, PUMP_SV> PUMP_SV_FCV_7AL_Dictionary = null;
        /// <summary> SVのDeviceIDディクショナリ（FCV-130AL用） </summary>
        private Dictionary<float?, PUMP_SV> PUMP_SV_FCV_130AL_Dictionary = null;
        /// <summary> SVのDeviceIDディクショナリ（FCV-230AL用） </summary>
        private Dictionary<float?, PUMP_SV> PUMP_SV_FCV_230AL_Dictionary = null;
        /// <summary> SVのDeviceIDディクショナリ（FCV-230AL2用） </summary>
        private Dictionary<float?, PUMP_SV> PUMP_SV_FCV_230AL2_Dictionary = null;
        /// <summary> SVのDeviceIDディクショナリ（LPGE-Unit用） </summary>
        private Dictionary<float?, PUMP_SV> PUMP_SV_LPGEUnit_Dictionary = null;
        /// <summary> SVのDeviceIDディクショナリ（切替バルブ用） </summary>
        private Dictionary<float?, PUMP_SV> PUMP_SV_SWITCHINGVALVE_Dictionary = null;
        /// <summary> SVのDeviceIDディクショナリ（FCV-11ALvp用）  </summary>
        private Dictionary<float?, PUMP_SV> PUMP_SV_FCV_11ALvp_Dictionary = null;
        /// <summary> SVのDeviceIDディクショナリ（FCV-200ALp用）  </summary>
        private Dictionary<float?, PUMP_SV> PUMP_SV_FCV_200AL_Dictionary = null;
        /// <summary> デバイスIDから対象システムを判定するディクショナリ(4連デジタルプレッシャレギュレータ用) </summary>
        private Dictionary<int?, PUMP_CMPLIST> PUMP_CmpLst_Dictionary = null;
        /// <summary> 各圧縮性設定リストを保持したディクショナリを作成 </summary>
        private Dictionary<PUMP_CMPLIST, float?> PUMP_Compressibility_Dictionary = null;
        /// <summary> 4連デジタルプレッシャレギュレータ適応デバイスポンプリスト </summary>
        private List<LC_DeviceID_Pump> PUMP_CompressiblePumpList = null;
        /// <summary> 40Series判定用のポンプリスト </summary>
        private List<LC_DeviceID_Pump> PUMP_40Series = null;
        #endregion 

        #region プロパティ

        /// <summary>圧力単位</summary>
        public SCL_PUNIT PressUnit
        {
            get;
            set;
        }

        /// <summary>PumpADeviceID</summary>
        internal LC_DeviceID_Pump PumpADeviceID
        {
            get
            {
                // NoDevice is the default, so an absent or unreadable DevID entry reports "no pump
                // fitted" rather than throwing.
                LC_DeviceID_Pump deviceID = LC_DeviceID_Pump.NoDevice;
                LSSParameterValue lsParamVal;
                // The key pairs the shared configuration-stream section name with DevID; only pump
                // A's own dictionary is read, so another pump's DevID never leaks into this
                // result.
                if (this.PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(LSSParamData.CONFIGSTREAM, DEVICEID), out lsParamVal))
                {
                    try
                    {
                        // Enum.ToObject accepts any integral value, including numbers the enum
                        // does not define, so an unknown model number comes back as an undefined
                        // LC_DeviceID_Pump value rather than NoDevice. Comparisons such as the
                        // binary-pump checks then simply fail to match.
                        deviceID = (LC_DeviceID_Pump)Enum.ToObject(typeof(LC_DeviceID_Pump), lsParamVal.paramValue);
                    }
                    catch (Exception)
                    {
                        // Enum.ToObject throws for a null value or a non-integral type such as a
                        // string or float; either case is folded into NoDevice, so callers only
                        // ever have to test one "nothing usable" value.
                        deviceID = LC_DeviceID_Pump.NoDevice;
                    }
                }

                // The result is rebuilt on every read, so it always reflects the current
                // dictionary contents rather than a cached value.
                return deviceID;
            }
        }

        /// <summary>PumpBDeviceID</summary>
        internal LC_DeviceID_Pump PumpBDeviceID
        {
            get
            {
                LC_DeviceID_Pump deviceID = LC_DeviceID_Pump.NoDevice;
                LSSParameterValue lsParamVal;
                // Same lookup as pump A, but against pump B's dictionary; each pump keeps its own
                // DevID under the same parameter name.
                if (this.PumpB_ParamDictionary.TryGetValue(new LSSParameterKey(LSSParamData.CONFIGSTREAM, DEVICEID), out lsParamVal))
                {
                    try
                    {
                        // An undefined integral value passes through unchanged here as well; only
                        // an unconvertible value falls back to NoDevice.
                        deviceID = (LC_DeviceID_Pump)Enum.ToObject(typeof(LC_DeviceID_Pump), lsParamVal.paramValue);
                    }
                    catch (Exception)
                    {
                        deviceID = LC_DeviceID_Pump.NoDevice;
                    }
                }

                return deviceID;
            }
        }

        /// <summary>PumpCDeviceID</summary>
        internal LC_DeviceID_Pump PumpCDeviceID
        {
            get
            {
                LC_DeviceID_Pump deviceID = LC_DeviceID_Pump.NoDevice;
                LSSParameterValue lsParamVal;
                // Reads pump C's own dictionary, with the same missing-key and conversion rules as
                // pumps A and B.
                if (this.PumpC_ParamDictionary.TryGetValue(new LSSParameterKey(LSSParamData.CONFIGSTREAM, DEVICEID), out lsParamVal))
                {
                    try
                    {
                        deviceID = (LC_DeviceID_Pump)Enum.ToObject(typeof(LC_DeviceID_Pump), lsParamVal.paramValue);
                    }
                    catch (Exception)
                    {
                        deviceID = LC_DeviceID_Pump.NoDevice;
                    }
                }

                return deviceID;
            }
        }

        /// <summary>PumpDDeviceID</summary>
        internal LC_DeviceID_Pump PumpDDeviceID
        {
            get
            {
                LC_DeviceID_Pump deviceID = LC_DeviceID_Pump.NoDevice;
                LSSParameterValue lsParamVal;
                // Reads pump D's own dictionary, with the same missing-key and conversion rules as
                // the other pumps.
                if (this.PumpD_ParamDictionary.TryGetValue(new LSSParameterKey(LSSParamData.CONFIGSTREAM, DEVICEID), out lsParamVal))
                {
                    try
                    {
                        deviceID = (LC_DeviceID_Pump)Enum.ToObject(typeof(LC_DeviceID_Pump), lsParamVal.paramValue);
                    }
                    catch (Exception)
                    {
                        deviceID = LC_DeviceID_Pump.NoDevice;
                    }
                }

                return deviceID;
            }
        }

        /// <summary>PumpAValveID</summary>
        internal LC_DeviceID_Valve ValveADeviceID
        {
            get
            {
                // The valve model is stored in the pump's dictionary under SV$DevID, so each pump
                // line reports its own valve. A missing entry means NoDevice.
                LC_DeviceID_Valve deviceID = LC_DeviceID_Valve.NoDevice;
                LSSParameterValue lsParamVal;
                if (this.PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(LSSParamData.CONFIGSTREAM, VALVEDEVICEID), out lsParamVal))
                {
                    try
                    {
                        // As with the pump ID, an integral value that the enum does not define is
                        // returned as is, while a null or non-integral value falls into the catch
                        // and becomes NoDevice.
                        deviceID = (LC_DeviceID_Valve)Enum.ToObject(typeof(LC_DeviceID_Valve), lsParamVal.paramValue);
                    }
                    catch (Exception)
                    {
                        deviceID = LC_DeviceID_Valve.NoDevice;
                    }
                }

                return deviceID;
            }
        }

        /// <summary>PumpBValveID</summary>
        internal LC_DeviceID_Valve ValveBDeviceID
        {
            get
            {
                LC_DeviceID_Valve deviceID = LC_DeviceID_Valve.NoDevice;
                LSSParameterValue lsParamVal;
                // Pump B's valve is read from pump B's dictionary, never from pump A's.
                if (this.PumpB_ParamDictionary.TryGetValue(new LSSParameterKey(LSSParamData.CONFIGSTREAM, VALVEDEVICEID), out lsParamVal))
                {
                    try
                    {
                        deviceID = (LC_DeviceID_Valve)Enum.ToObject(typeof(LC_DeviceID_Valve), lsParamVal.paramValue);
                    }
                    catch (Exception)
                    {
                        deviceID = LC_DeviceID_Valve.NoDevice;
                    }
                }

                return deviceID;
            }
        }

        /// <summary>PumpCValveID</summary>
        internal LC_DeviceID_Valve ValveCDeviceID
        {
            get
            {
                LC_DeviceID_Valve deviceID = LC_DeviceID_Valve.NoDevice;
                LSSParameterValue lsParamVal;
                // Pump C's valve is read from pump C's dictionary.
                if (this.PumpC_ParamDictionary.TryGetValue(new LSSParameterKey(LSSParamData.CONFIGSTREAM, VALVEDEVICEID), out lsParamVal))
                {
                    try
                    {
                        deviceID = (LC_DeviceID_Valve)Enum.ToObject(typeof(LC_DeviceID_Valve), lsParamVal.paramValue);
                    }
                    catch (Exception)
                    {
                        deviceID = LC_DeviceID_Valve.NoDevice;
                    }
                }

                return deviceID;
            }
        }

        /// <summary>PumpDValveID</summary>
        internal LC_DeviceID_Valve ValveDDeviceID
        {
            get
            {
                LC_DeviceID_Valve deviceID = LC_DeviceID_Valve.NoDevice;
                LSSParameterValue lsParamVal;
                // Pump D's valve is read from pump D's dictionary.
                if (this.PumpD_ParamDictionary.TryGetValue(new LSSParameterKey(LSSParamData.CONFIGSTREAM, VALVEDEVICEID), out lsParamVal))
                {
                    try
                    {
                        deviceID = (LC_DeviceID_Valve)Enum.ToObject(typeof(LC_DeviceID_Valve), lsParamVal.paramValue);
                    }
                    catch (Exception)
                    {
                        deviceID = LC_DeviceID_Valve.NoDevice;
                    }
                }

                return deviceID;
            }
        }

        /// <summary>ValveChamberA</summary>
        internal bool BlendModeA
        {
            get
            {
                // Blending is off unless both the stored flag and the fitted valve allow it, so a
                // missing MixingMode entry yields false.
                bool blendMode = false;
                LSSParameterValue lsParamVal;
                if (this.PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(LSSParamData.CONFIGSTREAM, BLENDINGMODE), out lsParamVal))
                {
                    // Only the exact value 1 turns blending on; 0, 2 or any other number stays
                    // false. Convert.ToInt16 maps a null value to 0, so a null flag also reads as
                    // off. Because && short-circuits, the valve ID is looked up only when the flag
                    // is 1. Even with the flag set, a valve outside _capableOfBlendingValve,
                    // including NoDevice, keeps blending off.
                    if (Convert.ToInt16(lsParamVal.paramValue) == 1 && _capableOfBlendingValve.Contains(this.ValveADeviceID))
                    {
                        blendMode = true;
                    }
                }

                return blendMode;
            }
        }

        /// <summary>ValveChamberB</summary>
        internal bool BlendModeB
        {
            get
            {
                bool blendMode = false;
                LSSParameterValue lsParamVal;
                if (this.PumpB_ParamDictionary.TryGetValue(new LSSParameterKey(LSSParamData.CONFIGSTREAM, BLENDINGMODE), out lsParamVal))
                {
                    // The flag is tested against pump B's own valve (ValveBDeviceID), so a
                    // blend-capable valve on another pump does not enable blending here.
                    if (Convert.ToInt16(lsParamVal.paramValue) == 1 && _capableOfBlendingValve.Contains(this.ValveBDeviceID))
                    {
                        blendMode = true;
                    }
                }

                return blendMode;
            }
        }

        /// <summary>ValveChamberC</summary>
        internal bool BlendModeC
        {
            get
            {
                bool blendMode = false;
                LSSParameterValue lsParamVal;
                if (this.PumpC_ParamDictionary.TryGetValue(new LSSParameterKey(LSSParamData.CONFIGSTREAM, BLENDINGMODE), out lsParamVal))
                {
                    // The flag is tested against pump C's own valve.
                    if (Convert.ToInt16(lsParamVal.paramValue) == 1 && _capableOfBlendingValve.Contains(this.ValveCDeviceID))
                    {
                        blendMode = true;
                    }
                }

                return blendMode;
            }
        }

        /// <summary>ValveChamberD</summary>
        internal bool BlendModeD
        {
            get
            {
                bool blendMode = false;
                LSSParameterValue lsParamVal;
                if (this.PumpD_ParamDictionary.TryGetValue(new LSSParameterKey(LSSParamData.CONFIGSTREAM, BLENDINGMODE), out lsParamVal))
                {
                    // The flag is tested against pump D's own valve.
                    if (Convert.ToInt16(lsParamVal.paramValue) == 1 && _capableOfBlendingValve.Contains(this.ValveDDeviceID))
                    {
                        blendMode = true;
                    }
                }

                return blendMode;
            }
        }

        /// <summary> IsPumpABinaryPump </summary>
        internal bool IsPumpABinaryPump
        {
            get
            {
                // Only the LC20AB model counts as a binary pump. NoDevice, an unreadable ID and
                // any other model all give false.
                if (this.PumpADeviceID == LC_DeviceID_Pump.LC20AB)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary> IsPumpBBinaryPump </summary>
        internal bool IsPumpBBinaryPump
        {
            get
            {
                // The same single-model rule applies to pump B's device ID.
                if (this.PumpBDeviceID == LC_DeviceID_Pump.LC20AB)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary> IsPumpCBinaryPump </summary>
        internal bool IsPumpCBinaryPump
        {
            get
            {
                // The same single-model rule applies to pump C's device ID.
                if (this.PumpCDeviceID == LC_DeviceID_Pump.LC20AB)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary> IsPumpDBinaryPump </summary>
        internal bool IsPumpDBinaryPump
        {
            get
            {
                // The same single-model rule applies to pump D's device ID.
                if (this.PumpDDeviceID == LC_DeviceID_Pump.LC20AB)
                {
                    return true;
                }

                return false;
            }
        }

        #endregion

        #region 余白データ取得用フィールド

        /// <summary> "TFlow"のパラメータ名 </summary>
        private string _TFlowParamName = string.Empty;

        /// <summary> "TFlow3"のパラメータ名 </summary>
        private string _TFlow3ParamName = string.Empty;

        /// <summary> BinaryPumpのTFlow1パラメータ名 </summary>
        private string _BinaryPumpTFlow1ParamName = string.Empty;

        /// <summary> BinaryPumpのTFlow2パラメータ名 </summary>
        private string _BinaryPumpTFlow2ParamName = string.Empty;

        /// <summary> BinaryPumpのTFlow3パラメータ名 </summary>
        private string _BinaryPumpTFlow3ParamName = string.Empty;

        /// <summary> BinaryPumpのTFlow4パラメータ名 </summary>
        private string _BinaryPumpTFlow4ParamName = string.Empty;

        /// <summary> "aflow"のパラメータ名 </summary>
        private string _AFlowParamName = string.Empty;

        /// <summary> "bflow"のパラメータ名 </summary>
        private string _BFlowParamName = string.Empty;

        /// <summary> "cflow"のパラメータ名 </summary>
        private string _CFlowParamName = string.Empty;

        /// <summary> "dflow"のパラメータ名 </summary>
        private string _DFlowParamName = string.Empty;

        /// <summary> BConc のパラメータ名 </summary>
        private string _BConcParamName = string.Empty;

        /// <summary> BinaryPumpのBConc1パラメータ名 </summary>
        private string _BinaryPumpBConc1ParamName = string.Empty;

        /// <summary> BinaryPumpのBConc2パラメータ名 </summary>
        private string _BinaryPumpBConc2ParamName = string.Empty;

        /// <summary> BinaryPumpのBConc3パラメータ名 </summary>
        private string _BinaryPumpBConc3ParamName = string.Empty;

        /// <summary> BinaryPumpのBConc4パラメータ名 </summary>
        private string _BinaryPumpBConc4ParamName = string.Empty;

        /// <summary> CConc のパラメータ名 </summary>
        private string _CConcParamName = string.Empty;

        /// <summary> DConc のパラメータ名 </summary>
        private string _DConcParamName = string.Empty;

        /// <summary> BConc3 のパラメータ名 </summary>
        private string _BConc3ParamName = string.Empty;

        /// <summary> BCurveのパラメータ名 </summary>
        private string _BCurveParamName = string.Empty;

        /// <summary> BinaryPumpのBCurve1パラメータ名 </summary>
        private string _BinaryPumpBCurve1ParamName = string.Empty;

        /// <summary> BinaryPumpのBCurve2パラメータ名 </summary>
        private string _BinaryPumpBCurve2ParamName = string.Empty;

        /// <summary> BinaryPumpのBCurve3パラメータ名 </summary>
        private string _BinaryPumpBCurve3ParamName = string.Empty;

        /// <summary> BinaryPumpのBCurve4パラメータ名 </summary>
        private string _BinaryPumpBCurve4ParamName = string.Empty;

        /// <summary> CCurveのパラメータ名 </summary>
        private string _CCurveParamName = string.Empty;

        /// <summary> DCurveのパラメータ名 </summary>
        private string _DCurveParamName = string.Empty;

        /// <summary> BCurve3のパラメータ名 </summary>
        private string _BCurve3ParamName = string.Empty;

        /// <summary> “MAX Pressure”のパラメータ名 </summary>
        private string _PMaxAParamName = string.Empty;

        /// <summary> “MAX Pressure”のパラメータ名 </summary>
        private string _PMaxBParamName = string.Empty;

        /// <summary> “MAX Pressure”のパラメータ名 </summary>
        private string _PMaxCParamName = string.Empty;

        /// <summary> “MAX Pressure”のパラメータ名 </summary>
        private string _PMaxDParamName = string.Empty;

        /// <summary> “MIN Pressure”のパラメータ名 </summary>
        private string _PMinAParamName = string.Empty;

        /// <summary> “MIN Pressure”のパラメータ名 </summary>
        private string _PMinBParamName = string.Empty;

        /// <summary> “MIN Pressure”のパラメータ名 </summary>
        private string _PMinCParamName = string.Empty;

        /// <summary> “MIN Pressure”のパラメータ名 </summary>
        private string _PMinDParamName = string.Empty;

        /// <summary> ポンプA 圧縮性設定#1パラメータ名 </summary>
        private string _PumpACompressibility1ParamName = string.Empty;

        /// <summary> ポンプA 圧縮性設定#2パラメータ名 </summary>
        private string _PumpACompressibility2ParamName = string.Empty;

        /// <summary> ポンプA 圧縮性設定#3パラメータ名 </summary>
        private string _PumpACompressibility3ParamName = string.Empty;

        /// <summary> ポンプA 圧縮性設定#4パラメータ名 </summary>
        private string _PumpACompressibility4ParamName = string.Empty;

        /// <summary> ポンプB 圧縮性設定#1パラメータ名 </summary>
        private string _PumpBCompressibility1ParamName = string.Empty;

        /// <summary> ポンプB 圧縮性設定#2パラメータ名 </summary>
        private string _PumpBCompressibility2ParamName = string.Empty;

        /// <summary> ポンプB 圧縮性設定#3パラメータ名 </summary>
        private string _PumpBCompressibility3ParamName = string.Empty;

        /// <summary> ポンプB 圧縮性設定#4パラメータ名 </summary>
        private string _PumpBCompressibility4ParamName = string.Empty;

        /// <summary> ポンプC 圧縮性設定#1パラメータ名 </summary>
        private string _PumpCCompressibility1ParamName = string.Empty;

        /// <summary> ポンプC 圧縮性設定#2パラメータ名 </summary>
        private string _PumpCCompressibility2ParamName = string.Empty;

        /// <summary> ポンプC 圧縮性設定#3パラメータ名 </summary>
        private string _PumpCCompressibility3ParamName = string.Empty;

        /// <summary> ポンプC 圧縮性設定#4パラメータ名 </summary>
        private string _PumpCCompressibility4ParamName = string.Empty;

        /// <summary> ポンプD 圧縮性設定#1パラメータ名 </summary>
        private string _PumpDCompressibility1ParamName = string.Empty;

        /// <summary> ポンプD 圧縮性設定#2パラメータ名 </summary>
        private string _PumpDCompressibility2ParamName = string.Empty;

        /// <summary> ポンプD 圧縮性設定#3パラメータ名 </summary>
        private string _PumpDCompressibility3ParamName = string.Empty;

        /// <summary> ポンプD 圧縮性設定#4パラメータ名 </summary>
        private string _PumpDCompressibility4ParamName = string.Empty;

        /// <summary> ポンプA 圧縮性設定#1(B)パラメータ名 </summary>
        private string _PumpACompressibility1BParamName = string.Empty;

        /// <summary> ポンプA 圧縮性設定#2(B)パラメータ名 </summary>
        private string _PumpACompressibility2BParamName = string.Empty;

        /// <summary> ポンプA 圧縮性設定#3(B)パラメータ名 </summary>
        private string _PumpACompressibility3BParamName = string.Empty;

        /// <summary> ポンプA 圧縮性設定#4(B)パラメータ名 </summary>
        private string _PumpACompressibility4BParamName = string.Empty;

        /// <summary> ポンプB 圧縮性設定#1(B)パラメータ名 </summary>
        private string _PumpBCompressibility1BParamName = string.Empty;

        /// <summary> ポンプB 圧縮性設定#2(B)パラメータ名 </summary>
        private string _PumpBCompressibility2BParamName = string.Empty;

        /// <summary> ポンプB 圧縮性設定#3(B)パラメータ名 </summary>
        private string _PumpBCompressibility3BParamName = string.Empty;

        /// <summary> ポンプB 圧縮性設定#4(B)パラメータ名 </summary>
        private string _PumpBCompressibility4BParamName = string.Empty;

        /// <summary> ポンプC 圧縮性設定#1(B)パラメータ名 </summary>
        private string _PumpCCompressibility1BParamName = string.Empty;

        /// <summary> ポンプC 圧縮性設定#2(B)パラメータ名 </summary>
        private string _PumpCCompressibility2BParamName = string.Empty;

        /// <summary> ポンプC 圧縮性設定#3(B)パラメータ名 </summary>
        private string _PumpCCompressibility3BParamName = string.Empty;

        /// <summary> ポンプC 圧縮性設定#4(B)パラメータ名 </summary>
        private string _PumpCCompressibility4BParamName = string.Empty;

        /// <summary> ポンプD 圧縮性設定#1(B)パラメータ名 </summary>
        private string _PumpDCompressibility1BParamName = string.Empty;

        /// <summary> ポンプD 圧縮性設定#2(B)パラメータ名 </summary>
        private string _PumpDCompressibility2BParamName = string.Empty;

        /// <summary> ポンプD 圧縮性設定#3(B)パラメータ名 </summary>
        private string _PumpDCompressibility3BParamName = string.Empty;

        /// <summary> ポンプD 圧縮性設定#4(B)パラメータ名 </summary>
        private string _PumpDCompressibility4BParamName = string.Empty;

        /// <summary> PumpA “モバイルフェーズ名”#1 </summary>
        private string _PumpAMobilePhaseName1ParamName = string.Empty;
        /// <summary> PumpA “モバイルフェーズ名”#2 </summary>
        private string _PumpAMobilePhaseName2ParamName = string.Empty;
        /// <summary> PumpA “モバイルフェーズ名”#3 </summary>
        private string _PumpAMobilePhaseName3ParamName = string.Empty;
        /// <summary> PumpA “モバイルフェーズ名”#4 </summary>
        private string _PumpAMobilePhaseName4ParamName = string.Empty;

        /// <summary> PumpB “モバイルフェーズ名”#1 </summary>
        private string _PumpBMobilePhaseName1ParamName = string.Empty;
        /// <summary> PumpB “モバイルフェーズ名”#2 </summary>
        private string _PumpBMobilePhaseName2ParamName = string.Empty;
        /// <summary> PumpB “モバイルフェーズ名”#3 </summary>
        private string _PumpBMobilePhaseName3ParamName = string.Empty;
        /// <summary> PumpB “モバイルフェーズ名”#4 </summary>
        private string _PumpBMobilePhaseName4ParamName = string.Empty;

        /// <summary> PumpC “モバイルフェーズ名”#1 </summary>
        private string _PumpCMobilePhaseName1ParamName = string.Empty;
        /// <summary> PumpC “モバイルフェーズ名”#2 </summary>
        private string _PumpCMobilePhaseName2ParamName = string.Empty;
        /// <summary> PumpC “モバイルフェーズ名”#3 </summary>
        private string _PumpCMobilePhaseName3ParamName = string.Empty;
        /// <summary> PumpC “モバイルフェーズ名”#4 </summary>
        private string _PumpCMobilePhaseName4ParamName = string.Empty;

        /// <summary> PumpD “モバイルフェーズ名”#1 </summary>
        private string _PumpDMobilePhaseName1ParamName = string.Empty;
        /// <summary> PumpD “モバイルフェーズ名”#2 </summary>
        private string _PumpDMobilePhaseName2ParamName = string.Empty;
        /// <summary> PumpD “モバイルフェーズ名”#3 </summary>
        private string _PumpDMobilePhaseName3ParamName = string.Empty;
        /// <summary> PumpD “モバイルフェーズ名”#4 </summary>
        private string _PumpDMobilePhaseName4ParamName = string.Empty;

        /// <summary> PumpA “モバイルフェーズ名”#1(バッファA)パラメータ名 </summary>
        private string _PumpAMobilePhaseName1AStringParamName = string.Empty;
        /// <summary> PumpB “モバイルフェーズ名”#1(バッファA)パラメータ名 </summary>
        private string _PumpBMobilePhaseName1AStringParamName = string.Empty;
        /// <summary> PumpC “モバイルフェーズ名”#1(バッファA)パラメータ名 </summary>
        private string _PumpCMobilePhaseName1AStringParamName = string.Empty;
        /// <summary> PumpD “モバイルフェーズ名”#1(バッファA)パラメータ名 </summary>
        private string _PumpDMobilePhaseName1AStringParamName = string.Empty;

        /// <summary> PumpA “モバイルフェーズ名”#2(バッファA)パラメータ名 </summary>
        private string _PumpAMobilePhaseName2AStringParamName = string.Empty;
        /// <summary> PumpB “モバイルフェーズ名”#2(バッファA)パラメータ名 </summary>
        private string _PumpBMobilePhaseName2AStringParamName = string.Empty;
        /// <summary> PumpC “モバイルフェーズ名”#2(バッファA)パラメータ名 </summary>
        private string _PumpCMobilePhaseName2AStringParamName = string.Empty;
        /// <summary> PumpD “モバイルフェーズ名”#2(バッファA)パラメータ名 </summary>
        private string _PumpDMobilePhaseName2AStringParamName = string.Empty;

        /// <summary> PumpA “モバイルフェーズ名”#3(バッファA)パラメータ名 </summary>
        private string _PumpAMobilePhaseName3AStringParamName = string.Empty;
        /// <summary> PumpB “モバイルフェーズ名”#3(バッファA)パラメータ名 </summary>
        private string _PumpBMobilePhaseName3AStringParamName = string.Empty;
        /// <summary> PumpC “モバイルフェーズ名”#3(バッファA)パラメータ名 </summary>
        private string _PumpCMobilePhaseName3AStringParamName = string.Empty;
        /// <summary> PumpD “モバイルフェーズ名”#3(バッファA)パラメータ名 </summary>
        private string _PumpDMobilePhaseName3AStringParamName = string.Empty;

        /// <summary> PumpA “モバイルフェーズ名”#4(バッファA)パラメータ名 </summary>
        private string _PumpAMobilePhaseName4AStringParamName = string.Empty;
        /// <summary> PumpB “モバイルフェーズ名”#4(バッファA)パラメータ名 </summary>
        private string _PumpBMobilePhaseName4AStringParamName = string.Empty;
        /// <summary> PumpC “モバイルフェーズ名”#4(バッファA)パラメータ名 </summary>
        private string _PumpCMobilePhaseName4AStringParamName = string.Empty;
        /// <summary> PumpD “モバイルフェーズ名”#4(バッファA)パラメータ名 </summary>
        private string _PumpDMobilePhaseName4AStringParamName = string.Empty;

        /// <summary> PumpA “モバイルフェーズ名”#1(バッファB)パラメータ名 </summary>
        private string _PumpAMobilePhaseName1BStringParamName = string.Empty;
        /// <summary> PumpB “モバイルフェーズ名”#1(バッファB)パラメータ名 </summary>
        private string _PumpBMobilePhaseName1BStringParamName = string.Empty;
        /// <summary> PumpC “モバイルフェーズ名”#1(バッファB)パラメータ名 </summary>
        private string _PumpCMobilePhaseName1BStringParamName = string.Empty;
        /// <summary> PumpD “モバイルフェーズ名”#1(バッファB)パラメータ名 </summary>
        private string _PumpDMobilePhaseName1BStringParamName = string.Empty;

        /// <summary> PumpA “モバイルフェーズ名”#2(バッファB)パラメータ名 </summary>
        private string _PumpAMobilePhaseName2BStringParamName = string.Empty;
        /// <summary> PumpB “モバイルフェーズ名”#2(バッファB)パラメータ名 </summary>
        private string _PumpBMobilePhaseName2BStringParamName = string.Empty;
        /// <summary> PumpC “モバイルフェーズ名”#2(バッファB)パラメータ名 </summary>
        private string _PumpCMobilePhaseName2BStringParamName = string.Empty;
        /// <summary> PumpD “モバイルフェーズ名”#2(バッファB)パラメータ名 </summary>
        private string _PumpDMobilePhaseName2BStringParamName = string.Empty;

        /// <summary> PumpA “モバイルフェーズ名”#3(バッファB)パラメータ名 </summary>
        private string _PumpAMobilePhaseName3BStringParamName = string.Empty;
        /// <summary> PumpB “モバイルフェーズ名”#3(バッファB)パラメータ名 </summary>
        private string _PumpBMobilePhaseName3BStringParamName = string.Empty;
        /// <summary> PumpC “モバイルフェーズ名”#3(バッファB)パラメータ名 </summary>
        private string _PumpCMobilePhaseName3BStringParamName = string.Empty;
        /// <summary> PumpD “モバイルフェーズ名”#3(バッファB)パラメータ名 </summary>
        private string _PumpDMobilePhaseName3BStringParamName = string.Empty;

        /// <summary> PumpA “モバイルフェーズ名”#4(バッファB)パラメータ名 </summary>
        private string _PumpAMobilePhaseName4BStringParamName = string.Empty;
        /// <summary> PumpB “モバイルフェーズ名”#4(バッファB)パラメータ名 </summary>
        private string _PumpBMobilePhaseName4BStringParamName = string.Empty;
        /// <summary> PumpC “モバイルフェーズ名”#4(バッファB)パラメータ名 </summary>
        private string _PumpCMobilePhaseName4BStringParamName = string.Empty;
        /// <summary> PumpD “モバイルフェーズ名”#4(バッファB)パラメータ名 </summary>
        private string _PumpDMobilePhaseName4BStringParamName = string.Empty;

        /// <summary> ポンプA 無効パラメータ(4連デジタルプレッシャレギュレータ用) </summary>
        private Dictionary<LC_DeviceID_Pump, List<string>> InvalidItem_Device_Dictionary = null;

        #endregion    
    }
}
