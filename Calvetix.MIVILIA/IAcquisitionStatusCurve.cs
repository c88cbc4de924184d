/*
 * A read-only sequence of chromatograms that can be enumerated or indexed, plus a block count.
 */
using System.Collections;
using System.Collections.Generic;

namespace Calvetix.MIVILIA
{
	public interface IAcquisitionStatusCurve : IEnumerable<IChromatogram>, IEnumerable
	{
		IChromatogram this[int index]
		{
			get;
		}

		int BlockCount
		{
			get;
		}
	}
}
