/*
 * Runs the tree build inside a Windows Forms form that is never left visible. The Load handler
 * runs the build, then turns visibility off and closes the form, which ends the Application.Run
 * loop in Program. Any exception from the build becomes a TreeBuilderError in TreeBuilderResult.
 * That property starts as Success and is read after the form closes.
 */
using Serilog;
using System;
using System.IO;
using System.Windows.Forms;

namespace ChromeleonTreeBuilder
{
  public partial class MainForm : Form
  {
    private bool m_allowShowDisplay = true;
    public TreeBuilderError TreeBuilderResult { get; private set; }
    private TreeBuilderParams Parms { get; }

    public MainForm(TreeBuilderParams parms)
    {
      this.Parms = parms;
      InitializeComponent();
      this.TreeBuilderResult = new TreeBuilderError(TreeBuilderErrorType.Success, string.Empty);
    }

    protected override void SetVisibleCore(bool value)
    {
      // keep form visibility off while we build the tree
      base.SetVisibleCore(m_allowShowDisplay ? value : false);
    }

    private void BuildTree()
    {
      var treeBuilder = new TreeBuilder();
      try
      {
        treeBuilder.BuildTree(this.Parms);
      }
      catch (OutOfMemoryException ex )
      {
        this.TreeBuilderResult = new TreeBuilderError(TreeBuilderErrorType.OutOfMemoryError , ex.Message );
      }
      catch (IOException ex)
      {
        // IOExceptions whose HResult marks a full disk get their own error type, and other IO
        // failures become a generic Error.
        if( ExceptionUtils.IsDiskFull( ex )){
          this.TreeBuilderResult = new TreeBuilderError(TreeBuilderErrorType.DiskFullError, ex.Message);
        }
        else{
          this.TreeBuilderResult = new TreeBuilderError(TreeBuilderErrorType.Error, ex.Message);
        }
      }
      catch (Exception ex )
      {
        this.TreeBuilderResult = new TreeBuilderError(TreeBuilderErrorType.Error, ex.Message);
      }
    }

    private void MainForm_Load(object sender, EventArgs e)
    {
      this.Invoke(new MethodInvoker(() => { this.BuildTree(); }));
      // Set before Close so that SetVisibleCore refuses any later attempt to show the form.
      this.m_allowShowDisplay = false;
      this.Close();
    }
  }
}
