using System;
using System.Runtime.InteropServices;
using BellaVia.CxT.Lc.Interfaces;

namespace BellaVia.CxT.Lc
{
  /// <summary>Implementation of interface ITraceDeclaration.</summary>
  [Guid("A8CC7C69-B1A4-4801-B5F1-0F7E355585B2")]
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  public class TraceDeclaration : ITraceDeclaration
  {
    /// <summary>
    /// Plain declaration wrapper, used by GetTraceDeclarations when the reader's object is neither
    /// a pump, pump-solvent nor column declaration.
    /// </summary>
    private BellaVia.CxT.Lc.Interfaces.ITraceDeclaration m_TraceDecl;
    /// <summary>Constructor.</summary>
    /// <param name="traceDecl">The original ITraceDeclaration.</param>
    public TraceDeclaration(BellaVia.CxT.Lc.Interfaces.ITraceDeclaration traceDecl)
    {
      // Stored as given; a null argument surfaces only when a property is read.
      m_TraceDecl = traceDecl;
    }

    /// <summary>
    /// Description Property. Gets the Description of the trace.
    /// </summary>
    public string Description
    {
      get { return m_TraceDecl.Description; }
    }

    /// <summary>
    /// TimeOffset Property. Gets the Time offset to run time of the run.
    /// </summary>
    public double TimeOffset
    {
      get { return m_TraceDecl.TimeOffset; }
    }


    /// <summary>
    /// TraceId Property. Gets the Unique Id of the trace.
    /// </summary>
    public int TraceId
    {
      // Id to pass to Analysis.GetTraceDataCollection to fetch this trace's data.
      get { return m_TraceDecl.TraceId; }
    }


    /// <summary>
    /// Type Property. Gets the Type of the trace.
    /// </summary>
    public Interfaces.TraceType Type
    {
      get { return m_TraceDecl.Type; }
    }


    /// <summary>
    /// Unit Property. Gets the Unit  of the trace data.
    /// </summary>
    public Interfaces.Unit TraceUnit
    {
      get { return m_TraceDecl.TraceUnit; }
    }

    /// <summary>Instrument</summary>
    public string Instrument
    {
      get { return m_TraceDecl.Instrument; }
    }

    /// <summary>InstrumentId</summary>
    public string InstrumentId
    {
      get { return m_TraceDecl.InstrumentId; }
    }
  }
}
