/*
 * Combines four acquisition inspection elements into one result, and adds helpers that classify an
 * InspectionResult by its enum value. OnConstruction creates the four elements, Clear clears them
 * together, and OverAllResult reads them together, always in the same fixed order.
 */
namespace Calvetix.SYLEDOR.MaintenanceTool
{
  public sealed partial class AcquisitionInspectionResults
  {
    public InspectionResult OverAllResult {
      get {
        var results = new[] { RecerpineSensitivity.Result, RecerpineRepeatability.Result, AcetophenonSensitivity.Result, FourNitrophenolSensitviity.Result };
        // The result is Success only if all four succeeded. Otherwise the first failed element in
        // array order is returned, so Success, FailedStatusError, Inspecting, Success gives
        // FailedStatusError. If nothing failed but not all succeeded (for example, one is still
        // Inspecting), the result is NotInspected.
        if (System.Array.TrueForAll(results, x => x.IsSucceeded())) { return InspectionResult.Success; }
        foreach (var result in results) { if (result.IsFailed()) { return result; } }
        return InspectionResult.NotInspected;
      }
    }

    public void Clear()
    {
      this.RecerpineSensitivity.Clear();
      this.RecerpineRepeatability.Clear();
      this.AcetophenonSensitivity.Clear();
      this.FourNitrophenolSensitviity.Clear();
    }

    partial void OnConstruction() {
      RecerpineSensitivity = new ValueResultElement();
      RecerpineRepeatability = new ValueResultElement();
      AcetophenonSensitivity = new ValueResultElement();
      FourNitrophenolSensitviity = new ValueResultElement();
    }
  }

  public static class InspectionResultExtensions
  {
    /// <summary>Success, or a checked item (Accept, the same value).</summary>
    public static bool IsSucceeded(this InspectionResult result)
    {
      return result == InspectionResult.Success;
    }

    /// <summary>Any of the Failed... results.</summary>
    public static bool IsFailed(this InspectionResult result)
    {
      // This depends on the enum's declaration order: every value at or above FailedStatusError
      // counts as failed.
      return result >= InspectionResult.FailedStatusError;
    }

    /// <summary>Inspecting; Queue too with includesQueue, Recording too with includesRecord.</summary>
    public static bool IsInspecting(this InspectionResult result, bool includesQueue = false, bool includesRecord = false)
    {
      // Queue and Recording count as inspecting only when their flag is set.
      return result == InspectionResult.Inspecting
        || (includesQueue && result == InspectionResult.Queue)
        || (includesRecord && result == InspectionResult.Recording);
    }
  }
}
