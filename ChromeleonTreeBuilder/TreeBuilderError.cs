/*
 * Result passed from MainForm to Main: an outcome type, which Main maps to an exit code, plus a
 * message that is empty on success.
 */
namespace ChromeleonTreeBuilder
{
  public enum TreeBuilderErrorType  { 
    Success , 
    Error , 
    OutOfMemoryError, 
    DiskFullError
  };

  public class TreeBuilderError
  {
    public TreeBuilderError(TreeBuilderErrorType code, string msg)
    {
      this.ErrorType = code;
      this.Message = msg;
    }
    public TreeBuilderErrorType ErrorType { get; private set; }
    public string Message { get; private set; }
  }
}
