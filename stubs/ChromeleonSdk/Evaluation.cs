// Stand-in for the formula evaluation interface of the chromatography data system SDK (not the real SDK).
namespace Thermo.Chromeleon.Sdk.Interfaces.Evaluation
{
  public enum ParserLocalization
  {
    Invariant,
  }

  public interface ISupportFormulaEvaluation
  {
    object Evaluate(string formula, ParserLocalization localization);
  }
}
