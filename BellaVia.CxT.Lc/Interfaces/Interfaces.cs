// The interfaces of the LC data access that the wrappers in BellaVia.CxT.Lc implement and forward to.
namespace BellaVia.CxT.Lc.Interfaces
{
  /// <summary>Kind of a trace.</summary>
  public enum TraceType
  {
    Unknown,
  }

  /// <summary>Unit of an axis or of trace data.</summary>
  public enum Unit
  {
    Unknown = 0,
    /// <summary>Run time (the spectrum source's XAxis, always 1).</summary>
    umMinutetimeSecond = 1,
  }

  public interface IAnalysisFactory
  {
    IAnalysis Open(string path);
  }

  public interface IAnalysis
  {
    ISpectrumCollection GetSpectrumCollection(int spectrumCollectionId);
    ISpectrumSourceDeclaration[] GetSpectrumSourceDeclarations();
    ITraceDataCollection GetTraceDataCollection(int traceId);
    ITraceDeclaration[] GetTraceDeclarations();
    void Refresh();
    byte[] SampleInfo { get; }
    void Close();
  }

  public interface ISpectrumCollection
  {
    int NumberOfSpectra { get; }
    ISpectrum this[int i] { get; }
  }

  public interface ISpectrum
  {
    double[] Intensity { get; }
    double Time { get; }
  }

  public interface ISpectrumSourceDeclaration
  {
    double[] XAxis { get; }
    Unit XAxisUnit { get; }
    string Description { get; }
    string Instrument { get; }
    string InstrumentId { get; }
    int SpectrumCollectionId { get; }
    double TimeOffset { get; }
  }

  public interface ITraceDataCollection
  {
    double[] Times { get; }
    double[] Values { get; }
  }

  public interface ITraceDeclaration
  {
    string Description { get; }
    double TimeOffset { get; }
    int TraceId { get; }
    TraceType Type { get; }
    Unit TraceUnit { get; }
    string Instrument { get; }
    string InstrumentId { get; }
  }

  public interface ITraceDeclarationPump : ITraceDeclaration
  {
    int Pump { get; }
  }

  public interface ITraceDeclarationPumpSolvent : ITraceDeclarationPump
  {
    int Solvent { get; }
  }

  public interface ITraceDeclarationColumn : ITraceDeclaration
  {
    int Column { get; }
  }
}

namespace BellaVia.CxT.Lc
{
  /// <summary>The analysis that the data reader opens (CXtLCFactory.CreateAnalysis).</summary>
  public interface IAnalysis : Interfaces.IAnalysis
  {
  }
}
