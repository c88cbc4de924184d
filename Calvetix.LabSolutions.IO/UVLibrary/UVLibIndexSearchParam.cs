using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.UVLibrary
{
    /// <summary>
    /// UVLib_IndexSearch場合参照する
    /// </summary>
    public class UVLibIndexSearchParam
    {
        /// <summary>
        /// 検索インデックスID
        /// </summary>
        public enum IndexSearchIndexType : short
        {
            /// <summary>
            /// S_UVINDEX_LLN
            /// </summary>
            SerialNo = 1,

            /// <summary>
            /// S_UVINDEX_SMPL_NAME
            /// </summary>
            SampleName,

            /// <summary>
            /// S_UVINDEX_SMPL_ID
            /// </summary>
            SampleID,

            /// <summary>
            /// S_UVINDEX_DATE
            /// </summary>
            AnalDate,

            /// <summary>
            /// S_UVINDEX_COMP_NAME
            /// </summary>
            AnalName,

            /// <summary>
            /// S_UVINDEX_COMP_NAME
            /// </summary>
            CompName,

            /// <summary>
            /// S_UVINDEX_RTIME 
            /// </summary>
            RT,

            /// <summary>
            /// S_UVINDEX_CHEMFUNC 
            /// </summary>
            Formula,

            /// <summary>
            /// S_UVINDEX_REG_NAME
            /// </summary>
            RegName,

            /// <summary>
            /// S_UVINDEX_REG_DATE
            /// </summary>
            RegDate,

            /// <summary>
            /// S_UVINDEX_WAVE_RANGE
            /// </summary>
            WaveRange,

            /// <summary>
            /// S_UVINDEX_STEP
            /// </summary>
            WaveStep,

            /// <summary>
            /// S_UVINDEX_LAMBDA_RANGE
            /// </summary>
            LambdaRange,

            /// <summary>
            /// S_UVINDEX_LMAX
            /// </summary>
            LambdaMax,

            /// <summary>
            /// S_UVINDEX_LMIN
            /// </summary>
            LambdaMin,

            /// <summary>
            /// S_UVINDEX_INST_NAME
            /// </summary>
            Instrument,

            /// <summary>
            /// S_UVINDEX_COMMENT
            /// </summary>
            Comment,

            /// <summary>
            /// S_UVINDEX_OP_NAME
            /// </summary>
            Operation,

            /// <summary>
            /// S_UVINDEX_KPRIME
            /// </summary>
            KPrime,
            // Names the callers use for existing values:
            SERIENUMBER = SerialNo,
            SAMPLE_NAME = SampleName,
            SAMOLISAYCODE = SampleID,
            INT = AnalDate,
            INT2 = RegDate,
            ANALYSTNAME = AnalName,
            COMPOUNDNAME = CompName,
            RETENTIONTIME = RT,
            COMPOUNDFORMULA = Formula,
            REGISTRANT = RegName,
            WAVELENGTH_AREA = WaveRange,
            WAVELENGTH_STEP = WaveStep,
            LAMBDAMAXIT = LambdaRange,
            LAMBDAMAXVALUE = LambdaMax,
            LAMBDAMINVALUE = LambdaMin,
            DEVICEMODELINDEX = Instrument,
            SPECTOPERATIONINDEX = Operation,
        }

        /// <summary>
        /// 有効/わからず
        /// </summary>
        public bool Enable { get; set; }

        /// <summary>
        /// 入力インデックスID
        /// </summary>
        public IndexSearchIndexType Index { get; set; }

        /// <summary>
        /// 入力テキスト
        /// </summary>
        public string szParam { get; set; }

        /// <summary>
        /// 入力数値
        /// </summary>
        public double dParam { get; set; }

        /// <summary>
        /// 数値
        /// </summary>
        public int[] RangeParam { get; set; } = new int[2];

        /// <summary>
        /// Only flag here without a summary; its meaning is set by the index search that reads it,
        /// so keep the name as it stands.
        /// </summary>
        public bool LorS { get; set; }
    }

    /// <summary>
    /// UVLib_IndexSearch場合参照する
    /// </summary>
    public class UVLibIndexSearchParamList
    {
        /// <summary>
        /// Criteria list starts empty rather than null; each entry carries its own Enable flag, so
        /// disabled entries may stay in the list.
        /// </summary>
        public List<UVLibIndexSearchParam> param { get; set; } = new List<UVLibIndexSearchParam>();
    }

}
