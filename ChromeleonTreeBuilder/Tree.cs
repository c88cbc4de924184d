/*
 * Walks the data vaults of the local Chromeleon server recursively into an in-memory tree of Node
 * objects under a synthetic root, then writes that tree as indented JSON. FillLocalTree visits the
 * vaults in name order. FillDownTree tells each data item's kind by its SDK interface and recurses
 * into its children, and SaveOutputFile writes the result. With filtering on, signals,
 * chromatograms and unrecognized items are left out together with their subtrees. One instance
 * keeps a single root, so calling BuildTree twice on it would list each vault twice.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ChromeleonTreeBuilder
{
  enum NodeType
  {
    Unknown,
    Vault,
    Folder,
    Sequence,
    Injection,
    Signal,
    Chromatogram,
  }

  class Node
  {
    public Node(Uri uri, string id, string name, NodeType type)
    {
      this.Id = id;
      this.Name = name;
      this.Type = type;
      this.Uri = uri;
      this.Children = new System.Collections.Generic.List<Node>();
    }

    public string Id { get; private set; }
    public string Name { get; private set; }
    public NodeType Type { get; private set; }
    public Uri Uri { get; private set; }
    public System.Collections.Generic.List<Node> Children { get; private set; }
  }
  class TreeBuilder
  {
    /// <summary>
    /// This is always true, so the Signal, Chromatogram and fallback branches in FillDownTree all
    /// return null.
    /// </summary>
    bool IsFilteringEnabled => true;
    private Node RootNode { get; set; }

    public TreeBuilder()
    {
      // The root is a synthetic folder node, and every vault is added beneath it.
      this.RootNode = new Node(new Uri("chrom://localhost"), "root", "Root", NodeType.Folder);
    }

    private void SaveOutputFile(string filename)
    {
      Serilog.Log.Information("Saving tree to {0} ...", filename);
      JsonSerializerSettings settings = new JsonSerializerSettings();
      settings.Formatting = Newtonsoft.Json.Formatting.Indented;
      // Writes NodeType values by name, for example "Vault", instead of by number.
      settings.Converters.Add(new StringEnumConverter());
      string jsonString = JsonConvert.SerializeObject(this.RootNode, settings);
      // Passing false for append overwrites any existing file, and Encoding.UTF8 writes a byte
      // order mark first.
      using (var writer = new System.IO.StreamWriter(filename, false, System.Text.Encoding.UTF8))
      {
        writer.WriteLine(jsonString);
      }

    }

    private string EvaluateFormula(Thermo.Chromeleon.Sdk.Interfaces.Data.IInjection injection, string formulaText)
    {
      var formulaEvaluation = injection as Thermo.Chromeleon.Sdk.Interfaces.Evaluation.ISupportFormulaEvaluation;
      if (formulaEvaluation == null) throw new System.Exception("Failed to get formulaEvaluation from injection " + injection.Url.AbsoluteUri);
      // Evaluates the formula with invariant parser localization and strips every double quote
      // from the text, so a result of "Std1" in quotes becomes Std1.
      return formulaEvaluation.Evaluate(formulaText, Thermo.Chromeleon.Sdk.Interfaces.Evaluation.ParserLocalization.Invariant).ToString().Replace("\"", "");
    }

    public void BuildTree(TreeBuilderParams p)
    {
      this.FillLocalTree();
      this.SaveOutputFile(p.OutputFile.FullName);
    }

    private void FillLocalTree()
    {
      foreach (var vault in Thermo.Chromeleon.Sdk.Common.CmSdk.GetItemFactory().GetServer("localhost").DataVaults.OrderBy(source => source.Name))
      {
        // The vault named XVault is skipped, together with everything under it.
        if (vault.Name == "XVault") continue;
        var vaultNode = this.FillDownTree(vault);
        if (vaultNode != null)
        {
          this.RootNode.Children.Add(vaultNode);
        }
      }
    }

    private Node FillDownTree(Thermo.Chromeleon.Sdk.Interfaces.Data.IDataItem item)
    {

      string itemName = item.Name;
      NodeType type = NodeType.Unknown;
      // The interfaces are checked in a fixed order, and the first match decides the node type.
      if (item is Thermo.Chromeleon.Sdk.Interfaces.Data.IDataVault)
      {
        var vault = item as Thermo.Chromeleon.Sdk.Interfaces.Data.IDataVault;
        // For example, server localhost with vault Data gives LOCALHOST/Data.
        itemName = $"{vault.Server.Name.ToUpper()}/{vault.Name}";
        type = NodeType.Vault;
      }
      else if (item is Thermo.Chromeleon.Sdk.Interfaces.Data.IFolder)
      {
        type = NodeType.Folder;
      }
      else if (item is Thermo.Chromeleon.Sdk.Interfaces.Data.IInjection)
      {
        var injection = item as Thermo.Chromeleon.Sdk.Interfaces.Data.IInjection;
        var sample = EvaluateFormula(injection, "injection.name");
        var number = EvaluateFormula(injection, "injection.number");
        // For example, sample Std1 with injection number 3 gives Std1_3.
        itemName = $"{sample}_{number}";
        type = NodeType.Injection;
      }
      else if (item is Thermo.Chromeleon.Sdk.Interfaces.Data.ISequence)
      {
        type = NodeType.Sequence;
      }
      else if (item is Thermo.Chromeleon.Sdk.Interfaces.Data.ISignal)
      {
        if (this.IsFilteringEnabled) return null;
        type = NodeType.Signal;
      }
      else if (item is Thermo.Chromeleon.Sdk.Interfaces.Data.IChromatogram)
      {
        if (this.IsFilteringEnabled) return null;
        type = NodeType.Chromatogram;
      }
      else
      {
        // Items that match none of the listed interfaces are dropped while filtering is on.
        if (this.IsFilteringEnabled) return null;
      }
      var node = new Node(item.Url, item.Id.ToString(), itemName, type);
      {
        // Any item that exposes children is walked depth first in the order the SDK returns them,
        // and filtered children, which come back as null, are skipped.
        var parentItem = item as Thermo.Chromeleon.Sdk.Interfaces.Data.IParentItem;
        if (parentItem != null)
        {
          try
          {
            foreach (var child in parentItem.Children)
            {
              var childNode = this.FillDownTree(child);
              if (childNode != null)
              {
                node.Children.Add(childNode);
              }
            }
          }
          catch (Thermo.Chromeleon.Sdk.Interfaces.Data.DataException e)
          {
            throw e;
          }
        }
      }
      return node;
    }
  }
}
