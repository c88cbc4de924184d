using System;
using System.Runtime.InteropServices;

namespace BellaVia.CxT.Lc
{
  /// <summary>Implementation of interface ISpectrum</summary>
  [Guid("B0CCC3B6-53DF-44fc-AFF7-F49EE09F1C3D")]
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  public class Spectrum : BellaVia.CxT.Lc.Interfaces.ISpectrum, IDisposable
  {
    /// <summary>
    /// Wrapped reader spectrum; Dispose casts it to IDisposable, so it must implement that
    /// interface.
    /// </summary>
    private BellaVia.CxT.Lc.Interfaces.ISpectrum m_Spectrum;
    /// <summary>Constructor. Creates a new instance  that  uses the specified ISpectrum.</summary>
    /// <param name="spectrum">The ISpectrum to use.</param>
    public Spectrum(BellaVia.CxT.Lc.Interfaces.ISpectrum spectrum)
    {
      m_Spectrum = spectrum;
    }
    /// <summary>
    /// 'Intensity' Property. Gets the intensity values of this spectrum.
    /// </summary>
    public double[] Intensity
    {
      // Intensity values as reported by the reader; Time below gives the run time they were
      // acquired at.
      get { return m_Spectrum.Intensity; }
    }

    /// <summary>
    /// 'Time' Property. Gets the run time at which the spectra was acquired.
    /// </summary>
    public double Time
    {
      get { return m_Spectrum.Time; }
    }


    /// <summary>
    /// Releases all resources used by this object
    /// </summary>
    public void Dispose()
    {
      ((IDisposable)m_Spectrum).Dispose();
    }
  }
}
