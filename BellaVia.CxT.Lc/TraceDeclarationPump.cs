using System;
using System.Runtime.InteropServices;
using BellaVia.CxT.Lc.Interfaces;

namespace BellaVia.CxT.Lc
{
  /// <summary>Implementation of Interface ITraceDeclarationPump.</summary>
  [Guid("928774D1-41C2-45a3-8C87-86EE12F1C732")]
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  public class TraceDeclarationPump : ITraceDeclarationPump
  {
    /// <summary>
    /// The wrapped reader object; every property forwards to it, so values are read on each access
    /// rather than cached here.
    /// </summary>
    private BellaVia.CxT.Lc.Interfaces.ITraceDeclarationPump m_TraceDeclPump;
    /// <summary>Constructor.</summary>
    /// <param name="traceDeclPump">The original ITraceDeclarationPump.</param>
    public TraceDeclarationPump(BellaVia.CxT.Lc.Interfaces.ITraceDeclarationPump traceDeclPump)
    {
      // No null check: a null argument only fails later, on the first property read.
      m_TraceDeclPump = traceDeclPump;
    }

    /// <summary>
    /// Pump Property. Gets the Pump number the trace was acquired with.
    /// </summary>
    public int Pump
    {
      get { return m_TraceDeclPump.Pump; }
    }

    /// <summary>
    /// Description Property. Gets the Description of the trace.
    /// </summary>
    public string Description
    {
      // The base members are reached through an ITraceDeclaration cast because the pump interface
      // is used here only for Pump.
      get { return ((ITraceDeclaration)m_TraceDeclPump).Description; }
    }

    /// <summary>
    /// TimeOffset Property. Gets the Time offset to run time of the run.
    /// </summary>
    public double TimeOffset
    {
      get { return ((ITraceDeclaration)m_TraceDeclPump).TimeOffset; }
    }


    /// <summary>
    /// TraceId Property. Gets the Unique Id of the trace.
    /// </summary>
    public int TraceId
    {
      // Returned as the reader reports it; this id is what Analysis.GetTraceDataCollection
      // expects.
      get { return ((ITraceDeclaration)m_TraceDeclPump).TraceId; }
    }


    /// <summary>
    /// Type Property. Gets the Type of the trace.
    /// </summary>
    public Interfaces.TraceType Type
    {
      get { return ((ITraceDeclaration)m_TraceDeclPump).Type; }
    }


    /// <summary>
    /// Unit Property. Gets the Unit  of the trace data.
    /// </summary>
    public Interfaces.Unit TraceUnit
    {
      get { return ((ITraceDeclaration)m_TraceDeclPump).TraceUnit; }
    }

    /// <summary>Instrument</summary>
    public string Instrument
    {
      get { return ((ITraceDeclaration)m_TraceDeclPump).Instrument; }
    }

    /// <summary>InstrumentId</summary>
    public string InstrumentId
    {
      get { return ((ITraceDeclaration)m_TraceDeclPump).InstrumentId; }
    }
  }
}
