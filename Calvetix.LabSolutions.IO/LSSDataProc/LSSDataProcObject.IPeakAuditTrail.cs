/*
 * Compares two peak-detection parameter sets setting by setting and appends one audit-trail entry
 * for each setting whose value differs between them. The settings are checked in a fixed order.
 * Each entry carries the peak-processing section ID, an item ID for the setting, and a text of the
 * form "channel: left -> right", with the first set's value on the left. On/off settings are read
 * either through IsOn with a single-bit mask or from plain integer fields, and are shown with the
 * localized On/Off texts. Numeric settings use general format, and a few coded values are turned
 * into text by helper methods. The method returns E_INVALIDARG without touching the list if either
 * set is null, and S_OK once every comparison has run; entries are only appended, never removed or
 * merged.
 */
using System.Collections.Generic;

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Properties;
using Newtonsoft.Json;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
	public partial class LSSDataProcObject : LssStgObject
	{
		/// <summary>
		/// 監査証跡情報の取得 (ピーク検出パラメータより)
		/// </summary>
		/// <param name="auditTrailList">監査証跡項目格納先</param>
		/// <param name="nGroup">監査証跡項目のグループ番号</param>
		/// <param name="channelName">分析チャンネル名</param>            
		/// <param name="ptmpHakeiParam">整形されたピーク検出パラメータ</param>
		internal static IoModuleResult GetAuditTrailContentsPeakPickParam_iPeakAlg(
			List<AuditTrailContents> auditTrailList,
			uint nGroup,
			string channelName,
			HakeiParam ptmpHakeiParam,
			HakeiParam ptmpHakeiParamInternal)
		{
			// strResult holds the text of on/off entries and strLabel the text of value entries;
			// each is assigned right before the Add that uses it, so no text carries over from one
			// setting to the next.
			string strResult;
			string strLabel;

			//■ガード 引数チェック
			if (ptmpHakeiParam == null || ptmpHakeiParamInternal == null)
			{
				// The list is left unchanged on this path; auditTrailList itself is not checked
				// and is first used only when a difference is found, so identical sets never touch
				// it.
				return IoModuleResult.E_INVALIDARG;
			}

			//■項目が増えたので[ON]と[OFF]の文字はここでリソースを取得することにした。
			string strOn = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_ON);
			// Both texts are fetched once and reused by every on/off comparison below, so all
			// toggle entries share the same wording regardless of which setting changed.
			string strOff = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_OFF);
			Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_NONE);

			//■ピーク検出項目の順番はEDITと同じにしている。
			// 検出の感度(NrLevel関係)
			if (ptmpHakeiParam.NrLevel != ptmpHakeiParamInternal.NrLevel)
			{
				// The G specifier gives the shortest general form in the current culture, so a
				// level going from 10 to 20 on channel "Ch1" produces "Ch1: 10 -> 20".
				strLabel = string.Format("{0}: {1:G} -> {2:G}",
					channelName,
					ptmpHakeiParam.NrLevel,
					ptmpHakeiParamInternal.NrLevel);
				// Every entry in this method passes the same section ID and a constant 0 as the
				// fifth argument; only the item ID and the text differ from setting to setting.
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NRLEVEL),
					0, strLabel));
			}

			// 新アルゴリズムの使用(NewAlg関係)
			bool onNow = ptmpHakeiParam.IsOn(0x01);
			// onNow always comes from the first set and onNext from the second, and the pair is
			// reused for each later mask, so each mask must reassign both before its comparison.
			bool onNext = ptmpHakeiParamInternal.IsOn(0x01);
			// Unequal booleans leave only two cases, so the inner if needs no third branch; equal
			// flags add nothing.
			if (onNow != onNext)
			{
				// Example: bit 0x01 set in the first set and clear in the second gives "Ch1: On ->
				// Off".
				if (onNow == true)
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOn, strOff);
				}
				else
				{
					// Reached when the first set has the bit clear and the second has it set.
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOff, strOn);
				}
				// The new-algorithm toggle has its own item ID, unlike several later toggles that
				// share an ID with their value.
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NEWALG_INTEG),
					0, strResult));
			}

			// データ処理開始時間(DataProcessStart関係)
			if (ptmpHakeiParam.IntegrationStartMin != ptmpHakeiParamInternal.IntegrationStartMin)
			{
				// Start and end times are compared separately, so changing only the end time adds
				// exactly one entry.
				strLabel = string.Format("{0}: {1:G} -> {2:G}",
					channelName,
					ptmpHakeiParam.IntegrationStartMin,
					ptmpHakeiParamInternal.IntegrationStartMin);
				// This entry uses the NEWALG_INTEG_START item ID.
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NEWALG_INTEG_START),
					0, strLabel));
			}

			// データ処理終了時間(DataProcessEnd関係)
			if (ptmpHakeiParam.IntegrationEndMin != ptmpHakeiParamInternal.IntegrationEndMin)
			{
				strLabel = string.Format("{0}: {1:G} -> {2:G}",
					channelName,
					ptmpHakeiParam.IntegrationEndMin,
					ptmpHakeiParamInternal.IntegrationEndMin);
				// This entry uses the NEWALG_INTEG_END item ID.
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NEWALG_INTEG_END),
					0,
					strLabel));
			}

			// ベースラインの補正(BaselineCorrection / BaselineSlope関係)
			onNow = ptmpHakeiParam.IsOn(0x2000);
			// Bit 0x2000 is logged under BASELINEPROC, the same item ID used for the adjust-mode
			// entry that follows, so one edit can add two entries under that item, toggle first.
			onNext = ptmpHakeiParamInternal.IsOn(0x2000);
			if (onNow != onNext)
			{
				if (onNow == true)
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOn, strOff);
				}
				else
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOff, strOn);
				}
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_BASELINEPROC),
					0, strResult));
			}

			// ベースライン補正方法(BaselineAdjustMode関係)
			if (ptmpHakeiParam.BaselineAdjustMode != ptmpHakeiParamInternal.BaselineAdjustMode)
			{
				// Mode numbers are turned into display text by GetStringBaselineProc; the test
				// above compares the raw numbers, so an entry is added whenever they differ.
				string strLabel1 = LSSDataProcObject.GetStringBaselineProc(ptmpHakeiParam.BaselineAdjustMode);
				string strLabel2 = LSSDataProcObject.GetStringBaselineProc(ptmpHakeiParamInternal.BaselineAdjustMode);
				// Uses plain {1} and {2} because the arguments are already strings, not numbers.
				strLabel = string.Format("{0}: {1} -> {2}",
					channelName,
					strLabel1,
					strLabel2);
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_BASELINEPROC),
					0, strLabel));
			}

			// ベースラインの計算区間(BaselineMaxLength関係)
			if (ptmpHakeiParam.BaselineMaxlength != ptmpHakeiParamInternal.BaselineMaxlength)
			{
				// BaselineMaxlength is printed with G format, like the other numeric values.
				strLabel = string.Format("{0}: {1:G} -> {2:G}",
					channelName,
					ptmpHakeiParam.BaselineMaxlength,
					ptmpHakeiParamInternal.BaselineMaxlength);
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_BASELINEPROC_LENGTH),
					0, strLabel));
			}

			// pBaselineAdjustMode MinVbRatio
			// ベースライン調整用：V to Bレシオ(MinVbRatio関係)
			if (ptmpHakeiParam.MinVbRatio != ptmpHakeiParamInternal.MinVbRatio)
			{
				// MinVbRatio gets its own VBRATIO item ID within the baseline settings.
				strLabel = string.Format("{0}: {1:G} -> {2:G}",
					channelName,
					ptmpHakeiParam.MinVbRatio,
					ptmpHakeiParamInternal.MinVbRatio);
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_BASELINEPROC_VBRATIO),
					0, strLabel));
			}

			// NewAlgソフトで面積が小さいピークを無視する(MinAreaOn関係)
			onNow = ptmpHakeiParam.IsOn(0x02);
			// Bit 0x02 and the MinArea value below both log under NEWALG_MINAREA; if both change,
			// two entries with the same item ID are added, toggle before value.
			onNext = ptmpHakeiParamInternal.IsOn(0x02);
			if (onNow != onNext)
			{
				if (onNow == true)
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOn, strOff);
				}
				else
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOff, strOn);
				}
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NEWALG_MINAREA),
					0, strResult));
			}

			// 面積の最小値(MinArea関係)
			if (ptmpHakeiParam.MinArea != ptmpHakeiParamInternal.MinArea)
			{
				strLabel = string.Format("{0}: {1:G} -> {2:G}",
					channelName,
					ptmpHakeiParam.MinArea,
					ptmpHakeiParamInternal.MinArea);
				// MinArea is compared even when the toggle is off in both sets, so a hidden value
				// change is still recorded.
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NEWALG_MINAREA),
					0, strLabel));
			}

			// NewAlgソフトで高さが小さいピークを無視する(MinHeightOn関係)
			onNow = ptmpHakeiParam.IsOn(0x04);
			// Bit 0x04 pairs with MinHeight below in the same way, both using NEWALG_MINHEIGHT.
			onNext = ptmpHakeiParamInternal.IsOn(0x04);
			if (onNow != onNext)
			{
				if (onNow == true)
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOn, strOff);
				}
				else
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOff, strOn);
				}
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NEWALG_MINHEIGHT),
					0, strResult));
			}

			// 高さの最小値(MinHeight関係)
			if (ptmpHakeiParam.MinHeight != ptmpHakeiParamInternal.MinHeight)
			{
				strLabel = string.Format("{0}: {1:G} -> {2:G}",
					channelName,
					ptmpHakeiParam.MinHeight,
					ptmpHakeiParamInternal.MinHeight);
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NEWALG_MINHEIGHT),
					0, strLabel));
			}

			// アスペクト比の制限(LimitAspectRatio関係)
			onNow = ptmpHakeiParam.IsOn(0x0100);
			// Bit 0x0100 and MinAspectRatio below both use the MINASPECT item ID.
			onNext = ptmpHakeiParamInternal.IsOn(0x0100);
			if (onNow != onNext)
			{
				if (onNow == true)
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOn, strOff);
				}
				else
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOff, strOn);
				}
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_MINASPECT),
					0, strResult));
			}

			// 最小アスペクト比率(MinAspectRatio関係)
			if (ptmpHakeiParam.MinAspectRatio != ptmpHakeiParamInternal.MinAspectRatio)
			{
				strLabel = string.Format("{0}: {1:G} -> {2:G}",
					channelName,
					ptmpHakeiParam.MinAspectRatio,
					ptmpHakeiParamInternal.MinAspectRatio);
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_MINASPECT),
					0, strLabel));
			}

			// ノイズ求める幅を追加(用EstimateNoise, NoiseEstimationStart, NoiseEstimationEnd)
			onNow = ptmpHakeiParam.IsOn(0x20);
			// Bit 0x20 is the noise-estimation toggle; its start, end and integration-off values
			// follow, each with its own item ID.
			onNext = ptmpHakeiParamInternal.IsOn(0x20);
			if (onNow != onNext)
			{
				if (onNow == true)
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOn, strOff);
				}
				else
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOff, strOn);
				}
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NOISEESTIMATION),
					0, strResult));
			}

			// NoiseEstimationStart is checked independently of the 0x20 toggle, so it is logged
			// even while estimation is off in both sets.
			if (ptmpHakeiParam.NoiseEstimationStart != ptmpHakeiParamInternal.NoiseEstimationStart)
			{
				strLabel = string.Format("{0}: {1:G} -> {2:G}",
					channelName,
					ptmpHakeiParam.NoiseEstimationStart,
					ptmpHakeiParamInternal.NoiseEstimationStart);
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NOISEESTIMATION_START),
					0, strLabel));
			}

			// NoiseEstimationEnd is handled the same way as the start value, under its own END
			// item ID.
			if (ptmpHakeiParam.NoiseEstimationEnd != ptmpHakeiParamInternal.NoiseEstimationEnd)
			{
				strLabel = string.Format("{0}: {1:G} -> {2:G}",
					channelName,
					ptmpHakeiParam.NoiseEstimationEnd,
					ptmpHakeiParamInternal.NoiseEstimationEnd);
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NOISEESTIMATION_END),
					0, strLabel));
			}

			// This setting is a plain integer field rather than an IsOn bit, so the On/Off
			// direction is worked out from the first set's value alone.
			if (ptmpHakeiParam.NoiseEstimationIntegOff != ptmpHakeiParamInternal.NoiseEstimationIntegOff)
			{
				// A first value of 0 prints "Off -> On"; any nonzero first value, for example 1 or
				// 2, prints "On -> Off", whatever the second value is.
				if (ptmpHakeiParam.NoiseEstimationIntegOff == 0)
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOff, strOn);
				}
				else
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOn, strOff);
				}
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NOISEESTIMATION_INTEGOFF),
					0, strResult));
			}

			// 幅の下を追加(用WidthOn, WidthMin)
			onNow = ptmpHakeiParam.IsOn(0x40);
			// Bit 0x40 and WidthMin both use WIDTHMIN; bit 0x80 and WidthMax below both use
			// WIDTHMAX.
			onNext = ptmpHakeiParamInternal.IsOn(0x40);
			if (onNow != onNext)
			{
				if (onNow == true)
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOn, strOff);
				}
				else
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOff, strOn);
				}
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_WIDTHMIN),
					0,
					strResult));
			}

			// WidthMin is compared whether or not the 0x40 bit is set in either set.
			if (ptmpHakeiParam.WidthMin != ptmpHakeiParamInternal.WidthMin)
			{
				strLabel = string.Format("{0}: {1:G} -> {2:G}",
					channelName,
					ptmpHakeiParam.WidthMin,
					ptmpHakeiParamInternal.WidthMin);
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_WIDTHMIN),
					0, strLabel));
			}

			// 幅の上を追加(用WidthOn, WidthMax)
			onNow = ptmpHakeiParam.IsOn(0x80);
			// Same pattern as the lower width limit, using bit 0x80.
			onNext = ptmpHakeiParamInternal.IsOn(0x80);
			if (onNow != onNext)
			{
				if (onNow == true)
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOn, strOff);
				}
				else
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOff, strOn);
				}
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_WIDTHMAX),
					0, strResult));
			}

			// WidthMax is compared whether or not the 0x80 bit is set.
			if (ptmpHakeiParam.WidthMax != ptmpHakeiParamInternal.WidthMax)
			{
				strLabel = string.Format("{0}: {1:G} -> {2:G}",
					channelName,
					ptmpHakeiParam.WidthMax,
					ptmpHakeiParamInternal.WidthMax);
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_WIDTHMAX),
					0, strLabel));
			}

			// BaselineOff is an integer, and only a first value of exactly 1 prints "On -> Off"; a
			// first value of 0, or any other value, prints "Off -> On".
			if (ptmpHakeiParam.BaselineOff != ptmpHakeiParamInternal.BaselineOff)
			{
				if (ptmpHakeiParam.BaselineOff == 1)
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOn, strOff);
				}
				else
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOff, strOn);
				}
				// Shares the PEAKBASE_HEIGHT item ID with BaselineAdjustLevel just below.
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKBASE_HEIGHT),
					0,
					strResult));
			}

			// BaselineAdjustLevel is logged with G format under the same item as BaselineOff.
			if (ptmpHakeiParam.BaselineAdjustLevel != ptmpHakeiParamInternal.BaselineAdjustLevel)
			{
				strLabel = string.Format("{0}: {1:G} -> {2:G}",
					channelName,
					ptmpHakeiParam.BaselineAdjustLevel,
					ptmpHakeiParamInternal.BaselineAdjustLevel);
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKBASE_HEIGHT),
					0, strLabel));
			}

			// なまり部を判定する(用UseNrLevelShoulder, NrLevelShoulder)
			onNow = ptmpHakeiParam.IsOn(0x0200);
			// Bit 0x0200 and NrLevelShoulder below both use NRLEVEL_SHOULDER.
			onNext = ptmpHakeiParamInternal.IsOn(0x0200);
			if (onNow != onNext)
			{
				if (onNow == true)
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOn, strOff);
				}
				else
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOff, strOn);
				}
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NRLEVEL_SHOULDER),
					0,
					strResult));
			}

			// NrLevelShoulder is compared independently of the 0x0200 bit.
			if (ptmpHakeiParam.NrLevelShoulder != ptmpHakeiParamInternal.NrLevelShoulder)
			{
				strLabel = string.Format("{0}: {1:G} -> {2:G}",
					channelName,
					ptmpHakeiParam.NrLevelShoulder,
					ptmpHakeiParamInternal.NrLevelShoulder);
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NRLEVEL_SHOULDER),
					0,
					strLabel));
			}

			// 前後のピークが重なると分割する(分割幅 用UseLevelOfSeparation, SeparationWidth)
			onNow = ptmpHakeiParam.IsOn(0x0400);
			// Bit 0x0400 pairs with SeparationWidth under SEPARATION_WIDTH.
			onNext = ptmpHakeiParamInternal.IsOn(0x0400);
			if (onNow != onNext)
			{
				if (onNow == true)
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOn, strOff);
				}
				else
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOff, strOn);
				}
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_SEPARATION_WIDTH),
					0,
					strResult));
			}

			// SeparationWidth is compared whether or not the 0x0400 bit is set.
			if (ptmpHakeiParam.SeparationWidth != ptmpHakeiParamInternal.SeparationWidth)
			{
				strLabel = string.Format("{0}: {1:G} -> {2:G}",
					channelName,
					ptmpHakeiParam.SeparationWidth,
					ptmpHakeiParamInternal.SeparationWidth);
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_SEPARATION_WIDTH),
					0, strLabel));
			}

			// 前後のピークが重なると分割する(割合 用UseMinDepthRatio, MinDepthRatio)
			onNow = ptmpHakeiParam.IsOn(0x1000);
			// Bit 0x1000 is checked before 0x0800 because entries follow the edit order, not the
			// bit order; it pairs with MinDepthRatio under DEPTH_RATIO.
			onNext = ptmpHakeiParamInternal.IsOn(0x1000);
			if (onNow != onNext)
			{
				if (onNow == true)
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOn, strOff);
				}
				else
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOff, strOn);
				}
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_DEPTH_RATIO),
					0, strResult));
			}

			// MinDepthRatio is logged with G format and no scaling.
			if (ptmpHakeiParam.MinDepthRatio != ptmpHakeiParamInternal.MinDepthRatio)
			{
				strLabel = string.Format("{0}: {1:G} -> {2:G}",
					channelName,
					ptmpHakeiParam.MinDepthRatio,
					ptmpHakeiParamInternal.MinDepthRatio);
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_DEPTH_RATIO),
					0, strLabel));
			}

			// 前後のピークが重なると分割する(肩割合 用UseMinShoulderRatio, MinShoulderRatio)
			onNow = ptmpHakeiParam.IsOn(0x0800);
			// Bit 0x0800 pairs with MinShoulderRatio under SHOULDER_RATIO.
			onNext = ptmpHakeiParamInternal.IsOn(0x0800);
			if (onNow != onNext)
			{
				if (onNow == true)
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOn, strOff);
				}
				else
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOff, strOn);
				}
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_SHOULDER_RATIO),
					0, strResult));
			}

			// MinShoulderRatio is compared independently of the 0x0800 bit.
			if (ptmpHakeiParam.MinShoulderRatio != ptmpHakeiParamInternal.MinShoulderRatio)
			{
				strLabel = string.Format("{0}: {1:G} -> {2:G}",
					channelName,
					ptmpHakeiParam.MinShoulderRatio,
					ptmpHakeiParamInternal.MinShoulderRatio);
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_SHOULDER_RATIO),
					0, strLabel));
			}

			// 機能追加(用ShoulderDetectOff)
			if (ptmpHakeiParam.ShoulderDetectOff != ptmpHakeiParamInternal.ShoulderDetectOff)
			{
				// Same rule as BaselineOff: only a first value of exactly 1 prints "On -> Off";
				// any other first value prints "Off -> On".
				if (ptmpHakeiParam.ShoulderDetectOff == 1)
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOn, strOff);
				}
				else
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOff, strOn);
				}
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_SHOULDER_OFF),
					0, strResult));
			}

			// The test compares raw values, but the texts come from collapsed codes: any value of
			// 0 or less becomes 1 and any positive value becomes 2. So -1 and 0 both show the
			// code-1 text, and 3 and 5 both show the code-2 text.
			if (ptmpHakeiParam.CalculatedBy != ptmpHakeiParamInternal.CalculatedBy)
			{
				//CalculatedByの「-1」を新アルゴリズムに合わせなくてはならない。
				string strLabel1 = LSSDataProcObject.GetCalcByString(
					ptmpHakeiParam.CalculatedBy <= 0 ? (short)1 : (short)2);
				// The second set's value is collapsed by the same rule before lookup, so both
				// sides of the arrow come from the same two-text range.
				string strLabel2 = LSSDataProcObject.GetCalcByString(
					ptmpHakeiParamInternal.CalculatedBy <= 0 ? (short)1 : (short)2);
				strLabel = string.Format("{0}: {1} -> {2}",
					channelName,
					strLabel1,
					strLabel2);

				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NEWALG_CALCBY),
					0, strLabel));
			}

			// 最大ピークの個数(用UseMaxPeak, MaxPeakNumber)
			onNow = ptmpHakeiParam.IsOn(0x08);
			// Bit 0x08 and MaxPeakNumber below both use NEWALG_PKMAX.
			onNext = ptmpHakeiParamInternal.IsOn(0x08);
			if (onNow != onNext)
			{
				if (onNow == true)
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOn, strOff);
				}
				else
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOff, strOn);
				}
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NEWALG_PKMAX),
					0, strResult));
			}

			// MaxPeakNumber is compared whether or not the 0x08 bit is set.
			if (ptmpHakeiParam.MaxPeakNumber != ptmpHakeiParamInternal.MaxPeakNumber)
			{
				strLabel = string.Format("{0}: {1:G} -> {2:G}",
					channelName,
					ptmpHakeiParam.MaxPeakNumber,
					ptmpHakeiParamInternal.MaxPeakNumber);
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NEWALG_PKMAX),
					0, strLabel));
			}

			// 主ピークの相対値を使う（MANDA関係）(用UseRelativeValueForMainPeak)
			onNow = ptmpHakeiParam.IsOn(0x10);
			// Bit 0x10 and RelativeValueForMainPeak below both use NEWALG_PKRELATIVE.
			onNext = ptmpHakeiParamInternal.IsOn(0x10);
			if (onNow != onNext)
			{
				if (onNow == true)
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOn, strOff);
				}
				else
				{
					strResult = string.Format("{0}: {1} -> {2}", channelName, strOff, strOn);
				}
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NEWALG_PKRELATIVE),
					0, strResult));
			}

			// 主ピークの相対値の対象(用MainPeakRelativeNValue)
			if (ptmpHakeiParam.RelativeValueForMainPeak != ptmpHakeiParamInternal.RelativeValueForMainPeak)
			{
				//1.0は100%なので、ユーザーに見せるときに100を掛けてやる必要がある。
				strLabel = string.Format("{0}: {1:F2} -> {2:F2}",
					channelName,
					(ptmpHakeiParam.RelativeValueForMainPeak * 100f),
					(ptmpHakeiParamInternal.RelativeValueForMainPeak * 100f));

				// The text uses F2 after scaling, so a change from 0.05 to 0.1 reads "Ch1: 5.00 ->
				// 10.00", unlike the G format used for the other numbers.
				auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NEWALG_PKRELATIVE),
					0, strLabel));
			}

			// ３.５８追加
			// ピークピック2のアルゴリズム・バージョン値(用NewAlgVersion2)
			if (ptmpHakeiParam.PeakPick2AlgVersion != ptmpHakeiParamInternal.PeakPick2AlgVersion)
			{
				// Version numbers are turned into display text before any entry is built.
				string strOldV = GetStringPeakPick2AlgVersion(ptmpHakeiParam.PeakPick2AlgVersion);
				string strNewV = GetStringPeakPick2AlgVersion(ptmpHakeiParamInternal.PeakPick2AlgVersion);
				// A second, text-level test: two raw versions that differ but map to the same text
				// add no entry, unlike the other settings, which add an entry on any raw
				// difference.
				if (strOldV != strNewV)
				{
					strLabel = string.Format("{0}: {1} -> {2}",
						channelName,
						strOldV,
						strNewV);
					auditTrailList.Add(new AuditTrailContents(InitDataProcess.App, nGroup,
						Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
						Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPICK2ALGVERSION),
						0, strLabel));
				}
			}

			// S_OK is returned whether or not any entry was added; callers can tell that something
			// changed only from the list's contents.
			return IoModuleResult.S_OK;
		}
	}
}
