/*
 * Keeps a snapshot copy of the matrix spike group settings and finds which settings key matches a
 * data file path. Logical paths are matched by asking whether two logical paths refer to the same
 * file. Other paths must equal a key exactly. A null key means no entry matched.
 */
using System.Collections.Generic;
using System.Linq;

using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.Insight
{
	public partial class InsightObject : InsightStorage
	{
		public partial class MatrixSpikeGroupSettingsObject : InsightObjectComponent
		{
            //Initialize the local audit trail data dictionary
            private void InitializeAuditTrailData()
			{
				MatrixSpikeGroupSettingsLoaded = new Dictionary<string, short>();
				// ToDictionary builds a separate dictionary, so later edits to
				// MatrixSpikeGroupSettings leave this snapshot unchanged. The values are shorts,
				// so they are copied outright.
				MatrixSpikeGroupSettingsLoaded = MatrixSpikeGroupSettings.Keys.ToDictionary(s => s, s => MatrixSpikeGroupSettings[s]);
			}
			/// <summary>
			/// Returns the matching key, or null when nothing matches.
			/// </summary>
			private string GetKeyOfMatchingSpikeGroupSetting(string dataFileFullPath, Dictionary<string, short> matrixSpikeGroupSettingsDictionary)
			{
				string key = null;

				if (Generic.Tool.IsLogicalPath(dataFileFullPath))
				{
					key = GetKeyOfMatrixSpikeGroupSettingContainingEquivalentLogicalFilePath(dataFileFullPath, matrixSpikeGroupSettingsDictionary);
				}
				else
				{
					if (matrixSpikeGroupSettingsDictionary.ContainsKey(dataFileFullPath))
					{
						key = dataFileFullPath;
					}
				}

				return key;
			}

			private string GetKeyOfMatrixSpikeGroupSettingContainingEquivalentLogicalFilePath(string dataFileLogicalFilePath, Dictionary<string, short> matrixSpikeGroupSettingsDictionary)
			{
				foreach (KeyValuePair<string, short> tmpKeyValuePair in matrixSpikeGroupSettingsDictionary)
				{
					// Only keys that are themselves logical paths are compared, and the first
					// match in enumeration order wins.
					if (Generic.Tool.IsLogicalPath(tmpKeyValuePair.Key) && Generic.Tool.DoLogicalFilePathsReferToSameFile(tmpKeyValuePair.Key, dataFileLogicalFilePath))
					{
						return tmpKeyValuePair.Key;
					}
				}

				return null;
			}
		}
	}
}
