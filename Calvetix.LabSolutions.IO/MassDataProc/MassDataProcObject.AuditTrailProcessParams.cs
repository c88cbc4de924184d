/*
 * Builds audit-trail entries for the mass-spectrum processing method by comparing two copies of
 * two parameter blocks: spectrum processing and column performance. In each block, one copy is
 * read from an IStream and the other comes from this object's _spcProcessParamObject or
 * _colPerfomParamObject field. Each method first loads a fresh parameter object from the stream.
 * If that load fails, it returns the failure code at once and leaves the list untouched. Otherwise
 * it reads both structures, checks them field by field and appends one AuditTrailContents for each
 * changed field, or for each changed bit of CalcMethod. Every entry uses the Content category, the
 * same qualitative group ID, one section ID per method and 0 as the fifth argument, and each
 * message puts the stream's value on the left of "->".
 */
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

using Calvetix.LabSolutions.IO.Properties;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using static Calvetix.AIPeakIntegration.Client;
using static Calvetix.AIPeakIntegration.InstallConfigration;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// クラス概要：マススペクトルデータ処理オブジェクトクラス
    /// NOTE　　　：なし
    /// </summary>
    ///
    public partial class MassDataProcObject : LssStgObject
    {
        #region 監査証跡用データ取得
        #region 核データ処理メソッド
        /// <summary>
        /// 説明：監査証跡用核データ処理メソッドデータ取得
        /// </summary>
        /// <param name="stream">[i] IStreamデータ</param>
        /// <param name="auditTrailList">[i/o] 監査証跡データ取得用リスト</param>
        /// <returns>
        /// 処理結果コード
        /// </returns>
        /// <remarks>
        /// 注意：なし
        /// </remarks>
        private IoModuleResult GetAudittrailContentsSpcProcessParam(IStream stream, List<AuditTrailContents> auditTrailList)
        {
            // ファイルから読み込む
            SpcProcessParamObject   spcProcessParamObject = new SpcProcessParamObject();
            // Holds the stream load result, which is also the value returned at the end, so a
            // successful run reports the load's own success code.
            IoModuleResult          resultCode;

            // The comparison needs the local object to hold the stream's contents, so this load
            // must come before the GetSpcProcessParam call on it below.
            resultCode = spcProcessParamObject.LoadSpcProcessParam(stream);
            // On failure nothing has been added yet, so the caller's list keeps only what it
            // already held.
            if (Tool.Failed(resultCode))
            {
                return resultCode;
            }

            // oldMessage is reused below, sometimes as the old value's text and sometimes as a
            // field label.
            string  auditTrailMessage = "";
            string  oldMessage = "";
            MassSpcProcessParam oldData;
            MassSpcProcessParam newData;

            // The values read from the stream form the "old" side of every comparison.
            spcProcessParamObject.GetSpcProcessParam(out oldData);

            // The field object is not reloaded here, so it must already hold the values that form
            // the "new" side.
            _spcProcessParamObject.GetSpcProcessParam(out newData);

            // The mode values are turned into display text by GetRawSpcModeString rather than
            // printed as raw numbers.
            if (oldData.RawSpec != newData.RawSpec)
            {
                string  newMessage = "";
                string  title = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCMETHOD_SPECTRUMMODE);

                oldMessage = GetRawSpcModeString(oldData.RawSpec);
                newMessage = GetRawSpcModeString(newData.RawSpec);
                // Gives "title: oldMode -> newMode", using the spectrum-mode title.
                auditTrailMessage = string.Format("{0}: {1} -> {2}", title, oldMessage, newMessage);
                auditTrailList.Add(new AuditTrailContents(
                              AuditTrailContents.Categoy.Content
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP)
                            , Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_SPCPROCESSSECTION)
                            , Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_RAWSPECTRUM)
                            , 0
                            , auditTrailMessage
                            ));
            }
            // Logged under the same group, section and item IDs as the raw mode change, so only
            // the message text tells the two entries apart; the point counts are printed as raw
            // values.
            if (oldData.RawavePoints != newData.RawavePoints)
            {
                oldMessage = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCMETHOD_AVERAGEPOINTS);
                auditTrailMessage = string.Format("{0}: {1} -> {2}", oldMessage, oldData.RawavePoints, newData.RawavePoints);
                auditTrailList.Add(new AuditTrailContents(
                              AuditTrailContents.Categoy.Content
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP)
                            , Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_SPCPROCESSSECTION)
                            , Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_RAWSPECTRUM)
                            , 0
                            , auditTrailMessage
                            ));
            }
            // Shares the spectrum-mode title with the raw-spectrum check, but uses
            // GetBackSpcModeString and the background-spectrum item ID.
            if (oldData.BgSpec != newData.BgSpec)
            {
                string  newMessage = "";
                string  title = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCMETHOD_SPECTRUMMODE);

                oldMessage = GetBackSpcModeString(oldData.BgSpec);
                newMessage = GetBackSpcModeString(newData.BgSpec);
                auditTrailMessage = string.Format("{0}: {1} -> {2}", title, oldMessage, newMessage);
                auditTrailList.Add(new AuditTrailContents(
                              AuditTrailContents.Categoy.Content
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP)
                            , Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_SPCPROCESSSECTION)
                            , Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_BACKSPECTRUM)
                            , 0
                            , auditTrailMessage
                            ));
            }
            // A change to either end of the range yields a single entry, and that entry shows both
            // full ranges.
            if (oldData.AvStart != newData.AvStart || oldData.AvEnd != newData.AvEnd)
            {
                oldMessage = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCMETHOD_AVERAGETIMERANGE);
                // Stored values are tenths, printed with three decimals; for example, old 25 and
                // 130 with new 30 and 130 give "label: (2.500 - 13.000) -> (3.000 - 13.000)".
                auditTrailMessage = string.Format("{0}: ({1:F3} - {2:F3}) -> ({3:F3} - {4:F3})", oldMessage, oldData.AvStart / 10.0, oldData.AvEnd / 10.0, newData.AvStart / 10.0, newData.AvEnd / 10.0);
                auditTrailList.Add(new AuditTrailContents(
                              AuditTrailContents.Categoy.Content
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP)
                            , Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_SPCPROCESSSECTION)
                            , Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_BACKSPECTRUM)
                            , 0
                            , auditTrailMessage
                            ));
            }
            // Uses the same average-points label as RawavePoints; the background-spectrum item ID
            // is what separates this entry from that one.
            if (oldData.SubavePoints != newData.SubavePoints)
            {
                oldMessage = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCMETHOD_AVERAGEPOINTS);
                auditTrailMessage = string.Format("{0}: {1} -> {2}", oldMessage, oldData.SubavePoints, newData.SubavePoints);
                auditTrailList.Add(new AuditTrailContents(
                              AuditTrailContents.Categoy.Content
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP)
                            , Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_SPCPROCESSSECTION)
                            , Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_BACKSPECTRUM)
                            , 0
                            , auditTrailMessage
                            ));
            }
            // Reached only after a successful load, so this is the load's success code.
            return resultCode;
        }
        #endregion
        #region カラムパフォーマンスデータ取得
        /// <summary>
        /// 説明：監査証跡用カラムパフォーマンスデータ取得
        /// </summary>
        /// <param name="stream">[i] IStreamデータ</param>
        /// <param name="auditTrailList">[i/o] 監査証跡データ取得用リスト</param>
        /// <returns>
        /// 処理結果コード
        /// </returns>
        /// <remarks>
        /// 注意：なし
        /// </remarks>
        private IoModuleResult GetAudittrailContentsColPerformParam(IStream stream, List<AuditTrailContents> auditTrailList)
        {
            // ファイルから読み込む
            ColPerfomParamObject    colPerfomParamObject = new ColPerfomParamObject();
            // Kept from the load and returned unchanged at the end.
            IoModuleResult          resultCode;

            // Must precede GetPerfomParam on the local object so that oldData reflects the
            // stream's contents.
            resultCode = colPerfomParamObject.LoadPefomParam(stream);
            // Returning here leaves auditTrailList exactly as the caller passed it.
            if (Tool.Failed(resultCode))
            {
                return resultCode;
            }

            string  auditTrailMessage = "";
            string  oldMessage = "";
            ColPerfomParam oldData;
            ColPerfomParam newData;

            // Stream values are the "old" side.
            colPerfomParamObject.GetPerfomParam(out oldData);

            // The field object's current values are the "new" side; it is used as it stands,
            // without reloading.
            _colPerfomParamObject.GetPerfomParam(out newData);

            // CalcMethod is treated as a set of flags: each differing bit yields its own entry,
            // and bits that match yield none.
            if (oldData.CalcMethod != newData.CalcMethod)
            {
                string  newMessage = "";
                string  msgOn = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_ON);
                string  msgOff = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_OFF);
                // The mask starts at bit 0 and is shifted once per index, so it always selects bit
                // idx.
                short   bitmask = 1;

                // All 16 bit positions are examined. For example, old 0b0101 and new 0b0011 differ
                // at idx 1 and idx 2, giving two entries.
                for (short idx = 0; idx < 16; ++idx)
                {
                    if ((oldData.CalcMethod & bitmask) != (newData.CalcMethod & bitmask))
                    {
                        // The label comes from the bit index, so GetColPerformCalcMethodString is
                        // asked for indexes 0 to 15.
                        oldMessage = GetColPerformCalcMethodString(idx);
                        // If the bit is set in the new value, it went from off to on. In the
                        // example above, idx 1 gives "name Off -> On" and idx 2 gives "name On ->
                        // Off".
                        if ((newData.CalcMethod & bitmask) != 0)
                        {
                            oldMessage = oldMessage + " " + msgOff;
                            newMessage = msgOn;
                        }
                        else
                        {
                            oldMessage = oldMessage + " " + msgOn;
                            newMessage = msgOff;
                        }
                        // The message holds the label and old state on the left and only the new
                        // state on the right.
                        auditTrailMessage = string.Format("{0} -> {1}", oldMessage, newMessage);
 
                        auditTrailList.Add(new AuditTrailContents(
                                      AuditTrailContents.Categoy.Content
                                    , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP)
                                    , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COLPARAMSECTION)
                                    , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_CALCMETHOD)
                                    , 0
                                    , auditTrailMessage
                                    ));

                        if (Tool.Failed(resultCode))
                        {
                            return resultCode;
                        }
                    }
                    // The shift stays at the end of the body so that the skipped, unchanged bits
                    // still advance the mask.
                    bitmask <<= 1;
                }
            }
            // The flag is shown as one of two labels, not as a number.
            if (oldData.KDeadFlag != newData.KDeadFlag)
            {
                oldMessage = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_TIME1PEAK);
                string  newMessage = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_SETTIME);
                // An old value of 0 is shown as the first-peak label and any nonzero old value as
                // the set-time label, so the message always shows the switch between those two
                // labels.
                if (oldData.KDeadFlag == 0)
                {
                    auditTrailMessage = string.Format("{0} -> {1}", oldMessage, newMessage);
                }
                else
                {
                    auditTrailMessage = string.Format("{0} -> {1}", newMessage, oldMessage);
                }
                auditTrailList.Add(new AuditTrailContents(
                              AuditTrailContents.Categoy.Content
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP)
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COLPARAMSECTION)
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_TIMEUNRETAINEDPEAK)
                            , 0
                            , auditTrailMessage
                            ));
            }
            // Compared independently of KDeadFlag, so a single change can log both a flag entry
            // and a time entry; values are printed with the general "G" format.
            if (oldData.KDeadTime != newData.KDeadTime)
            {
                auditTrailMessage = string.Format("{0:G} -> {1:G}", oldData.KDeadTime, newData.KDeadTime);
                auditTrailList.Add(new AuditTrailContents(
                              AuditTrailContents.Categoy.Content
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP)
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COLPARAMSECTION)
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_SETTIME)
                            , 0
                            , auditTrailMessage
                            ));
            }
            if (oldData.ColumnLen != newData.ColumnLen)
            {
                // Stored values are divided by 1000 before printing; for example, 150000 becomes
                // 150.
                auditTrailMessage = string.Format("{0:G} -> {1:G}", oldData.ColumnLen / 1000.0f, newData.ColumnLen / 1000.0f);
                auditTrailList.Add(new AuditTrailContents(
                              AuditTrailContents.Categoy.Content
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP)
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COLPARAMSECTION)
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COLUMNLEMGTH)
                            , 0
                            , auditTrailMessage
                            ));
            }
            // The On/Off words are read from resources here, separately from the CalcMethod loop.
            if (oldData.IdentPeakFlag != newData.IdentPeakFlag)
            {
                string  msgNewOn = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_ON);
                string  msgNewOff = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_OFF);

                // Only an old value of 1 is shown as On; any other old value is shown as Off, with
                // the opposite state as the new one.
                if (oldData.IdentPeakFlag == 1)
                {
                    auditTrailMessage = string.Format("{0} -> {1}", msgNewOn, msgNewOff);
                }
                else
                {
                    auditTrailMessage = string.Format("{0} -> {1}", msgNewOff, msgNewOn);
                }
                auditTrailList.Add(new AuditTrailContents(
                              AuditTrailContents.Categoy.Content
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP)
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COLPARAMSECTION)
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_IDENTIFIEDONLY)
                            , 0
                            , auditTrailMessage
                            ));
            }
            // Both names are inserted into the message as they are, with no label in front.
            if (oldData.UserCalcName != newData.UserCalcName)
            {
                auditTrailMessage = string.Format("{0} -> {1}", oldData.UserCalcName, newData.UserCalcName);
                auditTrailList.Add(new AuditTrailContents(
                              AuditTrailContents.Categoy.Content
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP)
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COLPARAMSECTION)
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_USERMETHODNAME)
                            , 0
                            , auditTrailMessage
                            ));
            }
            // UserPerPlate and UserCoePlate share one item ID, so the peak-width and coefficient
            // labels are what tell their entries apart.
            if (oldData.UserPerPlate != newData.UserPerPlate)
            {
                oldMessage = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_PEAKWIDTHAT);
                auditTrailMessage = string.Format("{0}: {1:G} -> {2:G}", oldMessage, oldData.UserPerPlate, newData.UserPerPlate);
                auditTrailList.Add(new AuditTrailContents(
                              AuditTrailContents.Categoy.Content
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP)
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COLPARAMSECTION)
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_USERNOTHEORETICALPLATE)
                            , 0
                            , auditTrailMessage
                            ));
            }
            // The coefficient label distinguishes this entry from the UserPerPlate entry under the
            // same item.
            if (oldData.UserCoePlate != newData.UserCoePlate)
            {
                oldMessage = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_COEFFICIENT);
                auditTrailMessage = string.Format("{0}: {1:G} -> {2:G}", oldMessage, oldData.UserCoePlate, newData.UserCoePlate);
                auditTrailList.Add(new AuditTrailContents(
                              AuditTrailContents.Categoy.Content
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP)
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COLPARAMSECTION)
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_USERNOTHEORETICALPLATE)
                            , 0
                            , auditTrailMessage
                            ));
            }
            // Only the peak-width value is compared for tailing; no tailing coefficient is checked
            // here.
            if (oldData.UserPerTailing != newData.UserPerTailing)
            {
                oldMessage = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_PEAKWIDTHAT);
                auditTrailMessage = string.Format("{0}: {1:G} -> {2:G}", oldMessage, oldData.UserPerTailing, newData.UserPerTailing);
                auditTrailList.Add(new AuditTrailContents(
                              AuditTrailContents.Categoy.Content
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP)
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COLPARAMSECTION)
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_USERTAILINGFACTOR)
                            , 0
                            , auditTrailMessage
                            ));
            }
            // Resolution follows the plate pattern: a peak-width value and a coefficient, both
            // logged under the resolution item ID.
            if (oldData.UserPerResolution != newData.UserPerResolution)
            {
                oldMessage = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_PEAKWIDTHAT);
                auditTrailMessage = string.Format("{0}: {1:G} -> {2:G}", oldMessage, oldData.UserPerResolution, newData.UserPerResolution);
                auditTrailList.Add(new AuditTrailContents(
                              AuditTrailContents.Categoy.Content
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP)
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COLPARAMSECTION)
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_USERRESOLUTION)
                            , 0
                            , auditTrailMessage
                            ));
            }
            // The coefficient label separates this entry from the UserPerResolution entry under
            // the same item.
            if (oldData.UserCoeResolution != newData.UserCoeResolution)
            {
                oldMessage = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_COEFFICIENT);
                auditTrailMessage = string.Format("{0}: {1:G} -> {2:G}", oldMessage, oldData.UserCoeResolution, newData.UserCoeResolution);
                auditTrailList.Add(new AuditTrailContents(
                              AuditTrailContents.Categoy.Content
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP)
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COLPARAMSECTION)
                            , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_USERRESOLUTION)
                            , 0
                            , auditTrailMessage
                            ));
            }
            // Reached only after a successful load; the entries appended above are the method's
            // real output.
            return resultCode;
        }
        #endregion
        #endregion
    }
}
