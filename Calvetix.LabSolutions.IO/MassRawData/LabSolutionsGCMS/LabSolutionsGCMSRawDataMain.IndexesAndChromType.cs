/*
 * Lazily creates and loads the spectrum index and scan-group index wrappers from the streams
 * passed in, and writes a chromatogram type code into a chromatogram's transition mass fields.
 * Each loader builds its wrapper only while its field is null, and the record counts it passes
 * come from m_pStatus. A failed Load clears the field, so a later call starts over.
 */
using System;
using Calvetix.LabSolutions.IO.Generic;
using DataChannelIndex = System.String;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
	internal partial class LabSolutionsGCMSRawDataMain
	{
		#region インデクスファイルの読み込み
		/// <summary>
		/// 設定されたチャンネルのマススペクトルを保持するインデクスファイルを読み込みます
		/// </summary>
		private IoModuleResult LoadSpecIndex(object stmSpecIndex)
		{
			// Once m_pSpecIndex is set, later calls return S_OK and do not read the stream again.
			if (m_pSpecIndex == null)
			{
				IoModuleResult chkRet = CreateWrapperClass("SpectrumIndexStream", ref m_pSpecIndex);
				if (Tool.Succeeded(chkRet) && m_pSpecIndex != null)
				{
					// Load returns zero on success; any other value becomes E_UNKNOWN.
					chkRet = ((int)m_pSpecIndex.Load(stmSpecIndex, m_pStatus.total_scan_no()) == 0) ? IoModuleResult.S_OK : IoModuleResult.E_UNKNOWN;
					if (Tool.Failed(chkRet))
					{
						// Clearing the field lets the next call recreate the wrapper and retry.
						m_pSpecIndex = null;
						return chkRet;
					}
				}
			}
			return IoModuleResult.S_OK;
		}
		#endregion

		#region スキャングループテーブルインデクスファイルの読み込み
		/// <summary>
		/// スキャングループテーブルのインデクスファイルを読み込みます
		/// </summary>
		private IoModuleResult LoadScanIndex(object stmScanIndex)
		{
			if (m_pScanIndex == null)
			{
				IoModuleResult chkRet = CreateWrapperClass("ScanGroupIndexStream", ref m_pScanIndex);
				if (Tool.Succeeded(chkRet) && m_pScanIndex != null)
				{
					// The scan-group count is passed here, where the spectrum loader passes the
					// total scan count.
					chkRet = ((int)m_pScanIndex.Load(stmScanIndex, m_pStatus.total_scan_group()) == 0) ? IoModuleResult.S_OK : IoModuleResult.E_UNKNOWN;
					if (Tool.Failed(chkRet))
					{
						m_pScanIndex = null;
						return chkRet;
					}
				}
			}
			return IoModuleResult.S_OK;
		}
		#endregion


		#region ChromType設定関連
		/// <summary>有効なChromType判定なし版</summary>
		private IoModuleResult SetChromType(MassChromatogramObject chrom, uint dwChromType, short micPageNo = 0)
		{
			IoModuleResult retValue = IoModuleResult.E_FAIL; //戻り値
			// Each recognized code is stored as StartMass with EndMass 0, and the raw fields copy
			// both; other codes return E_FAIL and leave chrom unchanged.
			if (dwChromType == 0x80000000) //Total Ion
			{
				// 0x80000000 cast to int becomes int.MinValue.
				chrom.Transition.StartMass = (int)dwChromType;
				chrom.Transition.EndMass = 0;
				chrom.Transition.StartMassRaw = chrom.Transition.StartMass;
				chrom.Transition.EndMassRaw = chrom.Transition.EndMass;
				retValue = IoModuleResult.S_OK;
			}
			else if (dwChromType == 0) //BP
			{
				chrom.Transition.StartMass = (int)dwChromType;
				chrom.Transition.EndMass = 0;
				chrom.Transition.StartMassRaw = chrom.Transition.StartMass;
				chrom.Transition.EndMassRaw = chrom.Transition.EndMass;
				retValue = IoModuleResult.S_OK;
			}
			else if (dwChromType == 0xffffffff) //SIC
			{
				// With micPageNo 0 this stores -1 (0xffffffff); with micPageNo 2 it stores
				// 0xfffffffe, which is -2.
				chrom.Transition.StartMass = (int)(micPageNo == 0 ? 0xffffffff : (0xffffffff - micPageNo + 1));
				chrom.Transition.EndMass = 0;
				chrom.Transition.StartMassRaw = chrom.Transition.StartMass;
				chrom.Transition.EndMassRaw = chrom.Transition.EndMass;
				retValue = IoModuleResult.S_OK;
			}
			else if (dwChromType == 0xffff0000) //Total Current
			{
				chrom.Transition.StartMass = (int)dwChromType;
				chrom.Transition.EndMass = 0;
				chrom.Transition.StartMassRaw = chrom.Transition.StartMass;
				chrom.Transition.EndMassRaw = chrom.Transition.EndMass;
				retValue = IoModuleResult.S_OK;
			}
			else
			{
				retValue = IoModuleResult.E_FAIL;
			}


			return retValue;
		}
		#endregion
	}
}
