/*
 * Turns stored search settings into display strings for printing a GCMS process method: a search
 * depth, a forward or reverse search mode, and a comma-joined list of compound class names. Each
 * helper is static and fills its out parameter on every path, as C# requires. Each gets its text
 * through Tool.RCtoSTR from resource entries. The helpers share no state and can be called in any
 * order.
 */
using System;
using System.Collections.Generic;
using System.IO;		// for Path, Exists
using System.Xml;		// for XmlTextWriter

using System.IO.Compression;        // for GZipStream

using Calvetix.LabSolutions.IO.Properties;
using Newtonsoft.Json;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// stg object class for GCMS Peak-based Process
    /// </summary>
    public partial class MassDataProcObject : LssStgObject
    {
		/// <summary>
		/// Print search depth
		/// </summary>
		/// <param name="str">Print string buffer</param>
		/// <param name="nMode">Search depth</param>
		static private void GetSearchDepthString(out string str, short nMode)
		{
			// The value 6 prints the "none" resource text. Any other depth prints as its plain
			// number, so 3 gives "3".
			if (6 == nMode)
				str = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_NONE);
			else
				str = nMode.ToString();
			return;
		}
		
		/// <summary>
		/// Print search method
		/// </summary>	
		/// <param name="str">Print string buffer</param>
		/// <param name="nMode">Search method</param>		
		static private void GetSearchModeString(out string str, short nMode)
		{
			// Only 1 selects reverse search. Every other value, including 0 and out-of-range
			// numbers, falls back to forward search.
			if (1 == nMode)
			{
				str = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCMETHOD_REVERSESEARCH);
			}
			else
			{
				str = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCMETHOD_FORWARDSEARCH);
			}
			return;
		}
		
		/// <summary>
		/// Print class flag on the process method photo scene.
		/// </summary>	
		/// <param name="str">Print string buffer</param>
		/// <param name="pnFlag">class flag</param>
		static private void GetClassFlagString(out string str, IReadOnlyList<short> pnFlag)
		{
			// Stays true until the first name is appended, so a comma goes only between names and
			// never before the first.
			bool bIsTop = true;		
			// Set before any return so that an early exit still yields a defined, possibly
			// partial, string.
			str = string.Empty;
			string strResult;
			// The table maps an ID to its resource. The lookup below reaches entries by offset
			// from the steroids ID, so the IDs must run consecutively in this listed order.
			Dictionary<UInt32, string> dictClassFlag = new Dictionary<uint, string>()
			{
				{ Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_STEROIDS), Resources.IDS_GLB_MASS_PROCRESULT_STEROIDS },
				{ Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_ALKALOIDS), Resources.IDS_GLB_MASS_PROCRESULT_ALKALOIDS },
				{ Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_DRUGS), Resources.IDS_GLB_MASS_PROCRESULT_DRUGS },
				{ Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_DERIVATIVES), Resources.IDS_GLB_MASS_PROCRESULT_DERIVATIVES },
				{ Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_AMINOACIDS), Resources.IDS_GLB_MASS_PROCRESULT_AMINOACIDS },
				{ Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_METALS), Resources.IDS_GLB_MASS_PROCRESULT_METALS },
				{ Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_CARBOHYDRATES), Resources.IDS_GLB_MASS_PROCRESULT_CARBOHYDRATES },
				{ Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_NEUTRAL), Resources.IDS_GLB_MASS_PROCRESULT_NEUTRAL },
				{ Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_FATTYACIDS), Resources.IDS_GLB_MASS_PROCRESULT_FATTYACIDS },
				{ Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_PESTICIDES), Resources.IDS_GLB_MASS_PROCRESULT_PESTICIDES },
				{ Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_EPA), Resources.IDS_GLB_MASS_PROCRESULT_EPA },
				{ Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_AROMATIC), Resources.IDS_GLB_MASS_PROCRESULT_AROMATIC },
				{ Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_CHLORINATED), Resources.IDS_GLB_MASS_PROCRESULT_CHLORINATED },
				{ Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_CHLORINATEDHYD), Resources.IDS_GLB_MASS_PROCRESULT_CHLORINATEDHYD },
				{ Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_BROMINATED), Resources.IDS_GLB_MASS_PROCRESULT_BROMINATED },
				{ Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_BROMINATEDHYD), Resources.IDS_GLB_MASS_PROCRESULT_BROMINATEDHYD },
				{ Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_FLUORINATED), Resources.IDS_GLB_MASS_PROCRESULT_FLUORINATED },
				{ Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_FLUORINATEDHYD), Resources.IDS_GLB_MASS_PROCRESULT_FLUORINATEDHYD },
				{ Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_IODINATED), Resources.IDS_GLB_MASS_PROCRESULT_IODINATED },
				{ Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_IODINATEDHYD), Resources.IDS_GLB_MASS_PROCRESULT_IODINATEDHYD },
				{ Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_HALOGENATED), Resources.IDS_GLB_MASS_PROCRESULT_HALOGENATED },
				{ Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_OXYGENATED), Resources.IDS_GLB_MASS_PROCRESULT_OXYGENATED },
				{ Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_NITROGENATED), Resources.IDS_GLB_MASS_PROCRESULT_NITROGENATED },
				{ Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_ALKANE), Resources.IDS_GLB_MASS_PROCRESULT_ALKANE },
				{ Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_CASMIXTURES), Resources.IDS_GLB_MASS_PROCRESULT_CASMIXTURES },
				{ Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_SULPHUR), Resources.IDS_GLB_MASS_PROCRESULT_SULPHUR }
			};

			// Reads exactly five slots, so pnFlag needs at least five elements.
			for (int i = 0; i < 5; i++)
			{
				// Valid flags run from 1 to the table size (26); a flag k selects the k-th listed
				// entry.
				if (0 < pnFlag[i] && pnFlag[i] <= dictClassFlag.Count)
				{
					strResult = string.Empty;
					// With flags {3, 1, 0, ...}, the first pass looks up the steroids ID + 2
					// (drugs), and the second looks up the steroids ID + 0 (steroids). The result
					// is the drugs text, a comma, then the steroids text.
					strResult = Tool.RCtoSTR(dictClassFlag[Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_STEROIDS) + (UInt32)(pnFlag[i] - 1)]);
					// An empty resource string is skipped entirely, which avoids a doubled or
					// trailing comma.
					if (!string.IsNullOrEmpty(strResult))
					{
						if (!bIsTop)
						{
							str += ",";
						}
						str += strResult;
						if (bIsTop)
						{
							bIsTop = false;
						}
					}
				}
				else
				{
					// A zero marks the end of the flag list, and later slots are not read.
					if (0 == pnFlag[i])
					{
						break;
					}

					// A negative flag or one above the table size also stops the scan, keeping the
					// names already joined.
					return;
				}
			}

			return;
		}
	}
}
