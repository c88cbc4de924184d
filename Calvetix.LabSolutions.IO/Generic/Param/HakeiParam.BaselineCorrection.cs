namespace Calvetix.LabSolutions.IO.Generic.Param
{
    public partial class HakeiParam
    {
        /// <summary>Codes of BaselineCorrect (0 is its default, off).</summary>
        public enum BaselineCorrection : short
        {
            OFF = 0,
            ON = 1,
        }
    }
}
