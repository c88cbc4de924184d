/*
 * Abstract base for converting between table coordinates and curve coordinates. It owns an X-axis
 * converter, a Y-axis converter and a transform, which a subclass such as CSimpleCCTemplate chains
 * in XtoY and YtoX. Initialize must be called first: it replaces each null argument with a linear
 * axis converter or a CKFactor, so afterwards none of the three references is null. Each call
 * replaces all three, and the getters return whatever is currently held.
 */
using System;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
	abstract class CBaseCCTemplate
	{
		protected CBaseTrans m_pTrans;
		protected CBaseCCXAxis m_pCCXAxis;
		protected CBaseCCYAxis m_pCCYAxis;
		
		public CBaseCCTemplate()
		{
			// All three stay null until Initialize runs.
			m_pTrans = null;
			m_pCCXAxis = null;
			m_pCCYAxis = null;
		}

		#region 仮想関数
		public abstract Int32 XtoY(double XValue, ref double pYValue);
		public abstract Int32 YtoX(double YValue, ref double pXValue);
		public abstract Int32 UpdateWorkingCurve();
		public abstract bool IsWorkingCurveValid();
		#endregion //仮想関数

		#region public functions
		public void Initialize(CBaseTrans pCBaseTrans = null, CBaseCCXAxis pCBaseCCXAxis = null, CBaseCCYAxis pCBaseCCYAxis = null)
		{
			// AxisChangeClassパラメータの登録（使うオブジェクトの登録）
			// ==変換する座標の登録(線形対応)==
			if (pCBaseCCXAxis != null)
				m_pCCXAxis = pCBaseCCXAxis;
			else
				m_pCCXAxis = new CLinearCCXAxis();

			if (pCBaseCCYAxis != null)
				m_pCCYAxis = pCBaseCCYAxis;
			else
				m_pCCYAxis = new CLinearCCYAxis();

			// Transform関連
			if (pCBaseTrans != null)
			{
				// ==KファクターによるCC処理；必要な時はclassを生成してsetして使用するの原則==
				// ==これが変わるとメインのCCTransが全く変化してしまうので・・
				m_pTrans = pCBaseTrans;
			}
			else
				m_pTrans = new CKFactor();	// 未指定の場合はKファクター(default)		
		}

		public CBaseTrans GetTransObject()
		{
			return m_pTrans;
		}

		public CBaseCCXAxis GetCCXAxisObject()
		{
			return m_pCCXAxis;
		}

		public CBaseCCYAxis GetCCYAxisObject()
		{
			return m_pCCYAxis;
		}
		#endregion
	}
}
