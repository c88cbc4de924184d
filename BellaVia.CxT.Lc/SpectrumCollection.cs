using System;
using System.Runtime.InteropServices;

namespace BellaVia.CxT.Lc
{
  /// <summary>Implementation of interface ISpectrumCollection</summary>
  [Guid("6F440912-F495-4fcd-ABA4-C5F65F4D92B3")]
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  public class SpectrumCollection : BellaVia.CxT.Lc.Interfaces.ISpectrumCollection, IDisposable
  {
    /// <summary>
    /// Wrapped reader collection; this object's Dispose forwards to it, so the reader object must
    /// implement IDisposable or Dispose throws InvalidCastException.
    /// </summary>
    private BellaVia.CxT.Lc.Interfaces.ISpectrumCollection m_SpectrumCollection;
    /// <summary>Constructor.</summary>
    /// <param name="spectrumCollection">The original ISpectrumCollection.</param>
    public SpectrumCollection(BellaVia.CxT.Lc.Interfaces.ISpectrumCollection spectrumCollection)
    {
      m_SpectrumCollection = spectrumCollection;
    }

    /// <summary>
    /// 'NumberOfSpectra' Property.
    /// Gets the number of spectra containned in this collection.
    /// </summary>
    public int NumberOfSpectra
    {
      // Valid indexes for the indexer run from 0 to NumberOfSpectra - 1; with zero spectra no
      // index is valid.
      get { return m_SpectrumCollection.NumberOfSpectra; }
    }

    /// <summary>
    /// 'Item' Property.  Indexed property; default property for collection.
    /// Accesses the individual spectra contained in this collection.
    /// </summary>
    /// <param name="i">
    /// The index number of the desired spectra.
    /// The range of this is 0 - NumberOfSpectra - 1.
    /// </param>
    public Interfaces.ISpectrum this[int i]
    {
      get
      {
        // Each read builds a new Spectrum wrapper, so two reads of the same index give distinct
        // objects, and each wrapper holds the reader's spectrum that Spectrum.Dispose later
        // disposes.
        return new BellaVia.CxT.Lc.Spectrum(m_SpectrumCollection[i]);
      }
    }


    /// <summary>
    /// Releases all resources used by this object
    /// </summary>
    public void Dispose()
    {
      ((IDisposable)m_SpectrumCollection).Dispose();
    }
  }
}
