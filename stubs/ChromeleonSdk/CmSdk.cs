// Stand-in for the SDK of the chromatography data system (not the real SDK): a scope, the logon and the item
// factory. The data tree and the users come from an XML tree file named by the environment variable
// CMSDK_TREE_FILE or by the appSettings key CmSdkTreeFile of the program's .config file; nothing is built in.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Thermo.Chromeleon.Sdk.Interfaces.Data;

namespace Thermo.Chromeleon.Sdk.Common
{
  /// <summary>Opens the tree file for the SDK calls made inside it.</summary>
  public sealed class CmSdkScope : IDisposable
  {
    public CmSdkScope()
    {
      var path = Environment.GetEnvironmentVariable("CMSDK_TREE_FILE");
      if (string.IsNullOrEmpty(path))
      {
        path = ConfigurationManager.AppSettings["CmSdkTreeFile"];
        if (!string.IsNullOrEmpty(path)) path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
      }
      if (string.IsNullOrEmpty(path))
        throw new InvalidOperationException("No tree file: set CMSDK_TREE_FILE or the appSettings key CmSdkTreeFile");
      CmSdk.Open(XDocument.Load(path).Root);
    }

    public void Dispose() => CmSdk.Close();
  }

  public static class CmSdk
  {
    private static XElement s_root;
    private static Logon s_logon;

    public static Logon Logon => s_logon ?? throw new InvalidOperationException("No SDK scope is open");

    public static ItemFactory GetItemFactory()
    {
      if (!Logon.IsLoggedOn) throw new InvalidOperationException("Not logged on");
      return new ItemFactory(s_root);
    }

    internal static void Open(XElement root)
    {
      s_root = root;
      s_logon = new Logon(root);
    }

    internal static void Close()
    {
      s_root = null;
      s_logon = null;
    }
  }

  public sealed class Role
  {
    public Role(string name) { Name = name; }
    public string Name { get; }
  }

  /// <summary>Checks a user, password and role against the &lt;user name password roles&gt; elements.</summary>
  public sealed class Logon
  {
    private readonly XElement m_root;

    internal Logon(XElement root) { m_root = root; }

    public bool IsLoggedOn { get; private set; }

    public IEnumerable<Role> AvailableRoles =>
      m_root.Elements("user").SelectMany(RolesOf).Distinct().Select(n => new Role(n)).ToList();

    private static IEnumerable<string> RolesOf(XElement user) =>
      ((string)user.Attribute("roles") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(r => r.Trim());

    /// <summary>A null role logs on with the user's own roles.</summary>
    public void DoSilentLogon(string user, string password, Role role)
    {
      IsLoggedOn = m_root.Elements("user").Any(u =>
        (string)u.Attribute("name") == user
        && ((string)u.Attribute("password") ?? "") == (password ?? "")
        && (role == null || RolesOf(u).Contains(role.Name)));
    }

    /// <summary>Interactive logon: a console prompt; end of input cancels it.</summary>
    public void DoLogon()
    {
      Console.Write("User: ");
      var user = Console.ReadLine();
      if (user == null) return;
      Console.Write("Password: ");
      var password = Console.ReadLine();
      Console.Write("Role (empty for any): ");
      var role = Console.ReadLine();
      DoSilentLogon(user, password, string.IsNullOrWhiteSpace(role) ? null : new Role(role.Trim()));
    }
  }

  public sealed class ItemFactory
  {
    private readonly XElement m_root;

    internal ItemFactory(XElement root) { m_root = root; }

    public Server GetServer(string name)
    {
      var server = m_root.Elements("server").FirstOrDefault(s => string.Equals((string)s.Attribute("name"), name, StringComparison.OrdinalIgnoreCase));
      if (server == null) throw new DataException("Server not found: " + name);
      return new Server(server);
    }
  }

  public sealed class Server
  {
    private readonly XElement m_element;

    internal Server(XElement element) { m_element = element; }

    public string Name => (string)m_element.Attribute("name");

    public IEnumerable<IDataVault> DataVaults =>
      m_element.Elements("vault").Select(v => (IDataVault)DataItem.Create(v, new Uri("chrom://" + Name), this)).ToList();
  }
}
