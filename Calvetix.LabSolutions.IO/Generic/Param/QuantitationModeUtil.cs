/*
 * Yields every QuantitationMode member except one whose value is zero, as a lazy sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.Generic.Param
{
    public static class QuantitationModeUtil
    {
        public static IEnumerable<QuantitationMode> GetNonDefaultValues()
        {
            // The filter reruns on each enumeration.
            return Enum.GetValues( typeof( QuantitationMode ) ).Cast<QuantitationMode>().Where( x => x != 0 );
        }
    }
}
