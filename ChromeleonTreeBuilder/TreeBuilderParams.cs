/*
 * Read-only bundle of logon username, password, role and output file. ReadArguments builds it and
 * hands it through MainForm to TreeBuilder, and username, password or role may be null.
 */
using System.IO;

namespace ChromeleonTreeBuilder
{
  public class TreeBuilderParams
  {
    public TreeBuilderParams(string username, string password , string role, FileInfo outputFile )
    {
      this.Username = username;
      this.Password = password;
      this.Role = role;
      this.OutputFile = outputFile;
    }

    public string Username { get; private set; }
    public string Password { get; private set; }

    public string Role { get; private set; }

    public FileInfo OutputFile { get; private set; }
  }
}
