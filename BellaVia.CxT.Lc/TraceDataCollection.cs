using System;
using System.Runtime.InteropServices;
using BellaVia.CxT.Lc.Interfaces;

namespace BellaVia.CxT.Lc
{
  /// <summary>Implementation of interface ITraceDataCollection</summary>
  [Guid("C8758FD9-9920-43cc-BB7F-BA74D60F8E4E")]
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  public class TraceDataCollection : ITraceDataCollection
  {
    /// <summary>
    /// Wrapped reader collection; Times and Values are fetched from it on every read.
    /// </summary>
    private BellaVia.CxT.Lc.Interfaces.ITraceDataCollection m_TraceDataCollection;
    /// <summary>Constructor.</summary>
    /// <param name="traceDataCollection">The original ITraceDataCollection.</param>
    public TraceDataCollection(BellaVia.CxT.Lc.Interfaces.ITraceDataCollection traceDataCollection)
    {
      m_TraceDataCollection = traceDataCollection;
    }

    /// <summary>
    /// Times Property.
    /// Gets the array of discrete times for which data is to be returned.
    /// </summary>
    public double[] Times
    {
      // Returns whatever array the reader hands back, so Times and Values are paired by index in
      // the reader's own order.
      get { return m_TraceDataCollection.Times; }
    }

    /// <summary>
    /// Values Property.
    /// Gets the array of intensity values
    /// corresponding to a particular time in the Times property.
    /// </summary>
    public double[] Values
    {
      // Values[k] belongs to Times[k]; callers should not assume anything about length beyond what
      // the reader guarantees.
      get { return m_TraceDataCollection.Values; }
    }
  }
}
