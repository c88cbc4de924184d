/*
 * Peak purity modes as uint values 0 to 6 in declared order, so inserting or reordering members
 * renumbers them.
 */
namespace Calvetix.LabSolutions.IO.Generic
{
    public enum PDA_Purity_Mode : uint
    {
        PDA_PURITY_TOTALPEAK,
        PDA_PURITY_3POINT,
        PDA_PURITY_5POINT,
        PDA_PURITY_7POINT,
        PDA_PURITY_9POINT,
        PDA_PURITY_NONE,
        PDA_PURITY_TOTAL_AND_3POINT
    }
}
