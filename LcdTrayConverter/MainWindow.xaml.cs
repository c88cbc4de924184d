/*
 * Runs the main window of a tray-resident converter that drives a ConverterService in two ways.
 * The Start and Stop buttons begin and end a service run over the input and output folders.
 * Dropping .lcd files onto the drop panel starts a one-off batch conversion, with progress, ETA
 * and cancel. Two pieces of state decide which controls UpdateUiState enables: _isConvertingDrop
 * and _service.IsRunning. Each drop creates its own _dropCts, and the drop's finally block
 * disposes it. Minimizing or closing only hides the window to the tray, and only the tray's exit
 * item calls QuitApp to release the icon resources and shut down.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using Forms = System.Windows.Forms;
using Drawing = System.Drawing;

namespace LcdTrayConverter;

public partial class MainWindow : Window
{
    /// <summary>
    /// Tray icon shown for the window's whole lifetime. QuitApp hides it, disposes it and sets it
    /// to null, and Log checks for null before touching it.
    /// </summary>
    private Forms.NotifyIcon? _tray;
    private readonly ConverterService _service;
    /// <summary>
    /// Brushes that were on the drop panel before the drag highlight. They are captured with ??=
    /// only once, so a second DragEnter cannot save the highlight colours as the originals.
    /// </summary>
    private Brush? _dropBorderBrushBackup;
    private Brush? _dropBackgroundBackup;
    /// <summary>
    /// Kept so QuitApp can dispose the icon. The temp-file path is kept so the same method can
    /// delete the file.
    /// </summary>
    private Drawing.Icon? _trayIcon;
    private string? _trayIcoTempPath;

    /// <summary>
    /// Exists only while a drop batch runs. The cancel button and QuitApp cancel it, and the drop's
    /// finally block disposes it and sets it to null.
    /// </summary>
    private CancellationTokenSource? _dropCts;
    /// <summary>
    /// True while a drop batch runs. It blocks new drags and drops and disables most inputs through
    /// UpdateUiState.
    /// </summary>
    private bool _isConvertingDrop;
    private int _autoParallel = 1;

    /// <summary>
    /// SetDropStoppedVisual sets this to true, which stops progress callbacks from overwriting the
    /// stopped text. It is reset to false when each drop starts and again in that drop's finally
    /// block.
    /// </summary>
    public bool IsCanceled
    {
        get => (bool)GetValue(IsCanceledProperty);
        set => SetValue(IsCanceledProperty, value);
    }

    public static readonly DependencyProperty IsCanceledProperty =
        DependencyProperty.Register(nameof(IsCanceled), typeof(bool), typeof(MainWindow),
            new PropertyMetadata(false));

    public MainWindow()
    {
        InitializeComponent();
        // Lets XAML bindings resolve against this window's own properties, such as IsCanceled.
        DataContext = this;

        TxtInput.Text = @"C:\Lcd\Input";
        TxtOutput.Text = @"C:\Lcd\Output";

        // The service logs through Log, which marshals onto the UI thread, so the service may call
        // it from non-UI threads.
        _service = new ConverterService(Log);

        InitTrayIcon();

        _autoParallel = CalcAutoParallel();
        TxtParallelAuto.Text = _autoParallel.ToString();

        UpdateUiState();
    }

    private static int CalcAutoParallel()
    {
        // Leaves two cores free and clamps the result to 1..16. Examples: 8 cores gives 6, 2 cores
        // gives 0 and then 1, and 32 cores gives 30 and then 16.
        int p = Environment.ProcessorCount - 2;
        if (p < 1) p = 1;
        if (p > 16) p = 16;
        return p;
    }

    private void InitTrayIcon()
    {
        // The icon is read from the application's resources and copied to a temp file, because
        // this Drawing.Icon constructor takes a path plus a size. FileMode.Create overwrites any
        // copy left from an earlier run.
        var icoPack = new Uri("pack://application:,,,/lcd.ico", UriKind.Absolute);
        var info = Application.GetResourceStream(icoPack);
        if (info == null)
            throw new FileNotFoundException("埋め込みアイコンが見つかりません: lcd.ico");

        _trayIcoTempPath = Path.Combine(Path.GetTempPath(), "LcdTrayConverter_tray.ico");
        using (var fs = new FileStream(_trayIcoTempPath, FileMode.Create, FileAccess.Write, FileShare.Read))
        {
            info.Stream.CopyTo(fs);
        }

        // SmallIconSize picks the image in the .ico that best fits the tray's small-icon size.
        _trayIcon = new Drawing.Icon(_trayIcoTempPath, Forms.SystemInformation.SmallIconSize);

        _tray = new Forms.NotifyIcon
        {
            Icon = _trayIcon,
            Text = ".lcd Auto Converter",
            Visible = true
        };

        _tray.DoubleClick += (_, _) => RestoreFromTray();

        var menu = new Forms.ContextMenuStrip();
        menu.Items.Add("開く", null, (_, _) => RestoreFromTray());
        // These menu items call the click handlers directly with null sender and args, which those
        // handlers never read.
        menu.Items.Add("開始", null, async (_, _) => BtnStart_Click(null!, null!));
        menu.Items.Add("停止", null, async (_, _) => BtnStop_Click(null!, null!));
        menu.Items.Add(new Forms.ToolStripSeparator());
        menu.Items.Add("終了", null, (_, _) => QuitApp());
        _tray.ContextMenuStrip = menu;

        _tray.Visible = true;
    }

    private void Log(string msg)
    {
        // Invoke blocks the calling thread until the UI thread has appended the line.
        Dispatcher.Invoke(() =>
        {
            TxtLog.AppendText($"{DateTime.Now:HH:mm:ss} {msg}\r\n");
            TxtLog.ScrollToEnd();
            if (_tray != null)
                _tray.Text = msg.Length > 60 ? msg[..60] : msg;
        });
    }

    private void UpdateUiState()
    {
        // Start is enabled only when nothing is running. Stop is enabled only during a service run
        // with no drop in progress. The TIC option is locked during a service run because its
        // value is passed once to StartAsync.
        bool running = _service.IsRunning;
        bool conv = _isConvertingDrop;

        BtnStart.IsEnabled = !conv && !running;
        BtnStop.IsEnabled = !conv && running;
        BtnCancelDrop.IsEnabled = conv;

        DropPanel.IsEnabled = !conv;
        DropPanel.AllowDrop = !conv;

        BtnBrowseInput.IsEnabled = !conv;
        BtnBrowseOutput.IsEnabled = !conv;
        ChkSortByNm.IsEnabled = !conv;
        ChkTicAndPressure.IsEnabled = !conv && !running;
        TxtInput.IsEnabled = !conv;
        TxtOutput.IsEnabled = !conv;
    }

    private void SetDropProgressUi(bool running)
    {
        DropNormalPanel.Visibility = running ? Visibility.Collapsed : Visibility.Visible;
        DropProgressPanel.Visibility = running ? Visibility.Visible : Visibility.Collapsed;

        // Resets the bar and texts when a batch ends, so the next drop starts from zero.
        if (!running)
        {
            PbDrop.IsIndeterminate = false;
            PbDrop.Value = 0;
            PbDrop.Maximum = 100;
            TxtDropProgressTitle.Text = ".lcd をここにドラッグ＆ドロップ（同じフォルダーに .txt を保存）";
            TxtDropProgressDetail.Text = "";
        }
    }

    private void UpdateDropProgress(int done, int total, TimeSpan elapsed, TimeSpan eta, int success, int fail)
    {
        // Total is raised to at least 1 so Maximum is never 0, and done is capped at total.
        if (total <= 0) total = 1;
        PbDrop.Maximum = total;
        PbDrop.Value = Math.Min(done, total);

        TxtDropProgressTitle.Text = $"変換中...（成功 {success} / 失敗 {fail}）";
        TxtDropProgressDetail.Text = $"{done}/{total}  経過 {FormatTimeSpan(elapsed)}  残り推定 {FormatTimeSpan(eta)}";
    }

    private void SetDropStoppedVisual(string reasonText)
    {
        // Switches to an indeterminate bar because the remaining time is unknown until
        // cancellation completes.
        IsCanceled = true;
        PbDrop.IsIndeterminate = true;
        TxtDropProgressTitle.Text = reasonText;
        TxtDropProgressDetail.Text = "停止中（キャンセル処理を待っています）";
    }

    private static string FormatTimeSpan(TimeSpan ts)
    {
        // Uses TotalHours so days roll into hours. For example, 1h05m03s shows as "1:05:03", 25
        // hours as "25:00:00", and 90 seconds as "1:30".
        if (ts.TotalHours >= 1)
            return $"{(int)ts.TotalHours}:{ts.Minutes:00}:{ts.Seconds:00}";
        return $"{ts.Minutes}:{ts.Seconds:00}";
    }

    private void BtnBrowseInput_Click(object sender, RoutedEventArgs e)
    {
        using var dlg = new Forms.FolderBrowserDialog();
        // The dialog opens at the current path only if that folder exists.
        dlg.SelectedPath = Directory.Exists(TxtInput.Text) ? TxtInput.Text : "";
        if (dlg.ShowDialog() == Forms.DialogResult.OK)
            TxtInput.Text = dlg.SelectedPath;
    }

    private void BtnBrowseOutput_Click(object sender, RoutedEventArgs e)
    {
        using var dlg = new Forms.FolderBrowserDialog();
        dlg.SelectedPath = Directory.Exists(TxtOutput.Text) ? TxtOutput.Text : "";
        if (dlg.ShowDialog() == Forms.DialogResult.OK)
            TxtOutput.Text = dlg.SelectedPath;
    }

    private async void BtnStart_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            // Creates both folders before starting. Any exception, including one from StartAsync,
            // goes to the message box, and the UI state is left unchanged.
            Directory.CreateDirectory(TxtInput.Text);
            Directory.CreateDirectory(TxtOutput.Text);

            bool sortByNm = ChkSortByNm.IsChecked == true;
            bool includeTicAndPressure = ChkTicAndPressure.IsChecked == true;
            await _service.StartAsync(TxtInput.Text, TxtOutput.Text, sortByNm, includeTicAndPressure);
            Log("[START] 監視開始" + (includeTicAndPressure ? "（TIC・ポンプ圧力を出力）" : ""));
            _tray?.ShowBalloonTip(3000, "LCD Converter", "監視を開始しました。", Forms.ToolTipIcon.Info);
            UpdateUiState();
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, ex.Message, "開始エラー", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }

    private async void BtnStop_Click(object sender, RoutedEventArgs e)
    {
        await _service.StopAsync();
        Log("[STOP] 監視停止]");
        _tray?.ShowBalloonTip(2000, "LCD Converter", "監視を停止しました。", Forms.ToolTipIcon.Info);
        UpdateUiState();
    }

    private void BtnCancelDrop_Click(object sender, RoutedEventArgs e)
    {
        SetDropStoppedVisual("停止中...（キャンセル要求送信済み）");
        // The pattern match cancels at most once, but the stopped visual is shown on every click.
        if (_dropCts is { IsCancellationRequested: false })
        {
            _dropCts.Cancel();
            Log("[CANCEL] キャンセル要求を送信しました。");
        }
    }

    private void Window_StateChanged(object? sender, EventArgs e)
    {
        if (WindowState == WindowState.Minimized)
            HideToTray();
    }

    private void HideToTray()
    {
        ShowInTaskbar = false;
        Hide();
        _tray?.ShowBalloonTip(1500, "LCD Converter", "トレイに常駐しています。", Forms.ToolTipIcon.None);
    }

    private void RestoreFromTray()
    {
        ShowInTaskbar = true;
        Show();
        WindowState = WindowState.Normal;
        Activate();
    }

    private void Window_Closing(object? sender, System.ComponentModel.CancelEventArgs e)
    {
        // Closing never exits. The window is hidden, and only QuitApp shuts the app down.
        e.Cancel = true;
        HideToTray();
    }

    private async void QuitApp()
    {
        // Errors are swallowed, such as an ObjectDisposedException from a source that was already
        // disposed.
        try { _dropCts?.Cancel(); } catch { }
        // Waits for the service to stop before releasing the tray resources.
        await _service.StopAsync();

        if (_tray != null)
        {
            _tray.Visible = false;
            _tray.Dispose();
            _tray = null;
        }

        if (_trayIcon != null)
        {
            _trayIcon.Dispose();
            _trayIcon = null;
        }

        if (!string.IsNullOrWhiteSpace(_trayIcoTempPath))
        {
            // A failed delete is ignored, and the path is cleared either way.
            try { File.Delete(_trayIcoTempPath); } catch { }
            _trayIcoTempPath = null;
        }

        Application.Current.Shutdown();
    }

    private void DropPanel_DragEnter(object sender, DragEventArgs e)
    {
        if (_isConvertingDrop)
        {
            e.Effects = DragDropEffects.None;
            e.Handled = true;
            return;
        }

        if (!e.Data.GetDataPresent(DataFormats.FileDrop))
        {
            e.Effects = DragDropEffects.None;
            e.Handled = true;
            return;
        }

        // Accepts the drag if any one of the files ends in .lcd, and then highlights the panel.
        var files = (string[])e.Data.GetData(DataFormats.FileDrop);
        bool hasLcd = false;
        foreach (var f in files)
        {
            if (f.EndsWith(".lcd", StringComparison.OrdinalIgnoreCase))
            {
                hasLcd = true;
                break;
            }
        }

        e.Effects = hasLcd ? DragDropEffects.Copy : DragDropEffects.None;
        e.Handled = true;

        if (hasLcd)
        {
            _dropBorderBrushBackup ??= DropPanel.BorderBrush;
            _dropBackgroundBackup ??= DropPanel.Background;

            DropPanel.BorderBrush = Brushes.DodgerBlue;
            // A translucent DodgerBlue fill, with alpha 34 out of 255.
            DropPanel.Background = new SolidColorBrush(Color.FromArgb(34, 30, 144, 255));
        }
    }

    private void DropPanel_DragLeave(object sender, DragEventArgs e)
    {
        RestoreDropPanelVisual();
    }

    private async void DropPanel_Drop(object sender, DragEventArgs e)
    {
        if (_isConvertingDrop)
            return;

        try
        {
            RestoreDropPanelVisual();

            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
                return;

            var files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files == null || files.Length == 0)
                return;

            // Files that are not .lcd are silently dropped from the batch.
            var lcdFiles = new List<string>();
            foreach (var f in files)
            {
                if (f.EndsWith(".lcd", StringComparison.OrdinalIgnoreCase))
                    lcdFiles.Add(f);
            }

            if (lcdFiles.Count == 0)
            {
                Log("[DROP] .lcd が見つかりませんでした");
                return;
            }

            IsCanceled = false;

            bool sortByNm = ChkSortByNm.IsChecked == true;
            bool includeTicAndPressure = ChkTicAndPressure.IsChecked == true;

            // Recomputed on each drop, so the shown count matches what this batch uses.
            _autoParallel = CalcAutoParallel();
            TxtParallelAuto.Text = _autoParallel.ToString();

            _isConvertingDrop = true;
            UpdateUiState();
            SetDropProgressUi(true);

            _dropCts?.Dispose();
            _dropCts = new CancellationTokenSource();

            int total = lcdFiles.Count;
            int success = 0;
            int fail = 0;
            var sw = Stopwatch.StartNew();

            PbDrop.IsIndeterminate = false;
            UpdateDropProgress(0, total, TimeSpan.Zero, TimeSpan.Zero, 0, 0);

            Log($"[DROP] 変換開始：{total} 件 / 並列={_autoParallel}{(sortByNm ? " (sorted)" : "")}{(includeTicAndPressure ? " (TIC・ポンプ圧力あり)" : "")}");

            // A Progress created on the UI thread runs its callback there, so the success and fail
            // counters and the controls are updated without locks. Only "done" and stages starting
            // with "err" count. Any other stage returns early.
            var progress = new Progress<ConvertProgress>(p =>
            {
                if (p.Stage == "done") success++;
                else if (p.Stage.StartsWith("err", StringComparison.OrdinalIgnoreCase)) fail++;
                else return;

                int done = p.Done;
                // Average time per finished file multiplied by the files left. Example: 20 s
                // elapsed with 4 of 10 done gives 5 s each and an ETA of 30 s.
                double avgSec = sw.Elapsed.TotalSeconds / Math.Max(1, done);
                double etaSec = avgSec * (p.Total - done);
                var eta = TimeSpan.FromSeconds(Math.Max(0, etaSec));

                if (!IsCanceled)
                    UpdateDropProgress(done, p.Total, sw.Elapsed, eta, success, fail);

                // Logs every 10th file, the last file and every error, so large batches do not
                // flood the log.
                if (done % 10 == 0 || done == p.Total || p.Stage.StartsWith("err"))
                    Log($"[DROP] {done}/{p.Total} {p.Stage} : {p.FileName}");
            });

            ConvertSummary summary;

            try
            {
                summary = await _service.ConvertManyToSameFolderAsync(
                    lcdFiles,
                    sortByNm,
                    includeTicAndPressure,
                    _autoParallel,
                    progress,
                    _dropCts.Token);
            }
            catch (OperationCanceledException)
            {
                // On cancellation the summary is built from the counters reported so far, with
                // Canceled set to true.
                sw.Stop();
                Log("[DROP] キャンセルされました。");
                summary = new ConvertSummary(total, success, fail, true, sw.Elapsed);
                SetDropStoppedVisual("停止中（キャンセル完了）");
            }

            // A canceled run keeps its stopped visual here. The finally block then resets the
            // panel.
            if (!summary.Canceled)
            {
                PbDrop.IsIndeterminate = false;
                UpdateDropProgress(
                    summary.Success + summary.Fail,
                    summary.Total,
                    summary.Elapsed,
                    TimeSpan.Zero,
                    summary.Success,
                    summary.Fail);

                TxtDropProgressTitle.Text = "完了";
                TxtDropProgressDetail.Text =
                    $"成功 {summary.Success} / 失敗 {summary.Fail}  経過 {FormatTimeSpan(summary.Elapsed)}";
            }

            Log($"[DROP] サマリ：total={summary.Total}, success={summary.Success}, fail={summary.Fail}, canceled={(summary.Canceled ? "yes" : "no")}, elapsed={FormatTimeSpan(summary.Elapsed)}");

            _tray?.ShowBalloonTip(
                2000,
                "LCD Converter",
                $"完了: success={summary.Success}, fail={summary.Fail}" + (summary.Canceled ? " (canceled)" : ""),
                Forms.ToolTipIcon.Info);
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, ex.Message, "Drop変換エラー", MessageBoxButton.OK, MessageBoxImage.Error);
        }
        finally
        {
            // Runs on success, cancellation or error, and restores the normal panel and controls.
            // The CTS is disposed here and set to null so the next drop creates a fresh one.
            SetDropProgressUi(false);
            _isConvertingDrop = false;
            _dropCts?.Dispose();
            _dropCts = null;
            IsCanceled = false;
            UpdateUiState();
        }
    }

    /// <summary>
    /// Restores each brush only if it was saved. The saved brushes stay set, so later drags keep
    /// restoring the same original look.
    /// </summary>
    private void RestoreDropPanelVisual()
    {
        if (_dropBorderBrushBackup != null)
            DropPanel.BorderBrush = _dropBorderBrushBackup;
        if (_dropBackgroundBackup != null)
            DropPanel.Background = _dropBackgroundBackup;
    }
}
