/*
 * Holds the _q1Mz, _q3Mz and _intensity values of one channel as plain unsigned fields.
 */
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.MassRawData.Tlm8080
{
	class SLcms8080RawdataChanneldata
	{
		internal uint _q1Mz;
		internal uint _q3Mz;
		internal uint _intensity;
	}
  
}
