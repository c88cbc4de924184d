/*
 * Converts .lcd files to .txt in one of two ways: by watching an input folder and writing into an
 * output folder, or by converting a given list in parallel with each result written beside its
 * source. Both ways end in ProcessOneAsync. It waits until the file is stable and can be opened
 * exclusively, reads it, optionally sorts the chromatograms, and writes through a temporary file
 * that is moved onto the final name. In watch mode, startup enumeration and watcher events feed
 * one unbounded channel drained by a single consumer task. A seen-path set, cleared only by
 * StopAsync, stops a path from being converted twice in one run.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;

namespace LcdTrayConverter;

internal sealed class ConverterService
{
    private readonly Action<string> _log;
    private FileSystemWatcher? _fsw;
    private string _input = "";
    private string _output = "";
    private bool _sortByNm;
    private bool _includeTicAndPressure;
    /// <summary>
    /// Holds paths already taken by the consumer; only key presence matters, not the byte value.
    /// </summary>
    private readonly ConcurrentDictionary<string, byte> _seen = new();

    /// <summary>
    /// Several writers are allowed because watcher events can arrive on different threads, and the
    /// consumer loop is the only reader. The channel is never completed or emptied, so paths still
    /// queued at StopAsync are read after the next StartAsync.
    /// </summary>
    private readonly Channel<string> _queue =
        Channel.CreateUnbounded<string>(new UnboundedChannelOptions { SingleReader = true, SingleWriter = false });

    private CancellationTokenSource? _cts;
    private Task? _consumerTask;

    public ConverterService(Action<string> logger) => _log = logger;

    public bool IsRunning => _consumerTask is not null;

    public Task StartAsync(string inputDir, string outputDir, bool sortByNm, bool includeTicAndPressure)
    {
        // A second call while running is ignored, including its new folders and flags.
        if (_consumerTask is not null) return Task.CompletedTask;

        _input = inputDir;
        _output = outputDir;
        _sortByNm = sortByNm;
        _includeTicAndPressure = includeTicAndPressure;

        Directory.CreateDirectory(_input);
        Directory.CreateDirectory(_output);

        // Files already present are queued before the watcher starts, so events for them may also
        // arrive; the seen-path set absorbs the duplicates.
        foreach (var p in Directory.EnumerateFiles(_input, "*.lcd"))
            Enqueue(p);

        _fsw = new FileSystemWatcher(_input, "*.lcd")
        {
            IncludeSubdirectories = false,
            NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite | NotifyFilters.CreationTime
        };
        _fsw.Created += (_, e) => Enqueue(e.FullPath);
        // One write can raise several Changed events; each one is queued and the seen-path check
        // discards the repeats.
        _fsw.Changed += (_, e) => Enqueue(e.FullPath);
        // A file renamed to a .lcd name is queued under its new path; Enqueue drops renames to
        // other extensions.
        _fsw.Renamed += (_, e) => Enqueue(e.FullPath);
        _fsw.EnableRaisingEvents = true;

        _cts = new CancellationTokenSource();
        _consumerTask = Task.Run(() => ConsumeLoopAsync(_cts.Token));

        return Task.CompletedTask;
    }

    public async Task StopAsync()
    {
        _fsw?.Dispose();
        _fsw = null;

        if (_cts is not null)
        {
            _cts.Cancel();
            try
            {
                // Cancellation while the loop is waiting or delaying surfaces as an exception from
                // this await, which the catch below absorbs.
                if (_consumerTask is not null)
                    await _consumerTask;
            }
            catch
            {
                // コンシューマ停止中の例外は握りつぶす。
            }
        }

        _consumerTask = null;
        _cts = null;
        // Clearing the set lets the same paths be converted again after a restart.
        _seen.Clear();
    }

    private void Enqueue(string path)
    {
        if (string.IsNullOrWhiteSpace(path)) return;
        // Rejects any path whose name does not end in .lcd, in any letter case.
        if (!path.EndsWith(".lcd", StringComparison.OrdinalIgnoreCase)) return;
        _queue.Writer.TryWrite(path);
    }

    private async Task ConsumeLoopAsync(CancellationToken ct)
    {
        _log("コンシューマ起動");

        // Waits for at least one path, then drains everything available in the inner loop.
        while (!ct.IsCancellationRequested && await _queue.Reader.WaitToReadAsync(ct))
        {
            while (_queue.Reader.TryRead(out var path))
            {
                // Every dequeued path, duplicates included, pays this 2.5 s pause before the seen
                // check. Cancelling during the pause ends the loop by exception rather than
                // through the outer condition.
                await Task.Delay(2500, ct);
                // The path is marked before processing, so events that arrive while it is being
                // converted are skipped.
                if (!_seen.TryAdd(path, 1)) continue;

                try
                {
                    await ProcessOneAsync(path, _output, _sortByNm, _includeTicAndPressure, ct);
                }
                catch (OperationCanceledException)
                {
                    // アプリ終了・手動停止で処理全体がキャンセルされた。
                }
                catch (Exception ex)
                {
                    // Unmarking after a failure lets a later watcher event for the same path try
                    // again. After a cancellation the mark stays until StopAsync clears the set.
                    _seen.TryRemove(path, out _);
                    _log("[ERR] " + ex.Message);
                }
            }
        }

        _log("コンシューマ停止");
    }

    /// <summary>
    /// Per-file errors are counted and reported through progress rather than thrown; only
    /// cancellation escapes.
    /// </summary>
    public async Task<ConvertSummary> ConvertManyToSameFolderAsync(
        IReadOnlyList<string> lcdFiles,
        bool sortByNm,
        bool includeTicAndPressure,
        int degreeOfParallelism,
        IProgress<ConvertProgress>? progress,
        CancellationToken ct)
    {
        if (lcdFiles is null || lcdFiles.Count == 0)
            return new ConvertSummary(0, 0, 0, false, TimeSpan.Zero);

        var stopwatch = Stopwatch.StartNew();
        int total = lcdFiles.Count;
        int done = 0;
        int success = 0;
        int fail = 0;

        // Clamps to 1..32; for example, 0 becomes 1 and 50 becomes 32.
        degreeOfParallelism = Math.Max(1, Math.Min(degreeOfParallelism, 32));
        using var sem = new SemaphoreSlim(degreeOfParallelism);
        var tasks = new List<Task>(total);

        foreach (var lcdPath in lcdFiles)
        {
            // Starting with CancellationToken.None means the body always runs and reaches the
            // handlers below, instead of the task being cancelled before it begins.
            tasks.Add(Task.Run(async () =>
            {
                var fileName = Path.GetFileName(lcdPath);
                // Records whether WaitAsync succeeded, so a cancelled wait does not release a slot
                // it never took.
                bool semaphoreAcquired = false;

                try
                {
                    await sem.WaitAsync(ct);
                    semaphoreAcquired = true;

                    ct.ThrowIfCancellationRequested();

                    var folder = Path.GetDirectoryName(lcdPath);
                    // A bare file name with no folder part yields no directory and is counted as a
                    // failure.
                    if (string.IsNullOrWhiteSpace(folder))
                    {
                        Interlocked.Increment(ref fail);
                        var doneNow0 = Interlocked.Increment(ref done);
                        progress?.Report(new ConvertProgress(doneNow0, total, fileName, "err(no dir)", sortByNm));
                        return;
                    }

                    await ProcessOneAsync(lcdPath, folder, sortByNm, includeTicAndPressure, ct);
                    Interlocked.Increment(ref success);
                    // Because done is incremented with Interlocked, each progress report carries a
                    // distinct count even if reports arrive out of order.
                    var doneNow = Interlocked.Increment(ref done);
                    progress?.Report(new ConvertProgress(doneNow, total, fileName, "done", sortByNm));
                }
                catch (OperationCanceledException)
                {
                    // Rethrowing makes the task end cancelled, so WhenAll throws instead of
                    // returning a summary.
                    throw;
                }
                catch (Exception ex)
                {
                    Interlocked.Increment(ref fail);
                    var doneNow3 = Interlocked.Increment(ref done);
                    progress?.Report(new ConvertProgress(doneNow3, total, fileName, "err(" + ex.Message + ")", sortByNm));
                }
                finally
                {
                    if (semaphoreAcquired)
                        sem.Release();
                }
            }, CancellationToken.None));
        }

        try
        {
            await Task.WhenAll(tasks);
            stopwatch.Stop();
            return new ConvertSummary(total, success, fail, false, stopwatch.Elapsed);
        }
        catch (OperationCanceledException)
        {
            stopwatch.Stop();
            throw;
        }
    }

    private async Task ProcessOneAsync(string lcdPath, string outputDir, bool sortByNm, bool includeTicAndPressure, CancellationToken ct)
    {
        // The existence check runs before the readiness wait, so a missing file fails at once
        // instead of after the 60 s timeout.
        if (!File.Exists(lcdPath))
            throw new FileNotFoundException("入力LCDファイルが見つかりません。", lcdPath);

        // LabSolutions側の書き込み完了を待つ。
        if (!await WaitFileReadyAsync(lcdPath, timeoutMs: 60000, ct))
            throw new TimeoutException("LCDファイルのロック解除が60秒以内に完了しませんでした：" + lcdPath);

        Directory.CreateDirectory(outputDir);

        var baseName = Path.GetFileNameWithoutExtension(lcdPath);
        var outTxt = Path.Combine(outputDir, baseName + ".txt");
        // The unique suffix keeps concurrent conversions of the same name from sharing a temp
        // file. For A.lcd the final file is A.txt and the temp file is A.txt.<32 hex digits>.part.
        var tempTxt = outTxt + $".{Guid.NewGuid():N}.part";

        _log("[READ] " + lcdPath);
        var reader = new LcdDataReader(_log);
        var sample = reader.ReadSample(lcdPath, includeTicAndPressure);
        if (sample is null)
            throw new InvalidDataException("LCDデータを読み取れませんでした：" + lcdPath);
        // This is the sample's own list, so the sort below also reorders what TxtExporter writes.
        var compounds = sample.Compounds;

        if (compounds.Count == 0)
            throw new InvalidDataException("クロマトグラムが0件のためTXTを作成しませんでした：" + lcdPath);

        int normalCount = compounds.Count(static x => !x.IsAuxiliary);
        if (normalCount == 0)
            throw new InvalidDataException("通常クロマトグラムが0件のためTXTを作成しませんでした：" + lcdPath);

        // These counts only feed log messages and do not change what is written.
        int ticCount = compounds.Count(static x => x.IsAuxiliary && x.Name == "TIC");
        int pumpCount = compounds.Count(static x => x.IsAuxiliary && x.Name.StartsWith("Pump ", StringComparison.Ordinal));
        if (includeTicAndPressure)
        {
            _log($"[AUX] TIC={ticCount}, pump pressure={pumpCount}");
            if (ticCount == 0 || pumpCount == 0)
                _log("[WARN] LCD内にTICまたはポンプ圧力のデータがないため、取得できた系列だけを出力します。");
        }

        if (sortByNm && compounds.Count > 1)
        {
            // Null entries or names compare as empty strings.
            compounds.Sort((a, b) => StringComparer.CurrentCultureIgnoreCase.Compare(a?.Name ?? "", b?.Name ?? ""));
        }

        try
        {
            ct.ThrowIfCancellationRequested();
            TxtExporter.Write(sample, tempTxt);

            var tempInfo = new FileInfo(tempTxt);
            // A missing or empty temp file counts as a failure, so a zero-byte result never
            // replaces an existing output.
            if (!tempInfo.Exists || tempInfo.Length == 0)
                throw new IOException("一時TXTの作成を確認できませんでした：" + tempTxt);

            long tempLength = tempInfo.Length;
            ct.ThrowIfCancellationRequested();
            File.Move(tempTxt, outTxt, overwrite: true);

            var outInfo = new FileInfo(outTxt);
            if (!outInfo.Exists || outInfo.Length != tempLength)
                throw new IOException("TXTの確定後検証に失敗しました：" + outTxt);

            _log($"[OK] {outTxt} / chromatograms={compounds.Count} (normal={normalCount}, TIC={ticCount}, pump pressure={pumpCount})," +
                 $" bytes={outInfo.Length}{(sortByNm ? " (sorted)" : "")}{(includeTicAndPressure ? " (TIC・ポンプ圧力あり)" : "")}");
        }
        finally
        {
            // The temp file is still present here only when writing, checking or moving failed.
            if (File.Exists(tempTxt))
            {
                try { File.Delete(tempTxt); } catch { /* 作成途中ファイルの削除失敗は最終出力へ影響しない */ }
            }
        }
    }

    /// <summary>
    /// Returns true once the file can be opened with no sharing, its length is nonzero, and its
    /// length and last-write time have stayed the same for at least 2 s. It polls every 500 ms and
    /// returns false after timeoutMs. For example, if the polls at 0 s and 0.5 s see the same
    /// values, stability starts at 0.5 s and the poll at 2.5 s returns true.
    /// </summary>
    private static async Task<bool> WaitFileReadyAsync(string path, int timeoutMs, CancellationToken ct)
    {
        var sw = Stopwatch.StartNew();
        long lastLength = -1;
        DateTime lastWriteTimeUtc = DateTime.MinValue;
        TimeSpan? stableSince = null;
        var requiredStableTime = TimeSpan.FromSeconds(2);

        while (sw.ElapsedMilliseconds <= timeoutMs)
        {
            ct.ThrowIfCancellationRequested();

            try
            {
                // FileShare.None fails while any other handle is open, which is taken to mean the
                // writer is still busy.
                using var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None);
                long length = fs.Length;
                DateTime writeTimeUtc = File.GetLastWriteTimeUtc(path);

                if (length > 0 && length == lastLength && writeTimeUtc == lastWriteTimeUtc)
                {
                    stableSince ??= sw.Elapsed;
                    if (sw.Elapsed - stableSince.Value >= requiredStableTime)
                        return true;
                }
                else
                {
                    lastLength = length;
                    lastWriteTimeUtc = writeTimeUtc;
                    stableSince = null;
                }
            }
            catch (IOException)
            {
                // A failed open restarts the window but keeps the last length and time for
                // comparison.
                stableSince = null;
            }
            catch (UnauthorizedAccessException)
            {
                stableSince = null;
            }

            await Task.Delay(500, ct);
        }

        return false;
    }
}
