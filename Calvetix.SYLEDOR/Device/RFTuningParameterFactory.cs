/*
 * Builds starting RFTuning settings for three RF sections, and each call returns a new object. Q1
 * gets fixed nonzero resistance digits, while Q-array and multipole get all-zero digits, so their
 * values match. All three share an RFFrequencyDDS of 60.
 */
namespace Calvetix.SYLEDOR.Device
{
  public static class RFTuningParameterFactory
  {
    /// <summary>
    /// Only this variant sets nonzero resistance digits.
    /// </summary>
    public static Device.RFTuning InitializeQ1RFTuningParamter()
    {
      var para = new Device.RFTuning() {
        ResistanceGainDigit = 350,
        ResistanceGainCoarseDigit = 300,
        ResistanceMzDigit = 250,
        ResistanceMzCoarseDigit = 200,
        RFFrequencyDDS = 60,
      };

      return para;
    }

    public static Device.RFTuning InitializeQArrayRFTuningParamter()
    {
      var para = new Device.RFTuning() {
        ResistanceGainDigit = 0,
        ResistanceGainCoarseDigit = 0,
        ResistanceMzDigit = 0,
        ResistanceMzCoarseDigit = 0,
        RFFrequencyDDS = 60,
      };

      return para;
    }

    public static Device.RFTuning InitializeMultipoleRFTuningParamter()
    {
      var para = new Device.RFTuning() {
        ResistanceGainDigit = 0,
        ResistanceGainCoarseDigit = 0,
        ResistanceMzDigit = 0,
        ResistanceMzCoarseDigit = 0,
        RFFrequencyDDS = 60,
      };

      return para;
    }
  }
}
