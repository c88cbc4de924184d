using System;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// Specifies bits of include items
    /// </summary>
    [Flags]
    public enum LibPostID : int
    {
        /// <summary>MolWeight</summary>
        MolWeight = 0x1,
        /// <summary>MolForm</summary>
        MolForm = 0x2,
        /// <summary>ClassCode</summary>
        ClassCode = 0x4,
        /// <summary>RetIndex</summary>
        RetIndex = 0x8,
        /// <summary>BasePeak</summary>
        BasePeak = 0x10,
        /// <summary>CompName</summary>
        CompName = 0x20,
        /// <summary>Comment</summary>
        Comment = 0x40,
        /// <summary>SerialNo</summary>
        SerialNo = 0x80,
        /// <summary>CasNo</summary>
        CasNo = 0x100,
        /// <summary>RelRetIndex RetIndex × 100 ÷ LastPeakRetentionTime + 1E5</summary>
        RelRetIndex = 0x200,
        /// <summary>フラグメントイオン/フラグメントイオン強度/消去する最大質量数の出力をする</summary>
        ExecPostSrch = 0x8000
    }
}
