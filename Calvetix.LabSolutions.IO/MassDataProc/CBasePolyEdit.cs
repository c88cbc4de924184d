namespace Calvetix.LabSolutions.IO.MassDataProc
{
	/// <summary>
	/// Base class for user-entered polynomial curves. It holds the coefficients k3..k0 for y =
	/// k3*x^3 + k2*x^2 + k1*x + k0.
	/// </summary>
	abstract class CBasePolyEdit : CBaseTrans
	{
		protected double m_k3;
		protected double m_k2;
		protected double m_k1;
		protected double m_k0;

		public CBasePolyEdit()
		{
			m_k3 = 0;
			m_k2 = 0;
			m_k1 = 0;
			m_k0 = 0;
		}

		#region setter getter
		/// <summary>多項式変換に係数を設定
		/// 
		/// </summary>
		/// <param name="k3"></param>
		/// <param name="k2"></param>
		/// <param name="k1"></param>
		/// <param name="k0"></param>
		/// <returns></returns>
		public virtual bool SetPolyCoefficients(double k3, double k2, double k1, double k0)
		{
			// Setting the coefficients does not rebuild the curve, so Create must run again before
			// any conversion uses them.
			m_k3 = k3;
			m_k2 = k2;
			m_k1 = k1;
			m_k0 = k0;
			return true;
		}

		/// <summary>多項式変換の係数を取得
		/// 
		/// </summary>
		/// <param name="k3"></param>
		/// <param name="k2"></param>
		/// <param name="k1"></param>
		/// <param name="k0"></param>
		/// <returns></returns>
		public virtual bool GetPolyCoefficients(ref double k3, ref double k2, ref double k1, ref double k0)
		{
			k3 = m_k3;
			k2 = m_k2;
			k1 = m_k1;
			k0 = m_k0;
			return true;
		}
		#endregion
	}
}
