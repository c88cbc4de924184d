using System;
using System.Runtime.InteropServices;
using BellaVia.CxT.Lc.Interfaces;

namespace BellaVia.CxT.Lc
{
  /// <summary>Implementation of interface ITraceDeclarationColumn.</summary>
  [Guid("0209A9E9-1DBB-4de4-832F-32DE0E266F39")]
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  public class TraceDeclarationColumn : ITraceDeclarationColumn
  {
    /// <summary>
    /// Column declaration wrapper, chosen in GetTraceDeclarations only after the pump-solvent and
    /// pump checks fail.
    /// </summary>
    private BellaVia.CxT.Lc.Interfaces.ITraceDeclarationColumn m_TraceDeclCol;
    /// <summary>Constructor.</summary>
    /// <param name="traceDeclCol">The original ITraceDeclarationColumn.</param>
    public TraceDeclarationColumn(BellaVia.CxT.Lc.Interfaces.ITraceDeclarationColumn traceDeclCol)
    {
      // Stored without a null check.
      m_TraceDeclCol = traceDeclCol;
    }

    /// <summary>
    /// Gets the Column number the trace was acquired with.
    /// </summary>
    public int Column
    {
      // The only member read straight from the column interface; all others go through
      // ITraceDeclaration.
      get { return m_TraceDeclCol.Column; }
    }

    #region ITraceDeclaration
    /// <summary>
    /// Description Property. Gets the Description of the trace.
    /// </summary>
    public string Description
    {
      // The cast requires the wrapped object to implement ITraceDeclaration as well; otherwise it
      // throws InvalidCastException.
      get { return ((ITraceDeclaration)m_TraceDeclCol).Description; }
    }

    /// <summary>
    /// TimeOffset Property. Gets the Time offset to run time of the run.
    /// </summary>
    public double TimeOffset
    {
      get { return ((ITraceDeclaration)m_TraceDeclCol).TimeOffset; }
    }


    /// <summary>
    /// TraceId Property. Gets the Unique Id of the trace.
    /// </summary>
    public int TraceId
    {
      get { return ((ITraceDeclaration)m_TraceDeclCol).TraceId; }
    }


    /// <summary>
    /// Type Property. Gets the Type of the trace.
    /// </summary>
    public Interfaces.TraceType Type
    {
      get { return ((ITraceDeclaration)m_TraceDeclCol).Type; }
    }


    /// <summary>
    /// Unit Property. Gets the Unit  of the trace data.
    /// </summary>
    public Interfaces.Unit TraceUnit
    {
      get { return ((ITraceDeclaration)m_TraceDeclCol).TraceUnit; }
    }

    /// <summary>Instrument</summary>
    public string Instrument
    {
      get { return ((ITraceDeclaration)m_TraceDeclCol).Instrument; }
    }

    /// <summary>InstrumentId</summary>
    public string InstrumentId
    {
      get { return ((ITraceDeclaration)m_TraceDeclCol).InstrumentId; }
    }
    #endregion
  }
}
