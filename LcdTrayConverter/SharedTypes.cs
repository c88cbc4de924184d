/*
 * Holds the in-memory form of a converted sample and writes it as text. A Sample owns a list of
 * CompoundData chromatograms, each holding PointD time/value pairs. TxtExporter.Write emits one
 * block per chromatogram with a time line and a value line, using invariant-culture formatting.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace LcdTrayConverter;

internal static class TxtExporter
{
    /// <summary>
    /// クロマトグラムごとに時間配列の行と値配列の行を持つTXTを出力する。
    /// 値はRoundValuesToIntegerの系列のみ整数に四捨五入し、その他は小数点以下6桁。
    /// </summary>
    public static void Write(Sample sample, string path)
    {
        // The whole text is built in memory and written in one call as UTF-8 without a byte-order
        // mark.
        var sb = new StringBuilder();
        sb.AppendLine("chromatogramList:");
        for (int i = 0; i < sample.Compounds.Count; i++)
        {
            var c = sample.Compounds[i];
            int n = c.Points.Count;

            sb.AppendLine("cvParam:");
            sb.AppendLine($"{"   "}index: {i}");
            sb.AppendLine($"{"   "}id: {c.Name}");
            sb.AppendLine("   binaryDataArray:");
            sb.AppendLine("   cvParam: time array, minutes");
            // Each array line starts with its point count, for example "binary: [3] 0 0.5 1". An
            // empty chromatogram leaves "binary: [0] " with its trailing space.
            sb.Append($"{"   "}binary: [{n}] ");
            for (int k = 0; k < n; k++)
            {
                double min = c.Points[k].X;
                sb.Append(FormatTime(min));
                sb.Append(k == n - 1 ? "" : " ");
            }
            sb.AppendLine();

            sb.AppendLine("   binaryDataArray:");
            sb.AppendLine($"{"   "}cvParam: {c.ValueCvParam}");
            sb.Append($"{"   "}binary: [{n}] ");
            for (int k = 0; k < n; k++)
            {
                sb.Append(FormatValue(c.Points[k].Y, c.RoundValuesToInteger));
                sb.Append(k == n - 1 ? "" : " ");
            }
            sb.AppendLine();
        }

        File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
    }

    private static string FormatTime(double minutes)
    {
        var invariant = CultureInfo.InvariantCulture;
        // After rounding to 6 places, whole numbers print without decimals: 1.0000000004 gives
        // "1", while 2.1234567 gives "2.123457".
        double rounded = Math.Round(minutes, 6);
        // 明瞭な整数値は整数表記にし、非整数値は6桁固定小数の冗長な0を除く。
        if (Math.Abs(rounded - Math.Round(rounded)) < 0.000000001)
            return Math.Round(rounded).ToString(invariant);
        return rounded.ToString("0.######", invariant);
    }

    private static string FormatValue(double value, bool roundToInteger)
    {
        var invariant = CultureInfo.InvariantCulture;
        if (roundToInteger)
            return ((long)Math.Round(value)).ToString(invariant);

        double rounded = Math.Round(value, 6);
        // Trailing zeros are dropped, so 0.500000 prints as "0.5".
        return rounded.ToString("0.######", invariant);
    }
}

internal sealed class Sample
{
    public string Name { get; }
    public List<CompoundData> Compounds { get; }

    public Sample(string name, List<CompoundData> compounds)
    {
        Name = name ?? "";
        // A null list becomes an empty one, so Compounds is never null.
        Compounds = compounds ?? new List<CompoundData>();
    }
}

internal sealed class CompoundData
{
    public string Name { get; }
    public int Id { get; }
    public string ValueCvParam { get; }
    public bool RoundValuesToInteger { get; }
    public bool IsAuxiliary { get; }
    public List<PointD> Points { get; set; } = new();

    /// <summary>
    /// The defaults make a non-auxiliary series labelled as detector counts whose values are
    /// written rounded to integers.
    /// </summary>
    public CompoundData(
        string name,
        int id,
        string valueCvParam = "intensity array, number of detector counts",
        bool roundValuesToInteger = true,
        bool isAuxiliary = false)
    {
        Name = name ?? "";
        Id = id;
        ValueCvParam = valueCvParam;
        RoundValuesToInteger = roundValuesToInteger;
        IsAuxiliary = isAuxiliary;
    }
}

internal readonly struct PointD
{
    public readonly double X;
    public readonly double Y;
    public PointD(double x, double y) { X = x; Y = y; }
}
