/*
 * Command-line entry point. It sets up a daily file log, parses the output file and optional logon
 * details, logs on to the Chromeleon SDK and runs MainForm to build and save the tree. Logging has
 * to start first because every later step writes to the static Serilog logger; if it fails, Main
 * returns LogInitializationError and writes nothing. Main maps each TreeBuilderErrorType to a
 * ProgramResult exit code, and any exception that reaches its catch gives Error. The SDK scope
 * stays open for the whole logon and form run.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CommandLine;
using Serilog;
using System.IO;
using System.Threading;

namespace ChromeleonTreeBuilder
{
  class Program
  {

    /// <summary>
    /// Process exit codes returned by Main as int, spaced ten apart.
    /// </summary>
    enum ProgramResult
    {
      Success = 0,
      Error = 10,
      LogInitializationError = 20,
      OutOfMemoryError = 30,
      DiskFullError = 40,
    }

    static void InitializeLogging()
    {
      // Create log file
      var logFolder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Application.CompanyName, Application.ProductName);
      // With daily rolling, Serilog puts the date between the trailing hyphen and the extension,
      // so each day gets its own file.
      var filename = Path.Combine(logFolder, Application.ProductName + "-.log");
      DirectoryInfo di = new DirectoryInfo(logFolder);
      if (!di.Exists)
      {
        di.Create();
      }
      // The size limit is 1024 × 1024 × 1024 = 1,073,741,824 bytes per file.
      Serilog.Log.Logger = new LoggerConfiguration()
          .WriteTo.File(filename, outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}", rollingInterval: RollingInterval.Day, fileSizeLimitBytes: 1024 * 1024 * 1024)
          .CreateLogger();
      Log.Information(string.Empty);
      Log.Information("************************************************************");
      Log.Information("STARTED: " + Application.ProductName);
      Log.Information("************************************************************");
    }

    static void terminateLogging()
    {
      Log.Information("STOPPED: " + Application.ProductName);
      Log.CloseAndFlush();

    }

    public class Options
    {
      [Option('o', "output-file",Required = true, HelpText = "Full file name to save the tree information in.")]
      public string OutputFile { get; set; }

      [Option('i', "username", Required = false, HelpText = "Chromeleon logon user name")]
      public string Username { get; set; }

      [Option('p', "password", Required = false, HelpText = "Chromeleon logon password")]
      public string Password { get; set; }

      [Option('r',"role", Required = false, HelpText = "Chromeleon logon role")]
      public string Role { get; set; }
    }

    private static TreeBuilderParams ReadArguments(string[] args)
    {
      string argOutputFile = string.Empty;
      string argUsername = string.Empty;
      string argPassword = string.Empty;
      string argRole = string.Empty;
      // If parsing fails, for example when -o is missing, WithParsed is skipped and all four
      // locals stay string.Empty. Optional options that are not given arrive as null instead.
      Parser.Default.ParseArguments<Options>(args)
               .WithParsed<Options>( (Options o) =>
               {
                 argOutputFile = o.OutputFile;
                 argUsername = o.Username;
                 argPassword = o.Password;
                 argRole = o.Role;
               });
      Log.Information("Command arguments:");
      Log.Information("\tUsername=" + argUsername);
      // Only a mask is logged, never the password itself.
      Log.Information("\tPassword=***");
      Log.Information("\tRole=" + argRole);
      Log.Information("\tOutputFile=" + argOutputFile);

      var p = new TreeBuilderParams(argUsername, argPassword, argRole, new FileInfo(argOutputFile));
      // Only the folder has to exist, because SaveOutputFile later creates or overwrites the file
      // itself.
      if ( ! p.OutputFile.Directory.Exists )
      { // Output file directory not created
        throw new ArgumentException("Output folder doesn't exist");
      }
      return p;
    }

    static TreeBuilderError BuildTree( TreeBuilderParams parms)
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);

      using (new Thermo.Chromeleon.Sdk.Common.CmSdkScope())
      {
        Log.Information("CM7 SDK Scope initialized");

        var roles = Thermo.Chromeleon.Sdk.Common.CmSdk.Logon.AvailableRoles; 

        // A role name that matches no available role gives null, the same result as giving no
        // role.
        var role = string.IsNullOrWhiteSpace( parms.Role ) ? null : roles.FirstOrDefault(x => x.Name == parms.Role);

        // With no username, DoLogon is called without credentials. Otherwise DoSilentLogon gets
        // the username, the password and the resolved role. In both cases IsLoggedOn decides
        // whether the program goes on.
        if ( string.IsNullOrWhiteSpace( parms.Username ) )
        {
          Thermo.Chromeleon.Sdk.Common.CmSdk.Logon.DoLogon();
        }else {
          Thermo.Chromeleon.Sdk.Common.CmSdk.Logon.DoSilentLogon(parms.Username, parms.Password, role);
        }
        
        if (!Thermo.Chromeleon.Sdk.Common.CmSdk.Logon.IsLoggedOn) throw new System.Exception("Could not pass CM7 logon process");
        Log.Information("CM7 logon successful");

        {
          var form = new MainForm(parms);
          // Application.Run blocks until the form closes itself after its Load handler has
          // finished the build, so the result read next is final.
          Application.Run(form);
          return form.TreeBuilderResult;
        }

      }
    }

    /// <summary>
    /// Logs any unhandled exception thrown in Windows.Forms.
    /// For other exceptions that are not handled by Windows.Forms, normal unhandled exceptions mechanism is applied.
    /// </summary>
    private static void MyCommonExceptionHandlingMethod(object sender, ThreadExceptionEventArgs t)
    {
      // Only the message is logged; the exception is then considered handled and the UI thread
      // carries on.
      Log.Error( t.Exception.Message );
    }

    [STAThread]
    static int Main(string[] args)
    {
      // Add the event handler for handling UI thread exceptions to the event.
      Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
      // Together with CatchException mode, this routes exceptions on the UI thread to the handler
      // instead of the default dialog.
      Application.ThreadException += new ThreadExceptionEventHandler(MyCommonExceptionHandlingMethod);

      try
      {
        InitializeLogging();
      }
      catch (Exception)
      {
        // Cannot create a log. Cowardly aborts without a message
        return (int)ProgramResult.LogInitializationError;
      }
      // Stays Success unless the switch or the catch changes it. The default case only logs, so an
      // unlisted error type still exits with 0.
      int exitCode = (int)ProgramResult.Success;
      try
      {
        var parms = ReadArguments(args);
        var treeBuilderResult = Program.BuildTree(parms);
        switch (treeBuilderResult.ErrorType)
        {
          case TreeBuilderErrorType.Error:
            Log.Error(treeBuilderResult.Message);
            exitCode = (int)ProgramResult.Error;
            break;
          case TreeBuilderErrorType.OutOfMemoryError:
            Log.Error(treeBuilderResult.Message);
            exitCode = (int)ProgramResult.OutOfMemoryError;
            break;
          case TreeBuilderErrorType.DiskFullError:
            Log.Error(treeBuilderResult.Message);
            exitCode = (int)ProgramResult.DiskFullError;
            break;
          case TreeBuilderErrorType.Success:
            Log.Information("Download successful");
            break;
          default:
            Log.Error("Unexpected failure: " + treeBuilderResult.Message + "(" + treeBuilderResult.ErrorType.ToString() + ")");
            break;
        }
      }
      catch (Exception ex)
      {
        exitCode = (int)ProgramResult.Error;
        Log.Error(ex.Message);
      }

      Log.Information("Exit value = " + exitCode);

      // A failure while flushing the log is ignored so that the exit code is still returned.
      try
      {
        terminateLogging();
      }
      catch (Exception)
      {

      }
      // Code to terminate the application
      return exitCode;
    }
  }
}
