/*
 * Runs the tree builder's Program.Main in this process, through reflection, on XML tree files
 * written into a fresh temporary folder for each test. The folder's tree.xml is handed over
 * through CMSDK_TREE_FILE, and the log is redirected there through XDG_DATA_HOME. TearDown clears
 * the tree variable and deletes the folder. The tests pin the exit codes: 0 for success; 10 for a
 * failed logon, a missing -o option, a missing output folder or an error while walking the tree;
 * 40 when writing fails on a full device.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Newtonsoft.Json.Linq;
using NUnit.Framework;

namespace ChromeleonTreeBuilder.Tests
{
  /// <summary>Runs Program.Main in this process on tree files the tests write, through the SDK stand-in.</summary>
  [TestFixture]
  public class ProgramTests
  {
    private string m_dir;

    /// <summary>
    /// Every tree file starts with this user. Logging on with -i analyst -p secret succeeds, and
    /// any other password gives exit 10.
    /// </summary>
    private const string Users = "<user name='analyst' password='secret' roles='Analyst,Reviewer' />";

    [SetUp]
    public void SetUp()
    {
      m_dir = Path.Combine(Path.GetTempPath(), "ctb-" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(m_dir);
      // The log goes below the data folder of the user (mono: XDG_DATA_HOME).
      Environment.SetEnvironmentVariable("XDG_DATA_HOME", m_dir);
    }

    [TearDown]
    public void TearDown()
    {
      Environment.SetEnvironmentVariable("CMSDK_TREE_FILE", null);
      Directory.Delete(m_dir, true);
    }

    private void WriteTree(string serverContent)
    {
      var path = Path.Combine(m_dir, "tree.xml");
      File.WriteAllText(path, "<cds>" + Users + "<server name='localhost'>" + serverContent + "</server></cds>");
      Environment.SetEnvironmentVariable("CMSDK_TREE_FILE", path);
    }

    /// <summary>
    /// Main is static and non-public, so it is found with NonPublic binding. The args array is
    /// wrapped in an object[] so that it arrives as the single parameter, and the boxed exit code
    /// is unboxed to int. An exception thrown inside Main would surface wrapped in
    /// TargetInvocationException.
    /// </summary>
    private static int Main(params string[] args)
    {
      var program = typeof(MainForm).Assembly.GetType("ChromeleonTreeBuilder.Program");
      var main = program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
      return (int)main.Invoke(null, new object[] { args });
    }

    /// <summary>
    /// Gives a fixed Guid per number, so the XML ids and the expected JSON ids match. For example,
    /// Id(1) is "00000001-0000-0000-0000-000000000000".
    /// </summary>
    private static string Id(int n) => new Guid(n, 0, 0, new byte[8]).ToString();

    private static JObject Node(int id, string name, string type, string uri, params JObject[] children) =>
      new JObject { ["Id"] = Id(id), ["Name"] = name, ["Type"] = type, ["Uri"] = uri, ["Children"] = new JArray(children) };

    [Test]
    public void TreeFileGivesItsTreeAsJson()
    {
      WriteTree(
        $"<vault name='Zeta' id='{Id(1)}'>" +
        $"  <sequence name='Daily' id='{Id(2)}'>" +
        $"    <injection name='\"Blank\"' number='1' id='{Id(3)}' />" +
        $"  </sequence>" +
        $"</vault>" +
        $"<vault name='XVault' id='{Id(4)}'><folder name='Hidden' id='{Id(5)}' /></vault>" +
        $"<vault name='Alpha' id='{Id(6)}'>" +
        $"  <folder name='Project A' id='{Id(7)}'>" +
        $"    <folder name='Week 1' id='{Id(8)}'>" +
        $"      <sequence name='Run 1' id='{Id(9)}'>" +
        $"        <injection name='Std' number='1' id='{Id(10)}'>" +
        $"          <signal name='UV_VIS_1' id='{Id(11)}'><folder name='Under signal' id='{Id(12)}' /></signal>" +
        $"          <chromatogram name='UV_VIS_1' id='{Id(13)}' />" +
        $"        </injection>" +
        $"        <injection name='Sample' number='2' id='{Id(14)}' />" +
        $"        <report name='Summary' id='{Id(15)}' />" +
        $"      </sequence>" +
        $"    </folder>" +
        $"  </folder>" +
        $"  <sequence name='Loose' id='{Id(16)}' />" +
        $"</vault>");
      var output = Path.Combine(m_dir, "out.json");

      Assert.That(Main("-o", output, "-i", "analyst", "-p", "secret"), Is.EqualTo(0));

      var run1 = "chrom://localhost/Alpha/Project%20A/Week%201/Run%201";
      // The expected tree shows how the XML is mapped. Vaults are sorted by name (Alpha before
      // Zeta) and prefixed LOCALHOST/, and XVault does not appear. An injection's Name is its name
      // plus _number with quotes dropped ("Blank" becomes Blank_1), but its Uri uses the escaped
      // name alone (%22Blank%22). Signals, chromatograms, reports and the folder below the signal
      // are absent. Spaces in a Uri become %20.
      var expected = new JObject
      {
        ["Id"] = "root", ["Name"] = "Root", ["Type"] = "Folder", ["Uri"] = "chrom://localhost",
        ["Children"] = new JArray(
          Node(6, "LOCALHOST/Alpha", "Vault", "chrom://localhost/Alpha",
            Node(7, "Project A", "Folder", "chrom://localhost/Alpha/Project%20A",
              Node(8, "Week 1", "Folder", "chrom://localhost/Alpha/Project%20A/Week%201",
                Node(9, "Run 1", "Sequence", run1,
                  Node(10, "Std_1", "Injection", run1 + "/Std"),
                  Node(14, "Sample_2", "Injection", run1 + "/Sample")))),
            Node(16, "Loose", "Sequence", "chrom://localhost/Alpha/Loose")),
          Node(1, "LOCALHOST/Zeta", "Vault", "chrom://localhost/Zeta",
            Node(2, "Daily", "Sequence", "chrom://localhost/Zeta/Daily",
              Node(3, "Blank_1", "Injection", "chrom://localhost/Zeta/Daily/%22Blank%22"))))
      };
      var actual = JToken.Parse(File.ReadAllText(output));
      Assert.That(JToken.DeepEquals(actual, expected), Is.True, actual.ToString());
    }

    [Test]
    public void FailedLogonGivesExit10()
    {
      WriteTree("<vault name='Data' />");
      var output = Path.Combine(m_dir, "out.json");

      Assert.That(Main("-o", output, "-i", "analyst", "-p", "wrong"), Is.EqualTo(10));
      // A failed logon must leave no output file behind.
      Assert.That(File.Exists(output), Is.False);
    }

    [Test]
    public void MissingOutputOptionGivesExit10()
    {
      WriteTree("<vault name='Data' />");

      Assert.That(Main("-i", "analyst", "-p", "secret"), Is.EqualTo(10));
    }

    [Test]
    public void MissingOutputFolderGivesExit10()
    {
      WriteTree("<vault name='Data' />");
      var output = Path.Combine(m_dir, "no such folder", "out.json");

      Assert.That(Main("-o", output, "-i", "analyst", "-p", "secret"), Is.EqualTo(10));
      // The tool must not create the missing folder.
      Assert.That(Directory.Exists(Path.GetDirectoryName(output)), Is.False);
    }

    [Test]
    public void OutputReplacesAnOldFileWithIndentedUtf8JsonWithBom()
    {
      WriteTree($"<vault name='Data' id='{Id(1)}' />");
      var output = Path.Combine(m_dir, "out.json");
      // 2000 characters is longer than the JSON that follows, so any leftover of the old file
      // would show up after the new content.
      File.WriteAllText(output, new string('x', 2000));

      Assert.That(Main("-o", output, "-i", "analyst", "-p", "secret"), Is.EqualTo(0));

      var bytes = File.ReadAllBytes(output);
      // EF BB BF is the UTF-8 byte order mark.
      Assert.That(bytes.Take(3), Is.EqualTo(new byte[] { 0xEF, 0xBB, 0xBF }));
      // Two-space indentation, the platform newline and a trailing newline; an empty child list is
      // written as [].
      var expected = string.Join(Environment.NewLine,
        "{",
        "  \"Id\": \"root\",",
        "  \"Name\": \"Root\",",
        "  \"Type\": \"Folder\",",
        "  \"Uri\": \"chrom://localhost\",",
        "  \"Children\": [",
        "    {",
        $"      \"Id\": \"{Id(1)}\",",
        "      \"Name\": \"LOCALHOST/Data\",",
        "      \"Type\": \"Vault\",",
        "      \"Uri\": \"chrom://localhost/Data\",",
        "      \"Children\": []",
        "    }",
        "  ]",
        "}") + Environment.NewLine;
      Assert.That(Encoding.UTF8.GetString(bytes, 3, bytes.Length - 3), Is.EqualTo(expected));
    }

    [Test]
    public void ErrorWhileWalkingTheTreeGivesExit10AndNoFile()
    {
      // The injection has no number, so evaluating "injection.number" fails inside the form.
      WriteTree("<vault name='Data'><sequence name='Run'><injection name='Std' /></sequence></vault>");
      var output = Path.Combine(m_dir, "out.json");

      Assert.That(Main("-o", output, "-i", "analyst", "-p", "secret"), Is.EqualTo(10));
      Assert.That(File.Exists(output), Is.False);
    }

    [Test]
    public void FullDiskGivesExit40()
    {
      WriteTree("<vault name='Data' />");

      // On Linux, writes to /dev/full fail with "no space left on device", which must give exit
      // 40.
      Assert.That(Main("-o", "/dev/full", "-i", "analyst", "-p", "secret"), Is.EqualTo(40));
    }
  }
}
