/*
 * Adds an abstract pair for setting and reading four coefficients, k3 to k0, to the conversion
 * contract of CBaseCCTemplate; subclasses must supply both.
 */
namespace Calvetix.LabSolutions.IO.MassDataProc
{
	abstract class CPureBasePolyTemplate : CBaseCCTemplate
	{
		public CPureBasePolyTemplate()
		{
		}

		#region 仮想関数
		public abstract bool SetCoefficients(double k3, double k2, double k1, double k0);
		public abstract bool GetCoefficients(ref double k3, ref double k2, ref double k1, ref double k0);
		#endregion //仮想関数
	}
}
