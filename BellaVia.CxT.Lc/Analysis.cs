using System;
using System.Runtime .InteropServices;

namespace BellaVia.CxT.Lc
{
  /// <summary>
  /// Implementation of interface IAnalysis.
  /// </summary>
  [Guid("02131336-6B40-4bdc-BEC1-826272BC32EB")]
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  public class Analysis : Interfaces.IAnalysis, IDisposable
  {
    /// <summary>
    /// Wrapped reader analysis; every member forwards to it, and Close and Dispose both act on this
    /// same object.
    /// </summary>
    private BellaVia.CxT.Lc.Interfaces.IAnalysis m_Analysis;

    #region Constructor

    /// <summary>Constructor. Creates a new instance of Analysis 
    /// that uses the specified original IAnalysis Interface.</summary>
    /// <param name="analysis">The original IAnalysis.</param>
	public Analysis(Interfaces .IAnalysis analysis)
	{
	  // No null check; a null argument only fails on the first method call.
	  m_Analysis = analysis;
	}
	#endregion

  #region IAnalysis members

    /// <summary>
    /// GetSpectrumCollection Method. Gets an ISpectrumCollection from the sample data file. 
    /// </summary>
    /// <param name="spectrumCollectionId">Unique Id of the desired spectrum collection.</param>
    /// <returns>Instance of the ISpectrumCollection that is constructed from 
    /// all the spectrum data belonging to the passed in spectrum collecion id.</returns>
    public Interfaces .ISpectrumCollection GetSpectrumCollection(int spectrumCollectionId)
    {
      // The reader's collection is wrapped before return; dispose the wrapper to release the
      // reader collection.
      return new BellaVia.CxT.Lc.SpectrumCollection(m_Analysis .GetSpectrumCollection(spectrumCollectionId));
    }


    /// <summary>
    /// GetSpectrumSourceDeclarations Method. Gets pointers to all the ISpectrumSourceDeclarations from the sample data file. 
    /// </summary>
    /// <returns>Array of type ISpectrumSourceDeclaration.</returns>
    public Interfaces .ISpectrumSourceDeclaration[] GetSpectrumSourceDeclarations()
    {
      // Every element is wrapped by ConvertAll, so the result always has the same length and order
      // as the reader's array.
      Interfaces.ISpectrumSourceDeclaration[] arrayDecl = m_Analysis.GetSpectrumSourceDeclarations();
      return Array.ConvertAll<Interfaces.ISpectrumSourceDeclaration, Interfaces.ISpectrumSourceDeclaration>(arrayDecl, declIn =>
                                  {
                                    // A fresh wrapper is built per element on every call.
                                    return new SpectrumSourceDeclaration(declIn);
                                  });
    }


    /// <summary>
    /// GetTraceDataCollection Method. Gets the sets of arrays representing Discrete Intensity (for MS data) 
    /// and Midpoint Times (for all data) stored in a ITraceDataCollection from the sample data file.
    /// </summary>
    /// <param name="traceId">Unique Id of the desired ITraceDataCollection.</param>
    /// <returns>Instance of ITraceDataCollection  that is constructed from 
    /// all the Midpoint Times and Discrete Intensity (for MS data) belonging to the passed in sensor id.</returns>
    public Interfaces .ITraceDataCollection GetTraceDataCollection(int traceId)
    {
      // After Refresh, objects returned here earlier are no longer valid and must be fetched
      // again.
      return new BellaVia.CxT.Lc.TraceDataCollection(m_Analysis .GetTraceDataCollection(traceId));
    }


    /// <summary>
    /// GetTraceDeclarations Method. Gets the ITraceDeclarations that are contained in the sample data file. 
    /// </summary>
    /// <returns>Array of all the ITraceDeclarations in the file.</returns>
    public Interfaces .ITraceDeclaration[] GetTraceDeclarations()
    {
      // Each declaration is wrapped in the class matching its most specific interface, keeping the
      // array length and order.
      Interfaces.ITraceDeclaration[] arrayDecl = m_Analysis.GetTraceDeclarations();
      return Array.ConvertAll<Interfaces.ITraceDeclaration, Interfaces.ITraceDeclaration>(arrayDecl, declIn =>
                {
                  // Pump-solvent is checked before pump; if the order were swapped, pump-solvent
                  // declarations, which also implement the pump interface, would lose their
                  // Solvent member.
                  if (declIn is Interfaces.ITraceDeclarationPumpSolvent)
                    return new TraceDeclarationPumpSolvent((Interfaces.ITraceDeclarationPumpSolvent)declIn);
                  else if (declIn is Interfaces.ITraceDeclarationPump)
                    return new TraceDeclarationPump((Interfaces.ITraceDeclarationPump)declIn);
                  else if (declIn is Interfaces.ITraceDeclarationColumn)
                    return new TraceDeclarationColumn((Interfaces.ITraceDeclarationColumn)declIn);
                  else
                    return new TraceDeclaration(declIn);
                });


    }


    /// <summary>
    /// Refresh Method. Refreshes the file handles associated with the sample
    /// data file in case they have been changed by some other component -
    /// most likely, secondary data writer.
    /// All the pointers previously returned by GetSpectrumCollection and GetTraceDataCollection
    /// methods are invalidated.
    /// </summary>

    public void Refresh()
    {
      // Invalidates collections handed out before, as the summary says; callers have to request
      // them again.
      m_Analysis.Refresh();
    }

    /// <summary>
    /// SampleInfo Property. Gets a byte array that 
    /// contains seriarized sample info object.
    /// </summary>
    public byte[] SampleInfo
    {
      // Raw serialized bytes from the reader, passed through without decoding.
      get { return m_Analysis.SampleInfo; }
    }

    /// <summary>
    /// Close Method. Releases any resources being held by this component,
    /// closes the opened *.lcd and releases memory used 
    /// to hold the TraceDeclaration and the TraceData.
    /// Client must call this method at the proper 
    /// time after it has finished using the component.
    /// </summary>
    public void Close()
    {
      // Forwards to the reader; Dispose is a separate call on the same wrapped object.
      m_Analysis.Close();
    }

    #endregion

    #region IDisposable Members

    /// <summary>
    /// Releases all resources used by this object
    /// </summary>
    public void Dispose()
    {
      ((IDisposable)m_Analysis).Dispose();
    }

    #endregion
  }
}
