namespace Calvetix.LabSolutions.IO.MassDataProc
{
	/// <summary>
	/// Class to handle the pair of X Y and linearity
	/// </summary>
	internal class CDataPair
	{
		/// <summary>m_DataX</summary>
		protected double	m_DataX;

		/// <summary>m_DataY</summary>
		protected double	m_DataY;

		/// <summary>m_Weight</summary>
		protected double	m_Weight;

		/// <summary>m_fx</summary>
		protected double	m_fx;
		
		/// <summary>
		/// Constructor
		/// </summary>
		public CDataPair(double DataX=0, double DataY=0, double Weight=1)
		{
			m_DataX			= DataX;
			m_DataY			= DataY;
			m_Weight		= Weight;
			// fx is the fitted value; it stays 0 until the four-argument SetDataInfo sets it, and
			// CCPolyStatistics.Update reads it as the model prediction.
			m_fx			= 0;
		}

		/// <summary>
		/// Set data
		/// </summary>
		/// <param name="DataX">DataX</param>
		/// <param name="DataY">DataY</param>
		/// <param name="Weight">Weight</param>
		public void SetDataInfo(double DataX, double DataY,  double Weight)
		{
			// This overload leaves any fitted value already stored in fx unchanged.
			m_DataX			= DataX;
			m_DataY			= DataY;
			m_Weight		= Weight;
		}

		/// <summary>
		/// Get data
		/// </summary>
		/// <param name="DataX">DataX</param>
		/// <param name="DataY">DataY</param>
		/// <param name="Weight">Weight</param>
		public void GetDataInfo(ref double DataX, ref double DataY,  ref double Weight)
		{
			// This overload leaves out fx; the axis transforms use it because they need only X, Y
			// and weight.
			DataX			= m_DataX;
			DataY			= m_DataY;
			Weight			= m_Weight;
		}

		/// <summary>
		/// Set Data
		/// </summary>
		/// <param name="DataX">DataX</param>
		/// <param name="DataY">DataY</param>
		/// <param name="Weight">Weight</param>
		/// <param name="fx">fx</param>
		public void SetDataInfo(double DataX, double DataY,  double Weight, double fx)
		{
			m_DataX			= DataX;
			m_DataY			= DataY;
			m_Weight		= Weight;
			m_fx			= fx;
		}
		
		/// <summary>
		/// Get Data
		/// </summary>
		/// <param name="DataX">DataX</param>
		/// <param name="DataY">DataY</param>
		/// <param name="Weight">Weight</param>
		/// <param name="fx">fx</param>
		public void GetDataInfo(ref double DataX, ref double DataY,  ref double Weight, ref double fx)
		{
			DataX			= m_DataX;
			DataY			= m_DataY;
			Weight			= m_Weight;
			fx				= m_fx;
		}
	};
}
