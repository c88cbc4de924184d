using System;
using System.Runtime.InteropServices;
using BellaVia.CxT.Lc.Interfaces;

namespace BellaVia.CxT.Lc
{
  /// <summary>Implementation of interface ITraceDeclarationPumpSolvent.</summary>
  [Guid("742467DD-85E6-4fff-A692-144A8F5C2231")]
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  public class TraceDeclarationPumpSolvent : ITraceDeclarationPumpSolvent
  {
    /// <summary>
    /// Pump-solvent declaration; the checked order in GetTraceDeclarations makes sure this wrapper,
    /// not the plain pump one, is chosen for such objects.
    /// </summary>
    private BellaVia.CxT.Lc.Interfaces.ITraceDeclarationPumpSolvent m_TraceDeclPumpSolv;
    /// <summary>Constructor.</summary>
    /// <param name="traceDeclPumpSolv">The original ITraceDeclarationPumpSolvent.</param>
    public TraceDeclarationPumpSolvent(BellaVia.CxT.Lc.Interfaces.ITraceDeclarationPumpSolvent traceDeclPumpSolv)
    {
      // Stored without a null check; a null argument fails on first property access.
      m_TraceDeclPumpSolv = traceDeclPumpSolv;
    }

    #region ITraceDeclarationPumpSolvent
    /// <summary>
    /// Gets the Solvent number the trace was acquired with.
    /// </summary>
    public int Solvent
    {
      // Read straight from the reader object, the only member taken from the pump-solvent
      // interface itself.
      get { return m_TraceDeclPumpSolv.Solvent; }
    }

    #endregion

    #region ITraceDeclarationPump

    /// <summary>Pump Property. Gets the Pump number the trace was acquired with.</summary>
    public int Pump
    {
      // Pump is reached through an ITraceDeclarationPump cast, so the wrapped object must also
      // implement that interface.
      get { return ((ITraceDeclarationPump)m_TraceDeclPumpSolv).Pump; }
    }

    #endregion

    #region ITraceDeclaration

    /// <summary>
    /// Description Property. Gets the Description of the trace.
    /// </summary>
    public string Description
    {
      // Base members go through ITraceDeclaration; the wrapped object must implement it or the
      // cast throws InvalidCastException.
      get { return ((ITraceDeclaration)m_TraceDeclPumpSolv).Description; }
    }

    /// <summary>
    /// TimeOffset Property. Gets the Time offset to run time of the run.
    /// </summary>
    public double TimeOffset
    {
      get { return ((ITraceDeclaration)m_TraceDeclPumpSolv).TimeOffset; }
    }

    /// <summary>
    /// TraceId Property. Gets the Unique Id of the trace.
    /// </summary>
    public int TraceId
    {
      get { return ((ITraceDeclaration)m_TraceDeclPumpSolv).TraceId; }
    }

    /// <summary>
    /// Type Property. Gets the Type of the trace.
    /// </summary>
    public Interfaces.TraceType Type
    {
      get { return ((ITraceDeclaration)m_TraceDeclPumpSolv).Type; }
    }

    /// <summary>
    /// Unit Property. Gets the Unit  of the trace data.
    /// </summary>
    public Interfaces.Unit TraceUnit
    {
      get { return ((ITraceDeclaration)m_TraceDeclPumpSolv).TraceUnit; }
    }

    /// <summary>Instrument</summary>
    public string Instrument
    {
      get { return ((ITraceDeclaration)m_TraceDeclPumpSolv).Instrument; }
    }

    /// <summary>InstrumentId</summary>
    public string InstrumentId
    {
      get { return ((ITraceDeclaration)m_TraceDeclPumpSolv).InstrumentId; }
    }

    #endregion
  }
}
