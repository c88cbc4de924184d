using System;
using System.Runtime.InteropServices;

namespace BellaVia.CxT.Lc
{
  /// <summary>Implementation of Interface ISpectrumSourceDeclaration</summary>
  [Guid("9355A89E-F384-4fdd-8658-1502CA7D49EB")]
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  public class SpectrumSourceDeclaration : BellaVia.CxT.Lc.Interfaces.ISpectrumSourceDeclaration
  {
    /// <summary>
    /// Wrapped reader spectrum source declaration; SpectrumCollectionId is the key for
    /// Analysis.GetSpectrumCollection.
    /// </summary>
    private BellaVia.CxT.Lc.Interfaces.ISpectrumSourceDeclaration m_SpectrumSourceDecl;
    /// <summary>Constructor.</summary>
    /// <param name="spectrumSourceDecl">The original ISpectrumSourceDeclaration object.</param>
    public SpectrumSourceDeclaration(BellaVia.CxT.Lc.Interfaces.ISpectrumSourceDeclaration spectrumSourceDecl)
    {
      // Stored as given, with no null check.
      m_SpectrumSourceDecl = spectrumSourceDecl;
    }
    /// <summary>
    /// 'XAxis' Property. Gets the array of time values 
    /// corresponding to the acquisition times of all the individual spectra 
    /// encompassed by this object.
    /// </summary>
    public double[] XAxis
    {
      // Acquisition times of this source's spectra, read from the reader on each access.
      get { return m_SpectrumSourceDecl.XAxis; }
    }

    /// <summary>
    /// 'XAxisUnit' Property. Gets the units of the XAxis.
    /// This value is always 1.
    /// </summary>
    public Interfaces.Unit XAxisUnit
    {
      // Fixed value that never consults the wrapped object, so a unit stored in the file is not
      // reflected here.
      get { return Interfaces.Unit.umMinutetimeSecond; }
    }

    /// <summary>
    /// 'Description' Property. Gets the description of the trace.
    /// </summary>
    public string Description
    {
      get { return m_SpectrumSourceDecl.Description; }
    }

    /// <summary>
    /// 'Instrument' Property. Gets the Instrument Name property of the trace.
    /// </summary>
    public string Instrument
    {
      get { return m_SpectrumSourceDecl.Instrument; }
    }

    /// <summary>
    /// 'InstrumentId' Property. Gets Instrument id property of the trace.
    /// </summary>
    public string InstrumentId
    {
      get { return m_SpectrumSourceDecl.InstrumentId; }
    }

    /// <summary>
    /// 'SpectrumCollectionId' Property. Gets the unique id 
    /// of the individual collection of Spectrum objects that is 
    /// encompassed by this object.
    /// </summary>
    public int SpectrumCollectionId
    {
      // Value to pass to Analysis.GetSpectrumCollection to get this source's spectra.
      get { return m_SpectrumSourceDecl.SpectrumCollectionId; }
    }

    /// <summary>
    /// 'TimeOffset' Property. Gets the time offset of the spectrum
    /// to the acquisition time of the run.
    /// </summary>
    public double TimeOffset
    {
      get { return m_SpectrumSourceDecl.TimeOffset; }
    }
  }
}
