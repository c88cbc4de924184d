// Stand-in for the data item interfaces of the chromatography data system SDK (not the real SDK), with the items
// it serves from the tree file: each element is an item of the kind its element name gives (vault, folder,
// sequence, injection, signal, chromatogram; any other name is an item of no known kind), named by its name
// attribute, with an optional id attribute (a GUID) and its child elements as children.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Thermo.Chromeleon.Sdk.Common;
using Thermo.Chromeleon.Sdk.Interfaces.Evaluation;

namespace Thermo.Chromeleon.Sdk.Interfaces.Data
{
  public interface IDataItem
  {
    string Name { get; }
    Uri Url { get; }
    Guid Id { get; }
  }

  public interface IParentItem
  {
    IEnumerable<IDataItem> Children { get; }
  }

  public interface IDataVault : IDataItem { Server Server { get; } }
  public interface IFolder : IDataItem { }
  public interface ISequence : IDataItem { }
  public interface IInjection : IDataItem { }
  public interface ISignal : IDataItem { }
  public interface IChromatogram : IDataItem { }

  public class DataException : Exception
  {
    public DataException(string message) : base(message) { }
  }

  internal class DataItem : IDataItem, IParentItem
  {
    protected readonly XElement m_element;
    private readonly Server m_server;

    protected DataItem(XElement element, Uri parentUrl, Server server)
    {
      m_element = element;
      m_server = server;
      Url = new Uri(parentUrl.AbsoluteUri.TrimEnd('/') + "/" + Uri.EscapeDataString(Name));
      var id = (string)element.Attribute("id");
      // Without an id attribute the id is derived from the URL, so it stays the same from run to run.
      Id = id != null ? Guid.Parse(id) : new Guid(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(Url.AbsoluteUri)));
    }

    public string Name => (string)m_element.Attribute("name") ?? "";
    public Uri Url { get; }
    public Guid Id { get; }
    public Server Server => m_server;
    public IEnumerable<IDataItem> Children => m_element.Elements().Select(e => Create(e, Url, m_server)).ToList();

    internal static DataItem Create(XElement e, Uri parentUrl, Server server)
    {
      switch (e.Name.LocalName)
      {
        case "vault": return new Vault(e, parentUrl, server);
        case "folder": return new Folder(e, parentUrl, server);
        case "sequence": return new Sequence(e, parentUrl, server);
        case "injection": return new Injection(e, parentUrl, server);
        case "signal": return new Signal(e, parentUrl, server);
        case "chromatogram": return new Chromatogram(e, parentUrl, server);
        default: return new DataItem(e, parentUrl, server);
      }
    }
  }

  internal sealed class Vault : DataItem, IDataVault { internal Vault(XElement e, Uri p, Server s) : base(e, p, s) { } }
  internal sealed class Folder : DataItem, IFolder { internal Folder(XElement e, Uri p, Server s) : base(e, p, s) { } }
  internal sealed class Sequence : DataItem, ISequence { internal Sequence(XElement e, Uri p, Server s) : base(e, p, s) { } }
  internal sealed class Signal : DataItem, ISignal { internal Signal(XElement e, Uri p, Server s) : base(e, p, s) { } }
  internal sealed class Chromatogram : DataItem, IChromatogram { internal Chromatogram(XElement e, Uri p, Server s) : base(e, p, s) { } }

  internal sealed class Injection : DataItem, IInjection, ISupportFormulaEvaluation
  {
    internal Injection(XElement e, Uri p, Server s) : base(e, p, s) { }

    /// <summary>Evaluates "injection.&lt;property&gt;": the value of that attribute of the injection element.</summary>
    public object Evaluate(string formula, ParserLocalization localization)
    {
      const string prefix = "injection.";
      var attribute = formula.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)
        ? m_element.Attribute(formula.Substring(prefix.Length).Trim()) : null;
      if (attribute == null) throw new DataException("Cannot evaluate formula " + formula + " for " + Url.AbsoluteUri);
      return attribute.Value;
    }
  }
}
