// Stand-in for the .unt/.u2 LC data reader (BellaVia.CxT.Lc.UntU2.Analysis), which cannot be had; the real
// file format appears nowhere. This reader reads a plain UTF-8 text file of its own instead, one record per
// line, fields separated by tabs, numbers in invariant culture:
//   SAMPLE    <text>                                              sample info (returned as UTF-8 bytes)
//   SOURCE    <collectionId> <timeOffset> <instrument> <instrumentId> <description>
//   SPECTRUM  <collectionId> <time> <intensities separated by spaces>
//   TRACE     <traceId> <timeOffset> <pump|-> <solvent|-> <column|-> <instrument> <instrumentId> <description>
//   POINT     <traceId> <time> <value>
// A trace with a solvent is a pump-solvent trace, one with a pump only a pump trace, one with a column a
// column trace. Lines starting with '#' and empty lines are skipped.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using BellaVia.CxT.Lc.Interfaces;

namespace BellaVia.CxT.Lc.UntU2
{
  public class Analysis : BellaVia.CxT.Lc.IAnalysis, IDisposable
  {
    private readonly string m_Path;
    private byte[] m_SampleInfo;
    private List<SourceDeclaration> m_Sources;
    private List<TraceDeclaration> m_Traces;

    public Analysis(string untPath)
    {
      m_Path = untPath;
      Refresh();
    }

    public byte[] SampleInfo => m_SampleInfo;

    public ISpectrumSourceDeclaration[] GetSpectrumSourceDeclarations() => m_Sources.ToArray<ISpectrumSourceDeclaration>();

    public ISpectrumCollection GetSpectrumCollection(int spectrumCollectionId) => new SpectrumCollection(Source(spectrumCollectionId).Spectra);

    public ITraceDeclaration[] GetTraceDeclarations() => m_Traces.ToArray<ITraceDeclaration>();

    public ITraceDataCollection GetTraceDataCollection(int traceId)
    {
      var trace = m_Traces.FirstOrDefault(t => t.TraceId == traceId) ?? throw new ArgumentException("no trace " + traceId);
      return new TraceDataCollection { Times = trace.Times.ToArray(), Values = trace.Values.ToArray() };
    }

    public void Refresh()
    {
      m_SampleInfo = new byte[0];
      m_Sources = new List<SourceDeclaration>();
      m_Traces = new List<TraceDeclaration>();
      foreach (var line in File.ReadAllLines(m_Path, Encoding.UTF8))
      {
        if (line.Length == 0 || line[0] == '#') continue;
        var f = line.Split('\t');
        switch (f[0])
        {
          case "SAMPLE":
            m_SampleInfo = Encoding.UTF8.GetBytes(f[1]);
            break;
          case "SOURCE":
            m_Sources.Add(new SourceDeclaration { SpectrumCollectionId = Int(f[1]), TimeOffset = Num(f[2]), Instrument = f[3], InstrumentId = f[4], Description = f[5] });
            break;
          case "SPECTRUM":
            var intensity = f[3].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(Num).ToArray();
            Source(Int(f[1])).Spectra.Add(new Spectrum { Time = Num(f[2]), Intensity = intensity });
            break;
          case "TRACE":
            TraceDeclaration trace = f[4] != "-" ? new PumpSolventTrace { Pump = Int(f[3]), Solvent = Int(f[4]) }
              : f[3] != "-" ? new PumpTrace { Pump = Int(f[3]) }
              : f[5] != "-" ? new ColumnTrace { Column = Int(f[5]) }
              : new TraceDeclaration();
            trace.TraceId = Int(f[1]);
            trace.TimeOffset = Num(f[2]);
            trace.Instrument = f[6];
            trace.InstrumentId = f[7];
            trace.Description = f[8];
            m_Traces.Add(trace);
            break;
          case "POINT":
            var owner = m_Traces.First(t => t.TraceId == Int(f[1]));
            owner.Times.Add(Num(f[2]));
            owner.Values.Add(Num(f[3]));
            break;
          default:
            throw new InvalidDataException("unknown record " + f[0] + " in " + m_Path);
        }
      }
    }

    public void Close()
    {
      m_Sources.Clear();
      m_Traces.Clear();
    }

    public void Dispose() => Close();

    private SourceDeclaration Source(int id) => m_Sources.FirstOrDefault(s => s.SpectrumCollectionId == id) ?? throw new ArgumentException("no spectrum collection " + id);

    private static int Int(string s) => int.Parse(s, CultureInfo.InvariantCulture);

    private static double Num(string s) => double.Parse(s, CultureInfo.InvariantCulture);
  }

  internal class SourceDeclaration : ISpectrumSourceDeclaration
  {
    public readonly List<Spectrum> Spectra = new List<Spectrum>();
    public double[] XAxis => Spectra.Select(s => s.Time).ToArray();
    public Unit XAxisUnit => Unit.umMinutetimeSecond;
    public string Description { get; set; }
    public string Instrument { get; set; }
    public string InstrumentId { get; set; }
    public int SpectrumCollectionId { get; set; }
    public double TimeOffset { get; set; }
  }

  internal class SpectrumCollection : ISpectrumCollection, IDisposable
  {
    private readonly List<Spectrum> m_Spectra;
    public SpectrumCollection(List<Spectrum> spectra) { m_Spectra = spectra; }
    public int NumberOfSpectra => m_Spectra.Count;
    public ISpectrum this[int i] => m_Spectra[i];
    public void Dispose() { }
  }

  internal class Spectrum : ISpectrum, IDisposable
  {
    public double[] Intensity { get; set; }
    public double Time { get; set; }
    public void Dispose() { }
  }

  internal class TraceDataCollection : ITraceDataCollection
  {
    public double[] Times { get; set; }
    public double[] Values { get; set; }
  }

  internal class TraceDeclaration : ITraceDeclaration
  {
    public readonly List<double> Times = new List<double>();
    public readonly List<double> Values = new List<double>();
    public string Description { get; set; }
    public double TimeOffset { get; set; }
    public int TraceId { get; set; }
    public TraceType Type => TraceType.Unknown;
    public Unit TraceUnit => Unit.Unknown;
    public string Instrument { get; set; }
    public string InstrumentId { get; set; }
  }

  internal class PumpTrace : TraceDeclaration, ITraceDeclarationPump
  {
    public int Pump { get; set; }
  }

  internal class PumpSolventTrace : PumpTrace, ITraceDeclarationPumpSolvent
  {
    public int Solvent { get; set; }
  }

  internal class ColumnTrace : TraceDeclaration, ITraceDeclarationColumn
  {
    public int Column { get; set; }
  }
}
