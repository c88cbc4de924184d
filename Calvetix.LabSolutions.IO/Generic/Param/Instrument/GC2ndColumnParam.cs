using Calvetix.LabSolutions.IO.LSSParameters;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// The second column oven of a GC: an additional heater unit whose
    /// use is SecondColumnOven, read from the same "ADDHEATER" units (GCParametersObject numbers it so).
    /// </summary>
    public class GC2ndColumnParam : GCAdditionalHeaterParam
    {
        internal GC2ndColumnParam(GCParametersObject parent) : base(parent)
        {
        }
    }
}
