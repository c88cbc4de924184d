using System.Windows;

namespace LcdTrayConverter;

/// <summary>
/// The start: opens MainWindow. Closing the window only hides it to the tray, so the program ends
/// only through the tray menu's Quit (Application.Current.Shutdown).
/// </summary>
public partial class App : Application
{
}
