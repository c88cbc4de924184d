namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    // Codes of MassGroupTable.MakeCalCurve, Function and WeightedRegression, as their callers
    // (MassDataProc/GroupTable.cs) use them. Codes 0 to 4 of Function and 0, 1 of WeightedRegression are those
    // of the GC layout (copied unchanged there), 5 is the spline (CompoundTableObject maps 5 to GC code 6)
    // and 6 the log curve; weightings 2 to 5 are 1/C^2, 1/C, 1/A^2, 1/A (MassDataProcObject.CalibCurveCreation.cs). The other numbers are not known from the code.
    public partial class MassGroupTable
    {
        public enum GroupingMode : short
        {
            Default = 0,
            NotCreate = 1,
            Create = 2,
        }

        public enum CalibrationCurveType : short
        {
            Default = 0,
            Square = 1,
            Multi = 2,
            SecondOrder = 3,
            ThirdOrder = 4,
            SpLine = 5,
            Log = 6,
            AveRrf = 10,
            Linear = 11,
            SqRoot = 12,
            EpaClp = 13,
        }

        public enum WeightedRegressionMode : short
        {
            Default = 0,
            None = 1,
            C2 = 2,
            C = 3,
            A2 = 4,
            A = 5,
        }
    }
}
