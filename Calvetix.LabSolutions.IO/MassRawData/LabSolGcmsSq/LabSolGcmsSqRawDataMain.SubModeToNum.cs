/*
 * Maps an eSubMode value to its Int16 code through a single switch, as a private helper of the
 * partial raw-data reader class.
 */
using System;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolGcmsSq
{
    /// <summary>
    /// LabSolGcmsSq[直 L] RawData 読み込みクラス
    /// </summary>
    internal partial class LabSolGcmsSqRawDataMain : IDisposable
    {
		#region SubMode 変換メソッド

		/// <summary>
		/// 脱着開始・終了・平均化・ピークトップ・全体を SubMode 値へ変換する
		/// </summary>
		/// <param name="subMode"></param>
		/// <returns></returns>
		private Int16 SubModeToNum(eSubMode subMode)
		{

			switch (subMode)
			{
				case eSubMode.None:         return (Int16)(0);
				case eSubMode.Start:        return (Int16)(1);
				case eSubMode.End:          return (Int16)(2);
				case eSubMode.Average:      return (Int16)(3);
				case eSubMode.PeakTop:      return (Int16)(4);
				// Complex gives 6, not 5, so no case here yields 5.
				case eSubMode.Complex:      return (Int16)(6);
				// Any unlisted value, such as an integer cast to eSubMode, gives 0, the same as
				// None.
				default:                    return (Int16)(0);
			}
		}
		#endregion
    }
}
