
/*
 * Treats an adduct flag set as positive unless HasFlag reports any of the five Nega flags checked
 * below.
 */
namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
  public static class MlbBtAdductListsExtension
  {
    public static bool IsPositive(this MlbBtAdductLists value)
    {
      // A value that combines positive and Nega flags counts as not positive.
      return
          value.HasFlag(MlbBtAdductLists.NegaH) ||
          value.HasFlag(MlbBtAdductLists.NegaHCOO) ||
          value.HasFlag(MlbBtAdductLists.NegaCH3COO) ||
          value.HasFlag(MlbBtAdductLists.NegaCL) ||
          value.HasFlag(MlbBtAdductLists.NegaOTHER) ? false : true;
    }
  }
}
