using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Generic.Param.PDA
{
    /// <summary>
    /// PDALibPreFilterList class implementation
    /// </summary>
    public class PDALibPreFilterList
    {
        /// <summary>
        /// PDALibPreFilter class List
        /// </summary>
        private List<PDALibPreFilter> _pdaLibPreFilterList;
        /// <summary>
        /// PDALibPreFilter class List
        /// </summary>
        public List<PDALibPreFilter> Table
        {
            get
            {
                return _pdaLibPreFilterList;
            }
            set
            {
                _pdaLibPreFilterList = value;
            }
        }

        /// <summary>
        ///  PDALibPreFilter class constructor
        /// </summary>
        public PDALibPreFilterList()
        {
            _pdaLibPreFilterList = new List<PDALibPreFilter>();
        }
        /// <summary>
        /// Clone object
        /// </summary>
        /// <returns>Clone object</returns>
        public PDALibPreFilterList Clone()
        {
            // This is a deep copy, so each filter in the copy is separate from the original.
            return Tool.DeepCopy(this);
        }

        /// <summary>
        /// Compare objects
        /// </summary>
        /// <param name="trgParam">Comparison target object</param>
        /// <returns>Comparison result(True:Different、False:Same)</returns>
        public bool Compare(PDALibPreFilterList trgParam)
        {
            // Filters are compared by position, so the same filters in a different order count as
            // a change.
            if (this.Table.Count != trgParam.Table.Count)
            {
                return true;
            }
            for (int index = 0; index < this.Table.Count; index++)
            {
                if (this.Table[index].Compare(trgParam.Table[index]))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
