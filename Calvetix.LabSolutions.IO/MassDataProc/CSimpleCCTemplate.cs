using System;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
	/// <summary>
	/// 汎用の変換クラス
	/// （検量線専用の変換クラスは派生して作るように）
	/// </summary>
	class CSimpleCCTemplate : CBaseCCTemplate
	{
		public CSimpleCCTemplate()
		{
		}

		/// <summary>
		/// X→Y変換
		/// </summary>
		/// <param name="XValue"></param>
		/// <param name="pYValue"></param>
		/// <returns></returns>
		public override Int32 XtoY(double XValue, ref double pYValue)
		{
			// =====変数errStatus定義；メソッドでの返値（0から正常終了、0未満は異常終了）=====
			Int32 errStatus = (int)Las.LAS_ERROR.NORMAL_TERMINATION;

			// ====== GET VALUE BY CURVE(FACTOR METHOD)======
			double xtX = 0.0; // define for tX before calculate
			double ytY = 0.0; // define for after calculate
							
			//
			// ----------X座標をtX座標に検量対象として変換-------------
			//				
			errStatus = m_pCCXAxis.XtotX(XValue, ref xtX);
			if (errStatus != (int)Las.LAS_ERROR.NORMAL_TERMINATION)
				return errStatus;

			//
			// ----------tX座標を基に検量線計算を起動し、変換してtY座標を得る
			//
			errStatus = m_pTrans.tXtotY(xtX, ref ytY);
			if (errStatus != (int)Las.LAS_ERROR.NORMAL_TERMINATION)
				return errStatus;

			//
			// ----------tY座標をテーブルの（座標の）Y軸座標に変換する---------
			//
			errStatus = m_pCCYAxis.tYtoY(ytY, ref pYValue);
			if (errStatus != (int)Las.LAS_ERROR.NORMAL_TERMINATION)
				return errStatus;

			return (int)Las.LAS_ERROR.NORMAL_TERMINATION;
		}

		/// <summary>
		///  Y→X変換
		/// </summary>
		/// <param name="YValue"></param>
		/// <param name="pXValue"></param>
		/// <returns></returns>
		public override Int32 YtoX(double YValue, ref double pXValue)
		{
			double ytY = 0.0;
			double xtX = 0.0;
			Las.LAS_ERROR errStatus;

			// ======= Y方向軸の変換 =======
			// 実際に検量線はY→X変換になると思うが、こちらは汎用処理なのでY座標をtY座標に登録して、牙城線作成-（値返し）
			errStatus = (Las.LAS_ERROR)m_pCCYAxis.YtotY(YValue, ref ytY);
			if (errStatus != Las.LAS_ERROR.NORMAL_TERMINATION)
				return (Int32)errStatus;

			//
			// ------ tY座標をtX座標に変換（検量線処理）--------
			//
			errStatus = (Las.LAS_ERROR)m_pTrans.tYtotX(ytY, ref xtX);
			if (errStatus != Las.LAS_ERROR.NORMAL_TERMINATION)
				return (Int32)errStatus;

			//
			// ------ X座標軸の逆変換 -------
			//
			errStatus = (Las.LAS_ERROR)m_pCCXAxis.tXtoX(xtX, ref pXValue);
			if (errStatus != Las.LAS_ERROR.NORMAL_TERMINATION)
				return (Int32)errStatus;

			return (Int32)Las.LAS_ERROR.NORMAL_TERMINATION;
		}

		/// <summary>
		/// 検量線作成
		/// </summary>
		/// <returns></returns>
		public override Int32 UpdateWorkingCurve()
		{
			// This calls Create on the transform. Fit-based transforms are built by
			// CreateTransObject, which this does not call.
			return m_pTrans.Create();
		}

		/// <summary>
		/// 検量線として利用可能か？
		/// </summary>
		/// <returns>可能ならtrue</returns>
		public override bool IsWorkingCurveValid()
		{
			// 3つともNULLではないかのチェック
			if (m_pCCXAxis == null) return false;
			if (m_pCCYAxis == null) return false;
			if (m_pTrans == null) return false;

			if (m_pTrans == null) return false;
			return true;
		}
	}
}
