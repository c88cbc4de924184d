using System;

namespace LcdTrayConverter;

/// <summary>
/// The outcome of a batch conversion: counts of files, whether it was canceled, and the time it took.
/// </summary>
internal sealed record ConvertSummary(int Total, int Success, int Fail, bool Canceled, TimeSpan Elapsed);

/// <summary>
/// One report of a batch conversion: files finished so far, the file just finished and its stage
/// ("done" or "err(...)").
/// </summary>
internal sealed record ConvertProgress(int Done, int Total, string FileName, string Stage, bool Sorted);
