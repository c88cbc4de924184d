/*
 * Builds audit-trail entries for the library-search settings by comparing two MassMlbParam sets.
 * One set is read from the _mlbParamObj field. The other is loaded from the passed stream into a
 * fresh MlbLibrarySearchParamObject. Each setting whose two values differ adds one
 * AuditTrailContents to the caller's list, with text shaped as "stream value -> field value".
 * Settings are visited in a fixed order: the use flag, each library slot, adducts, charges and
 * MS/MS options, then post-search flags and values. Once any fetch returns a failure status, every
 * later step is skipped and that status is returned, while entries already added stay in the list.
 */
#region Using Directives
using System;
using System.Data.SqlTypes;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.Properties;
	
using System.Collections.Generic;
using System.IO.Compression;

using System.Xml.Serialization;
using Newtonsoft.Json;

using Google.Protobuf;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using static Calvetix.LabSolutions.IO.Generic.AuditTrailContents;
using Google.Protobuf.Collections;
using Calvetix.SYLEDOR.Data;
using Calvetix.MIVILIA.Data;
using static System.Net.WebRequestMethods;
using System.Runtime.Remoting.Contexts;
using static Calvetix.AIPeakIntegration.InstallConfigration;

using System.Runtime.Remoting.Metadata.W3cXsd2001;
using Google.Protobuf.WellKnownTypes;
using static Calvetix.LabSolutions.IO.Properties.Resources;
using static System.Net.Mime.MediaTypeNames;
using System.Security.Policy;
using System.Resources;
using Microsoft.Win32;
using System.Transactions;
using static System.Collections.Specialized.BitVector32;

#endregion


namespace Calvetix.LabSolutions.IO.MassDataProc
{
    ///=========================================================================
    /// <summary>
    /// MassDataProcデータIO
    /// </summary> 
    ///=========================================================================
   public partial class MassDataProcObject : LssStgObject
    {
        #region Private Method
        //-------------------------------------------------------------
        /// <summary>
        /// 監査証跡リスト用監査証跡内容取得メソッド(ライブラリ検索プロパティクラス)
        /// </summary>
        /// <param name="stream">処理メソッド情報構造体を格納した処理メソッドパラメータのストリーム</param>
        /// <param name="auditTrailList">監査証跡メッセージ構造体リスト</param>
        /// <returns>処理結果出力構造体</returns>
        //-------------------------------------------------------------
        private IoModuleResult GetAudittrailContentsMlbSearchParam(IStream stream, List<AuditTrailContents> auditTrailList)
        {
            // S_OK is only a starting value, because the first GetMlbParam call overwrites it.
            // From then on, retIo is the single status that every later block tests before it
            // touches either parameter set.
            IoModuleResult retIo = IoModuleResult.S_OK;
            //ライブラリ検索
            MassMlbParam pOldSrchParam = null;
            // A separate, newly created object receives the stream's settings, so loading them
            // does not replace what _mlbParamObj holds. The two objects together supply the two
            // sides of every comparison that follows.
            MlbLibrarySearchParamObject paramSrchObj = new MlbLibrarySearchParamObject();
            // Filled from _mlbParamObj. Its values appear to the right of every "->" in the entry
            // texts built below.
            MassMlbParam pNewSrchParam;

            // The field's parameters are read first. If this read fails, the stream is never
            // loaded and pOldSrchParam stays null. Every later block then does nothing, because
            // each one tests retIo before it reads either parameter set.
            retIo = _mlbParamObj.GetMlbParam(out pNewSrchParam);

            ///新しいパラメータ情報を読み込む
            if (Tool.Succeeded(retIo))
            {
                // Needed only as the ref argument LoadMlbParam requires. Whatever value it comes
                // back with is not read again anywhere in this method.
                bool isChangeParam = false;
                // Loads the stream into paramSrchObj. Only then can its parameter set be fetched,
                // so this call must come before the GetMlbParam call that follows.
                retIo = paramSrchObj.LoadMlbParam(stream, ref isChangeParam);
                if (Tool.Succeeded(retIo))
                {
                    // Runs only after a successful load. From here on, pOldSrchParam is non-null
                    // whenever retIo reports success, and that is what lets each later block read
                    // it behind a single Succeeded test.
                    retIo = paramSrchObj.GetMlbParam(out pOldSrchParam);
                }
            }

            // The on and off texts are resolved once and reused by every boolean or zero/non-zero
            // setting below. For example, a flag that goes from true to false is logged as
            // "on-text -> off-text".
            string strOnMes = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_ON);
            // Paired with the on text above. Each toggle entry shows one of these two texts on
            // each side of the arrow.
            string strOffMes = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_OFF);
            // The none text is used only in the library loop. It stands in for an empty file path,
            // so the entry shows a resource word instead of nothing.
            string strNoneMes = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_NONE);

            // buf1 and buf2 hold the rendered left and right values, name holds a label prefix and
            // buf holds the final entry text. Each block overwrites the buffers before using them,
            // so no text carries over from one setting to the next.
            string buf1 = "";
            string buf2 = "";
            string name = "";
            string buf = "";

            #region ライブラリ検索
            //ライブラリ検索
            //ライブラリ情報を使用するか
            if (Tool.Succeeded(retIo) && pOldSrchParam.IsUseMlb != pNewSrchParam.IsUseMlb)
            {
                // Reached only when the use flag differs. The && in the test stops evaluation on a
                // failed retIo, so the null pOldSrchParam of a failed load is never read.
                buf1 = pOldSrchParam.IsUseMlb ? strOnMes : strOffMes;
                buf2 = pNewSrchParam.IsUseMlb ? strOnMes : strOffMes;
                // The bare "{0} -> {1}" form, without a label, is used by settings whose item ID
                // alone names them. The post-search entries further down add a "name: " prefix
                // instead.
                buf = string.Format("{0} -> {1}", buf1, buf2);
                // Every entry built in this method passes category UI, the same group ID, the same
                // section ID and 0 as its fifth argument. Only the item ID and the text differ, so
                // the item ID is what tells settings apart within the section.
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_USE), 0, buf));
            }

            //ライブラリ
            for (short i = 1; Tool.Succeeded(retIo) && (i <= MlbLibrarySearchParamObject.MlbLibraryfileMax); i++)
            {
                // Slots are numbered from 1 up to and including MlbLibraryfileMax. The loop test
                // also checks retIo, so a failed fetch in one slot ends the loop before the next
                // slot is read.
                MassMlbFile pOldSrchFile = null;
                MassMlbFile pNewSrchFile;
                // The field-side file for slot i is fetched first. The stream-side fetch depends
                // on this one succeeding.
                retIo = _mlbParamObj.GetMlbFile(out pNewSrchFile, i);
                if (Tool.Succeeded(retIo))
                {
                    // Fetches the stream-side file for the same slot number, so both sides of each
                    // comparison refer to the same slot.
                    retIo = paramSrchObj.GetMlbFile(out pOldSrchFile, i);
                }

                // If either fetch failed, this slot adds nothing. The failed retIo also ends the
                // loop and skips every block after it.
                if (Tool.Succeeded(retIo))
                {
                    // An empty or null path becomes the none text before comparing. Two blank
                    // slots therefore compare equal and log nothing, while a blank slot against
                    // "a.lib" logs "none-text -> a.lib".
                    if (string.IsNullOrEmpty(pOldSrchFile.FilePath))
                    {
                        // The placeholder is written onto the FilePath of the file object that
                        // GetMlbFile returned.
                        pOldSrchFile.FilePath = strNoneMes;
                    }
                    // Same substitution for the field side, so both sides are normalised before
                    // the comparison below.
                    if (string.IsNullOrEmpty(pNewSrchFile.FilePath))
                    {
                        pNewSrchFile.FilePath = strNoneMes;
                    }

                    // The label is read again on every pass. The slot number is appended straight
                    // after it, so slot 2 renders as the label text followed by "2".
                    name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCMETHOD_LIBRARY);

                    // ファイルパス
                    if (string.Compare(pOldSrchFile.FilePath, pNewSrchFile.FilePath, true) != 0)
                    {
                        // The comparison above ignores case, so "A.LIB" against "a.lib" adds no
                        // entry. A real change logs, for example, "label2: x.lib -> y.lib".
                        buf = string.Format("{0}{1}: {2} -> {3}", name, i, pOldSrchFile.FilePath, pNewSrchFile.FilePath);
                        auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_LIBRARAYNAME), 0, buf));
                    }
                    // 最小 SI 値
                    if (pOldSrchFile.MinSi != pNewSrchFile.MinSi)
                    {
                        // The comparison is on the raw MinSi values, which are printed with
                        // default formatting on both sides.
                        buf = string.Format("{0}{1}: {2} -> {3}", name, i, pOldSrchFile.MinSi, pNewSrchFile.MinSi);
                        auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_MINSI), 0, buf));
                    }
                    // M/Z　トレランスバンド
                    if (pOldSrchFile.MzTotalBand != pNewSrchFile.MzTotalBand)
                    {
                        // F2 keeps two decimals, so 0.5 prints as "0.50". The test uses raw
                        // values, so 0.501 against 0.499 still logs, even though both sides print
                        // "0.50".
                        buf = string.Format("{0}{1}: {2:F2} -> {3:F2}", name, i, pOldSrchFile.MzTotalBand, pNewSrchFile.MzTotalBand);
                        auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_MZTOLERANCEBAND), 0, buf));
                    }
                }
            }

            //アダクトイオン(ポジ)
            if (Tool.Succeeded(retIo))
            {
                // One entry covers both the adduct flags and the adduct mass. A change in either
                // one logs a single combined line.
                if (pOldSrchParam.AductIonPositive != pNewSrchParam.AductIonPositive ||
                    pOldSrchParam.AductIonPositiveMass != pNewSrchParam.AductIonPositiveMass)
                {
                    // When PosiOTHER is set, the mass itself is printed with five decimals, so 1.5
                    // prints as "1.50000". Otherwise the flag value is turned into text below.
                    if (pOldSrchParam.AductIonPositive.HasFlag(MlbBtAdductLists.PosiOTHER))
                    {
                        buf1 = string.Format("{0:F5}", pOldSrchParam.AductIonPositiveMass);
                    }
                    else
                    {
                        // GetMlbParamAdductPosiString renders the flag value whenever the OTHER
                        // bit is absent.
                        buf1 = GetMlbParamAdductPosiString(pOldSrchParam.AductIonPositive);
                    }

                    // The new side is rendered on its own, so one side may show a mass while the
                    // other shows an adduct name.
                    if (pNewSrchParam.AductIonPositive.HasFlag(MlbBtAdductLists.PosiOTHER))
                    {
                        buf2 = string.Format("{0:F5}", pNewSrchParam.AductIonPositiveMass);
                    }
                    else
                    {
                        // Mirrors the left side's fallback for the field-side value.
                        buf2 = GetMlbParamAdductPosiString(pNewSrchParam.AductIonPositive);
                    }
                    buf = string.Format("{0} -> {1}", buf1, buf2);
                    // Logged under the positive-adduct item ID. The negative block below follows
                    // the same pattern under its own ID.
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_ADDUCT_POSI), 0, buf));
                }
            }

            //アダクトイオン(ネガ)
            if (Tool.Succeeded(retIo))
            {
                // Same rule as the positive block: a change in either the negative flags or the
                // negative mass produces one entry.
                if (pOldSrchParam.AductIonNegative != pNewSrchParam.AductIonNegative ||
                    pOldSrchParam.AductIonNegativeMass != pNewSrchParam.AductIonNegativeMass)
                {
                    // Tests NegaOTHER rather than PosiOTHER. With that bit set, the mass is
                    // printed with five decimals.
                    if (pOldSrchParam.AductIonNegative.HasFlag(MlbBtAdductLists.NegaOTHER))
                    {
                        buf1 = string.Format("{0:F5}", pOldSrchParam.AductIonNegativeMass);
                    }
                    else
                    {
                        // GetMlbParamAdductNegaString renders the negative flags when the OTHER
                        // bit is absent.
                        buf1 = GetMlbParamAdductNegaString(pOldSrchParam.AductIonNegative);
                    }

                    // The new side is decided independently, exactly as in the positive block.
                    if (pNewSrchParam.AductIonNegative.HasFlag(MlbBtAdductLists.NegaOTHER))
                    {
                        buf2 = string.Format("{0:F5}", pNewSrchParam.AductIonNegativeMass);
                    }
                    else
                    {
                        // Field-side fallback for the negative adducts.
                        buf2 = GetMlbParamAdductNegaString(pNewSrchParam.AductIonNegative);
                    }
                    // Final text, for example "1.50000 -> name-text" when only the left side had
                    // the OTHER bit set.
                    buf = string.Format("{0} -> {1}", buf1, buf2);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_ADDUCT_NEGA), 0, buf));
                }
            }
            // 多価の仮定範囲(ポジ開始)
            if (Tool.Succeeded(retIo))
            {
                // Start and end of each charge range are separate entries. Changing the positive
                // start and end together logs two lines, unlike the post-search ranges further
                // down, which share one line.
                if (pOldSrchParam.ChargePositiveStart != pNewSrchParam.ChargePositiveStart)
                {
                    // Printed with default formatting, for example "1 -> 2".
                    buf = string.Format("{0} -> {1}", pOldSrchParam.ChargePositiveStart, pNewSrchParam.ChargePositiveStart);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_CHARGE_POSI_S), 0, buf));
                }
            }
            // 多価の仮定範囲(ポジ終了)
            if (Tool.Succeeded(retIo))
            {
                // Positive end value, checked on its own after the start.
                if (pOldSrchParam.ChargePositiveEnd != pNewSrchParam.ChargePositiveEnd)
                {
                    buf = string.Format("{0} -> {1}", pOldSrchParam.ChargePositiveEnd, pNewSrchParam.ChargePositiveEnd);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_CHARGE_POSI_E), 0, buf));
                }
            }
            // 多価の仮定範囲(ネガ開始)
            if (Tool.Succeeded(retIo))
            {
                // Negative range start, compared and logged separately from its end.
                if (pOldSrchParam.ChargeNegativeStart != pNewSrchParam.ChargeNegativeStart)
                {
                    buf = string.Format("{0} -> {1}", pOldSrchParam.ChargeNegativeStart, pNewSrchParam.ChargeNegativeStart);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_CHARGE_NEGA_S), 0, buf));
                }
            }
            // 多価の仮定範囲(ネガ終了)
            if (Tool.Succeeded(retIo))
            {
                // Negative range end, compared and logged separately from its start.
                if (pOldSrchParam.ChargeNegativeEnd != pNewSrchParam.ChargeNegativeEnd)
                {
                    buf = string.Format("{0} -> {1}", pOldSrchParam.ChargeNegativeEnd, pNewSrchParam.ChargeNegativeEnd);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_CHARGE_NEGA_E), 0, buf));
                }
            }
            // 最大ヒット数
            if (Tool.Succeeded(retIo))
            {
                // Maximum hit count, logged as plain numbers such as "5 -> 10".
                if (pOldSrchParam.HitMax != pNewSrchParam.HitMax)
                {
                    buf = string.Format("{0} -> {1}", pOldSrchParam.HitMax, pNewSrchParam.HitMax);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MAXHITNO), 0, buf));
                }
            }
            // CAS No.が同じ場合同化合物を1つにまとめる
            if (Tool.Succeeded(retIo))
            {
                // Boolean setting rendered with the on and off texts.
                if (pOldSrchParam.DeleteSameCasNo != pNewSrchParam.DeleteSameCasNo)
                {
                    buf1 = pOldSrchParam.DeleteSameCasNo ? strOnMes : strOffMes;
                    buf2 = pNewSrchParam.DeleteSameCasNo ? strOnMes : strOffMes;
                    buf = string.Format("{0} -> {1}", buf1, buf2);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_DELETESAMECASNO), 0, buf));
                }
            }
            // MS/MS ライブラリ検索:プリカーサ m/z が同じ場合同化合物を1つにまとめる
            if (Tool.Succeeded(retIo))
            {
                // A numeric setting shown as on or off. The test is on the raw value, while the
                // text only tells zero from non-zero, so 1 against 2 logs "on-text -> on-text".
                if (pOldSrchParam.SamePrecursor != pNewSrchParam.SamePrecursor)
                {
                    buf1 = pOldSrchParam.SamePrecursor != 0 ? strOnMes : strOffMes;
                    buf2 = pNewSrchParam.SamePrecursor != 0 ? strOnMes : strOffMes;
                    buf = string.Format("{0} -> {1}", buf1, buf2);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_SAMEPRECURSOR), 0, buf));
                }
            }
            // MS/MS ライブラリ検索:「コリジョンエナジー」合わせをする
            if (Tool.Succeeded(retIo))
            {
                // Boolean rendered with the on and off texts.
                if (pOldSrchParam.IsSameCollisionEnergy != pNewSrchParam.IsSameCollisionEnergy)
                {
                    buf1 = pOldSrchParam.IsSameCollisionEnergy ? strOnMes : strOffMes;
                    buf2 = pNewSrchParam.IsSameCollisionEnergy ? strOnMes : strOffMes;
                    buf = string.Format("{0} -> {1}", buf1, buf2);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_SAMECOLLISIONENERGY), 0, buf));
                }
            }
            // MS/MS ライブラリ検索:「コリジョンエナジー範囲」を使用する
            if (Tool.Succeeded(retIo))
            {
                // Switch for the collision-energy range. Its bounds are compared separately in the
                // next two blocks.
                if (pOldSrchParam.IsCollisionEnergyRangeMlb != pNewSrchParam.IsCollisionEnergyRangeMlb)
                {
                    buf1 = pOldSrchParam.IsCollisionEnergyRangeMlb ? strOnMes : strOffMes;
                    buf2 = pNewSrchParam.IsCollisionEnergyRangeMlb ? strOnMes : strOffMes;
                    buf = string.Format("{0} -> {1}", buf1, buf2);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_ISCOLLISIONENERGY_RANGE), 0, buf));
                }
            }
            // MS/MS ライブラリ検索:「コリジョンエナジー範囲」最低値
            if (Tool.Succeeded(retIo))
            {
                // Printed with one decimal, so 10 prints as "10.0 -> 20.0".
                if (pOldSrchParam.CollisionEnergyRangeStartMlb != pNewSrchParam.CollisionEnergyRangeStartMlb)
                {
                    buf = string.Format("{0:F1} -> {1:F1}", pOldSrchParam.CollisionEnergyRangeStartMlb, pNewSrchParam.CollisionEnergyRangeStartMlb);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_COLLISIONENERGY_RANGE_START), 0, buf));
                }
            }
            // MS/MS ライブラリ検索:「コリジョンエナジー範囲」最高値
            if (Tool.Succeeded(retIo))
            {
                // Upper bound, compared and formatted the same way as the lower bound.
                if (pOldSrchParam.CollisionEnergyRangeEndMlb != pNewSrchParam.CollisionEnergyRangeEndMlb)
                {
                    buf = string.Format("{0:F1} -> {1:F1}", pOldSrchParam.CollisionEnergyRangeEndMlb, pNewSrchParam.CollisionEnergyRangeEndMlb);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_COLLISIONENERGY_RANGE_END), 0, buf));
                }
            }
            // MS/MS ライブラリ検索:スペクトルイオンしきい値チェック
            if (Tool.Succeeded(retIo))
            {
                // Zero shows the off text and any other value shows the on text. As with
                // SamePrecursor, two different non-zero values still log.
                if (pOldSrchParam.SpecIntThreshold != pNewSrchParam.SpecIntThreshold)
                {
                    buf1 = pOldSrchParam.SpecIntThreshold != 0 ? strOnMes : strOffMes;
                    buf2 = pNewSrchParam.SpecIntThreshold != 0 ? strOnMes : strOffMes;
                    buf = string.Format("{0} -> {1}", buf1, buf2);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_SPECINTCHECK), 0, buf));
                }
            }
            // MS/MS ライブラリ検索:先読みスペクトル指定値
            if (Tool.Succeeded(retIo))
            {
                // Intensity picks between two resource texts rather than on and off.
                if (pOldSrchParam.Intensity != pNewSrchParam.Intensity)
                {
                    // Zero selects the ABSOLUTE resource text and any other value selects the
                    // RELATIVE one, so 0 against 1 logs "absolute-text -> relative-text".
                    buf1 = Tool.RCtoSTR((pOldSrchParam.Intensity == 0) ? Resources.IDS_GLB_MASS_PROCMETHOD_MLB_ABSOLUTE : Resources.IDS_GLB_MASS_PROCMETHOD_MLB_RELATIVE);
                    buf2 = Tool.RCtoSTR((pNewSrchParam.Intensity == 0) ? Resources.IDS_GLB_MASS_PROCMETHOD_MLB_ABSOLUTE : Resources.IDS_GLB_MASS_PROCMETHOD_MLB_RELATIVE);
                    buf = string.Format("{0} -> {1}", buf1, buf2);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_SPECINTSELECT), 0, buf));
                }
            }
            // MS/MS ライブラリ検索:先読みスペクトルイオンしきい値
            if (Tool.Succeeded(retIo))
            {
                // Threshold printed as raw numbers with default formatting.
                if (pOldSrchParam.Threshold != pNewSrchParam.Threshold)
                {
                    buf = string.Format("{0} -> {1}", pOldSrchParam.Threshold, pNewSrchParam.Threshold);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_SPECINTTHRES), 0, buf));
                }
            }
            // MS/MS ライブラリ検索:先読みスペクトル除外指定
            if (Tool.Succeeded(retIo))
            {
                // Non-zero shows the on text, otherwise the off text.
                if (pOldSrchParam.ExcludeSpecPrecursor != pNewSrchParam.ExcludeSpecPrecursor)
                {
                    buf1 = (pOldSrchParam.ExcludeSpecPrecursor != 0) ? strOnMes : strOffMes;
                    buf2 = (pNewSrchParam.ExcludeSpecPrecursor != 0) ? strOnMes : strOffMes;
                    buf = string.Format("{0} -> {1}", buf1, buf2);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_EXCLUDEPRECCHECK), 0, buf));
                }
            }
            // MS/MS ライブラリ検索:先読みスペクトル除外値最低値
            if (Tool.Succeeded(retIo))
            {
                // Lower exclusion bound, logged on its own.
                if (pOldSrchParam.ExcludeLower != pNewSrchParam.ExcludeLower)
                {
                    buf = string.Format("{0} -> {1}", pOldSrchParam.ExcludeLower, pNewSrchParam.ExcludeLower);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_EXCLUDEPREC_S), 0, buf));
                }
            }
            // MS/MS ライブラリ検索:先読みスペクトル除外値最高値
            if (Tool.Succeeded(retIo))
            {
                // Upper exclusion bound, logged separately from the lower one.
                if (pOldSrchParam.ExcludeUpper != pNewSrchParam.ExcludeUpper)
                {
                    buf = string.Format("{0} -> {1}", pOldSrchParam.ExcludeUpper, pNewSrchParam.ExcludeUpper);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_EXCLUDEPREC_E), 0, buf));
                }
            }
            // MS/MS ライブラリ検索:postsearch:逆検索
            if (Tool.Succeeded(retIo))
            {
                // The reverse-search flag is rendered by GetSearchModeString instead of the on and
                // off texts.
                if (pOldSrchParam.IsReverseSearch != pNewSrchParam.IsReverseSearch)
                {
                    // Each side's boolean is passed separately to GetSearchModeString to get its
                    // text.
                    buf1 = GetSearchModeString(pOldSrchParam.IsReverseSearch);
                    buf2 = GetSearchModeString(pNewSrchParam.IsReverseSearch);
                    buf = string.Format("{0} -> {1}", buf1, buf2);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_REVERSESEARCH), 0, buf));
                }
            }
            // MS/MS ライブラリ検索:化合物-/+
            if (Tool.Succeeded(retIo))
            {
                // Boolean rendered with the on and off texts.
                if (pOldSrchParam.IsSchSamePolarity != pNewSrchParam.IsSchSamePolarity)
                {
                    buf1 = pOldSrchParam.IsSchSamePolarity ? strOnMes : strOffMes;
                    buf2 = pNewSrchParam.IsSchSamePolarity ? strOnMes : strOffMes;
                    buf = string.Format("{0} -> {1}", buf1, buf2);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_SCHSAMEPOLARITY), 0, buf));
                }
            }
            // MS/MS ライブラリ検索:保持時間範囲を使用する
            if (Tool.Succeeded(retIo))
            {
                // Switch for the retention-time range. The range value itself is compared in the
                // next block.
                if (pOldSrchParam.IsRetentionTimeRangeMlb != pNewSrchParam.IsRetentionTimeRangeMlb)
                {
                    buf1 = pOldSrchParam.IsRetentionTimeRangeMlb ? strOnMes : strOffMes;
                    buf2 = pNewSrchParam.IsRetentionTimeRangeMlb ? strOnMes : strOffMes;
                    buf = string.Format("{0} -> {1}", buf1, buf2);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_ISRETENTIONTIME_RANGE), 0, buf));
                }
            }
            // MS/MS ライブラリ検索:保持時間範囲
            if (Tool.Succeeded(retIo))
            {
                // The comparison is on the raw stored value, and only the printed text is scaled.
                if (pOldSrchParam.RetentionTimeRangeMlb != pNewSrchParam.RetentionTimeRangeMlb)
                {
                    // Each side is divided by 60000 and printed with three decimals, so 90000
                    // prints as "1.500" and 45000 as "0.750".
                    buf = string.Format("{0:F3} -> {1:F3}", pOldSrchParam.RetentionTimeRangeMlb / 60000f, pNewSrchParam.RetentionTimeRangeMlb / 60000f);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_RETENTIONTIME_RANGE), 0, buf));
                }
            }
            // One status test guards the eight comparisons inside this block. None of them
            // reassigns retIo, so testing it once is enough.
            if (Tool.Succeeded(retIo))
            {
                // MS/MS ライブラリ検索:アダクト情報を使用する
                if (pOldSrchParam.IsAdductMZCorr != pNewSrchParam.IsAdductMZCorr)
                {
                    // Boolean rendered with the on and off texts.
                    buf1 = pOldSrchParam.IsAdductMZCorr ? strOnMes : strOffMes;
                    buf2 = pNewSrchParam.IsAdductMZCorr ? strOnMes : strOffMes;
                    buf = string.Format("{0} -> {1}", buf1, buf2);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_ADDUCTMZCORR), 0, buf));
                }
                // MS/MS ライブラリ検索:PkNL追加
                if (pOldSrchParam.IsAddNLPk != pNewSrchParam.IsAddNLPk)
                {
                    // Boolean rendered with the on and off texts.
                    buf1 = pOldSrchParam.IsAddNLPk ? strOnMes : strOffMes;
                    buf2 = pNewSrchParam.IsAddNLPk ? strOnMes : strOffMes;
                    buf = string.Format("{0} -> {1}", buf1, buf2);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_ADDNLPK), 0, buf));
                }
                // MS/MS ライブラリ検索:PkNLセット
                if (pOldSrchParam.IsPkNLset != pNewSrchParam.IsPkNLset)
                {
                    // Boolean rendered with the on and off texts.
                    buf1 = pOldSrchParam.IsPkNLset ? strOnMes : strOffMes;
                    buf2 = pNewSrchParam.IsPkNLset ? strOnMes : strOffMes;
                    buf = string.Format("{0} -> {1}", buf1, buf2);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_PKNLSET), 0, buf));
                }
                // MS/MS ライブラリ検索:MS1情報のないスペクトルについても対象とする
                if (pOldSrchParam.IsIncludeNoPrecInfoSpMS1 != pNewSrchParam.IsIncludeNoPrecInfoSpMS1)
                {
                    // Boolean rendered with the on and off texts.
                    buf1 = pOldSrchParam.IsIncludeNoPrecInfoSpMS1 ? strOnMes : strOffMes;
                    buf2 = pNewSrchParam.IsIncludeNoPrecInfoSpMS1 ? strOnMes : strOffMes;
                    buf = string.Format("{0} -> {1}", buf1, buf2);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_SPMS1), 0, buf));
                }
                // MS/MS ライブラリ検索:MSn情報のないスペクトルにこついても対象とする
                if (pOldSrchParam.IsIncNoPrecInfoSpMSn != pNewSrchParam.IsIncNoPrecInfoSpMSn)
                {
                    // Boolean rendered with the on and off texts.
                    buf1 = pOldSrchParam.IsIncNoPrecInfoSpMSn ? strOnMes : strOffMes;
                    buf2 = pNewSrchParam.IsIncNoPrecInfoSpMSn ? strOnMes : strOffMes;
                    buf = string.Format("{0} -> {1}", buf1, buf2);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_SPMSN), 0, buf));
                }
                //キーイオン加算
                if (pOldSrchParam.AddInteinsity != pNewSrchParam.AddInteinsity)
                {
                    // AddInteinsity values are turned into text by GetMlbParamAddInteinsity rather
                    // than by the on and off texts.
                    buf1 = GetMlbParamAddInteinsity(pOldSrchParam.AddInteinsity);
                    buf2 = GetMlbParamAddInteinsity(pNewSrchParam.AddInteinsity);
                    buf = string.Format("{0} -> {1}", buf1, buf2);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLB_ADDINTENSITY), 0, buf));
                }
                // MS/MS ライブラリ検索:大文字小文字の区別
                if (pOldSrchParam.IsCheckUpperlower != pNewSrchParam.IsCheckUpperlower)
                {
                    // Boolean logged under the MATCHCASE item ID.
                    buf1 = pOldSrchParam.IsCheckUpperlower ? strOnMes : strOffMes;
                    buf2 = pNewSrchParam.IsCheckUpperlower ? strOnMes : strOffMes;
                    buf = string.Format("{0} -> {1}", buf1, buf2);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MATCHCASE), 0, buf));
                }
            }
            #endregion
            #region ポストサーチ

            // ポストサーチ CAS
            if (Tool.Succeeded(retIo) && pOldSrchParam.PostId.HasFlag(MlbPostID.Cas) != pNewSrchParam.PostId.HasFlag(MlbPostID.Cas))
            {
                // Post-search settings come in pairs: a PostId bit that switches a field on, and
                // the field's own value. Each half is compared and logged independently, so one
                // edit can add two entries.
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_CAS);
                // HasFlag tests only the Cas bit. Changes to other PostId bits do not affect this
                // entry.
                buf1 = pOldSrchParam.PostId.HasFlag(MlbPostID.Cas) ? strOnMes : strOffMes;
                buf2 = pNewSrchParam.PostId.HasFlag(MlbPostID.Cas) ? strOnMes : strOffMes;
                // Post-search entries put the field label in front, for example "label: off-text
                // -> on-text". They need it because every one shares the POSTSEARCH item ID.
                buf = string.Format("{0}: {1} -> {2}", name, buf1, buf2);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // An entry is added whenever CASNumber.Compare returns true. Both values are printed
            // through their default string form.
            if (Tool.Succeeded(retIo) && pOldSrchParam.CASNumber.Compare(pNewSrchParam.CASNumber))
            {
                // The label is re-read here, because the flag block above may have been skipped,
                // leaving name with an older value.
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_CAS);
                buf = string.Format("{0}: {1} -> {2}", name, pOldSrchParam.CASNumber, pNewSrchParam.CASNumber);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // ポストサーチ CMPDNAME
            if (Tool.Succeeded(retIo) && pOldSrchParam.PostId.HasFlag(MlbPostID.Cmpdname) != pNewSrchParam.PostId.HasFlag(MlbPostID.Cmpdname))
            {
                // The Cmpdname bit is compared on its own, like the Cas bit.
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_CMPDNAME);
                buf1 = pOldSrchParam.PostId.HasFlag(MlbPostID.Cmpdname) ? strOnMes : strOffMes;
                buf2 = pNewSrchParam.PostId.HasFlag(MlbPostID.Cmpdname) ? strOnMes : strOffMes;
                buf = string.Format("{0}: {1} -> {2}", name, buf1, buf2);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // Compound name value, compared with != and printed as-is on both sides.
            if (Tool.Succeeded(retIo) && pOldSrchParam.CompName != pNewSrchParam.CompName)
            {
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_CMPDNAME);
                buf = string.Format("{0}: {1} -> {2}", name, pOldSrchParam.CompName, pNewSrchParam.CompName);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // ポストサーチ SYNONYM
            if (Tool.Succeeded(retIo) && pOldSrchParam.PostId.HasFlag(MlbPostID.Synonym) != pNewSrchParam.PostId.HasFlag(MlbPostID.Synonym))
            {
                // Toggle entry for the Synonym bit.
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_SYNONYM);
                buf1 = pOldSrchParam.PostId.HasFlag(MlbPostID.Synonym) ? strOnMes : strOffMes;
                buf2 = pNewSrchParam.PostId.HasFlag(MlbPostID.Synonym) ? strOnMes : strOffMes;
                buf = string.Format("{0}: {1} -> {2}", name, buf1, buf2);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // Synonym value, logged independently of its bit.
            if (Tool.Succeeded(retIo) && pOldSrchParam.Synonym != pNewSrchParam.Synonym)
            {
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_SYNONYM);
                buf = string.Format("{0}: {1} -> {2}", name, pOldSrchParam.Synonym, pNewSrchParam.Synonym);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // ポストサーチ THEORYMW
            if (Tool.Succeeded(retIo) && pOldSrchParam.PostId.HasFlag(MlbPostID.Theorymw) != pNewSrchParam.PostId.HasFlag(MlbPostID.Theorymw))
            {
                // Toggle entry for the Theorymw bit.
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_THEORYMW);
                buf1 = pOldSrchParam.PostId.HasFlag(MlbPostID.Theorymw) ? strOnMes : strOffMes;
                buf2 = pNewSrchParam.PostId.HasFlag(MlbPostID.Theorymw) ? strOnMes : strOffMes;
                buf = string.Format("{0}: {1} -> {2}", name, buf1, buf2);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // ポストサーチ THEORYMW(開始終了)
            if (Tool.Succeeded(retIo))
            {
                // Both ends of this range share one entry. A change to either end logs both old
                // ends and both new ends.
                if (pOldSrchParam.TheorymwStart != pNewSrchParam.TheorymwStart ||
                    pOldSrchParam.TheorymwEnd != pNewSrchParam.TheorymwEnd)
                {
                    name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_THEORYMW);
                    // F4 gives four decimals, for example "label: (100.0000 - 200.0000) ->
                    // (100.0000 - 250.0000)".
                    buf = string.Format("{0}: ({1:F4} - {2:F4}) -> ({3:F4} - {4:F4})", name,
                        pOldSrchParam.TheorymwStart, pOldSrchParam.TheorymwEnd,
                        pNewSrchParam.TheorymwStart, pNewSrchParam.TheorymwEnd);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
                }
            }
            // ポストサーチ FORMULA
            if (Tool.Succeeded(retIo) && pOldSrchParam.PostId.HasFlag(MlbPostID.Formula) != pNewSrchParam.PostId.HasFlag(MlbPostID.Formula))
            {
                // Toggle entry for the Formula bit.
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_FORMULA);
                buf1 = pOldSrchParam.PostId.HasFlag(MlbPostID.Formula) ? strOnMes : strOffMes;
                buf2 = pNewSrchParam.PostId.HasFlag(MlbPostID.Formula) ? strOnMes : strOffMes;
                buf = string.Format("{0}: {1} -> {2}", name, buf1, buf2);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // Formula value, printed as-is.
            if (Tool.Succeeded(retIo) && pOldSrchParam.MolForm != pNewSrchParam.MolForm)
            {
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_FORMULA);
                buf = string.Format("{0}: {1} -> {2}", name, pOldSrchParam.MolForm, pNewSrchParam.MolForm);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // ポストサーチ CLASS
            if (Tool.Succeeded(retIo) && pOldSrchParam.PostId.HasFlag(MlbPostID.Class) != pNewSrchParam.PostId.HasFlag(MlbPostID.Class))
            {
                // Toggle entry for the Class bit.
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_CLASS);
                buf1 = pOldSrchParam.PostId.HasFlag(MlbPostID.Class) ? strOnMes : strOffMes;
                buf2 = pNewSrchParam.PostId.HasFlag(MlbPostID.Class) ? strOnMes : strOffMes;
                buf = string.Format("{0}: {1} -> {2}", name, buf1, buf2);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            if (Tool.Succeeded(retIo) && pOldSrchParam.ClassCode != pNewSrchParam.ClassCode)
            {
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_CLASS);
                // ClassCode is rendered by Tool_Mlb_GetClassFlagString rather than printed raw.
                buf1 = Tool_Mlb_GetClassFlagString(pOldSrchParam.ClassCode);
                buf2 = Tool_Mlb_GetClassFlagString(pNewSrchParam.ClassCode);
                buf = string.Format("{0}: {1} -> {2}", name, buf1, buf2);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // ポストサーチ URL
            if (Tool.Succeeded(retIo) && pOldSrchParam.PostId.HasFlag(MlbPostID.Url) != pNewSrchParam.PostId.HasFlag(MlbPostID.Url))
            {
                // Toggle entry for the Url bit.
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_URL);
                buf1 = pOldSrchParam.PostId.HasFlag(MlbPostID.Url) ? strOnMes : strOffMes;
                buf2 = pNewSrchParam.PostId.HasFlag(MlbPostID.Url) ? strOnMes : strOffMes;
                buf = string.Format("{0}: {1} -> {2}", name, buf1, buf2);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // URL value, printed as-is on both sides.
            if (Tool.Succeeded(retIo) && pOldSrchParam.URL != pNewSrchParam.URL)
            {
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_URL);
                buf = string.Format("{0}: {1} -> {2}", name, pOldSrchParam.URL, pNewSrchParam.URL);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // ポストサーチ COMPCOMMENT
            if (Tool.Succeeded(retIo) && pOldSrchParam.PostId.HasFlag(MlbPostID.Comment) != pNewSrchParam.PostId.HasFlag(MlbPostID.Comment))
            {
                // Toggle entry for the Comment bit.
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_COMPCOMMENT);
                buf1 = pOldSrchParam.PostId.HasFlag(MlbPostID.Comment) ? strOnMes : strOffMes;
                buf2 = pNewSrchParam.PostId.HasFlag(MlbPostID.Comment) ? strOnMes : strOffMes;
                buf = string.Format("{0}: {1} -> {2}", name, buf1, buf2);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // Comment value, printed as-is.
            if (Tool.Succeeded(retIo) && pOldSrchParam.Comment != pNewSrchParam.Comment)
            {
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_COMPCOMMENT);
                buf = string.Format("{0}: {1} -> {2}", name, pOldSrchParam.Comment, pNewSrchParam.Comment);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // ポストサーチ RT
            if (Tool.Succeeded(retIo) && pOldSrchParam.PostId.HasFlag(MlbPostID.Rt) != pNewSrchParam.PostId.HasFlag(MlbPostID.Rt))
            {
                // Toggle entry for the Rt bit.
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_RT);
                buf1 = pOldSrchParam.PostId.HasFlag(MlbPostID.Rt) ? strOnMes : strOffMes;
                buf2 = pNewSrchParam.PostId.HasFlag(MlbPostID.Rt) ? strOnMes : strOffMes;
                buf = string.Format("{0}: {1} -> {2}", name, buf1, buf2);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // ポストサーチ RT(開始終了)
            if (Tool.Succeeded(retIo))
            {
                // The RT start and end share one entry, printed with default formatting.
                if (pOldSrchParam.RTStart != pNewSrchParam.RTStart ||
                    pOldSrchParam.RTEnd != pNewSrchParam.RTEnd)
                {
                    name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_RT);
                    buf = string.Format("{0}: ({1} - {2}) -> ({3} - {4})", name,
                        pOldSrchParam.RTStart, pOldSrchParam.RTEnd,
                        pNewSrchParam.RTStart, pNewSrchParam.RTEnd);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
                }
            }
            // ポストサーチ CHROMATOCOMM
            if (Tool.Succeeded(retIo) && pOldSrchParam.PostId.HasFlag(MlbPostID.Chromatocomm) != pNewSrchParam.PostId.HasFlag(MlbPostID.Chromatocomm))
            {
                // Toggle entry for the Chromatocomm bit.
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_CHROMATOCOMM);
                buf1 = pOldSrchParam.PostId.HasFlag(MlbPostID.Chromatocomm) ? strOnMes : strOffMes;
                buf2 = pNewSrchParam.PostId.HasFlag(MlbPostID.Chromatocomm) ? strOnMes : strOffMes;
                buf = string.Format("{0}: {1} -> {2}", name, buf1, buf2);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // Chromatogram comment value, printed as-is.
            if (Tool.Succeeded(retIo) && pOldSrchParam.ChromatoComm != pNewSrchParam.ChromatoComm)
            {
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_CHROMATOCOMM);
                buf = string.Format("{0}: {1} -> {2}", name, pOldSrchParam.ChromatoComm, pNewSrchParam.ChromatoComm);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // ポストサーチ ADUCTION
            if (Tool.Succeeded(retIo) && pOldSrchParam.PostId.HasFlag(MlbPostID.Aduction) != pNewSrchParam.PostId.HasFlag(MlbPostID.Aduction))
            {
                // Toggle entry for the Aduction bit.
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_ADUCTION);
                buf1 = pOldSrchParam.PostId.HasFlag(MlbPostID.Aduction) ? strOnMes : strOffMes;
                buf2 = pNewSrchParam.PostId.HasFlag(MlbPostID.Aduction) ? strOnMes : strOffMes;
                buf = string.Format("{0}: {1} -> {2}", name, buf1, buf2);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            if (Tool.Succeeded(retIo) && pOldSrchParam.AdductIon != pNewSrchParam.AdductIon)
            {
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_ADUCTION);
                // The value is cast to uint and rendered by Tool_Mlb_GetAdductString, with 0 and
                // AdductOpt.Formula as the further arguments.
                buf1 = Tool_Mlb_GetAdductString((uint)pOldSrchParam.AdductIon, 0, AdductOpt.Formula);
                buf2 = Tool_Mlb_GetAdductString((uint)pNewSrchParam.AdductIon, 0, AdductOpt.Formula);
                buf = string.Format("{0}: {1} -> {2}", name, buf1, buf2);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // ポストサーチ PRECURSORMZ
            if (Tool.Succeeded(retIo) && pOldSrchParam.PostId.HasFlag(MlbPostID.Precursor) != pNewSrchParam.PostId.HasFlag(MlbPostID.Precursor))
            {
                // Toggle entry for the Precursor bit.
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_PRECURSORMZ);
                buf1 = pOldSrchParam.PostId.HasFlag(MlbPostID.Precursor) ? strOnMes : strOffMes;
                buf2 = pNewSrchParam.PostId.HasFlag(MlbPostID.Precursor) ? strOnMes : strOffMes;
                buf = string.Format("{0}: {1} -> {2}", name, buf1, buf2);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // ポストサーチ PRECURSORMZ(開始終了)
            if (Tool.Succeeded(retIo))
            {
                // Both ends share one entry. The test is on raw values, so it can fire even when
                // the rounded text looks the same.
                if (pOldSrchParam.PrecursorStart != pNewSrchParam.PrecursorStart ||
                    pOldSrchParam.PrecursorEnd != pNewSrchParam.PrecursorEnd)
                {
                    name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_PRECURSORMZ);
                    // F0 rounds to whole numbers, so 150.6 prints as "151". The values 150.4 and
                    // 150.2 both print "150", yet still add an entry.
                    buf = string.Format("{0}: ({1:F0} - {2:F0}) -> ({3:F0} - {4:F0})", name,
                        pOldSrchParam.PrecursorStart, pOldSrchParam.PrecursorEnd,
                        pNewSrchParam.PrecursorStart, pNewSrchParam.PrecursorEnd);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
                }
            }
            // ポストサーチ SPIDPRECURSOR
            if (Tool.Succeeded(retIo) && pOldSrchParam.PostId.HasFlag(MlbPostID.Spidprecursor) != pNewSrchParam.PostId.HasFlag(MlbPostID.Spidprecursor))
            {
                // Toggle entry for the Spidprecursor bit.
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_SPIDPRECURSOR);
                buf1 = pOldSrchParam.PostId.HasFlag(MlbPostID.Spidprecursor) ? strOnMes : strOffMes;
                buf2 = pNewSrchParam.PostId.HasFlag(MlbPostID.Spidprecursor) ? strOnMes : strOffMes;
                buf = string.Format("{0}: {1} -> {2}", name, buf1, buf2);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // ポストサーチ SPIDPRECURSOR(開始終了)
            if (Tool.Succeeded(retIo))
            {
                // Range logged on one line with default formatting.
                if (pOldSrchParam.SpIdPrecursorStart != pNewSrchParam.SpIdPrecursorStart ||
                    pOldSrchParam.SpIdPrecursorEnd != pNewSrchParam.SpIdPrecursorEnd)
                {
                    name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_SPIDPRECURSOR);
                    buf = string.Format("{0}: ({1} - {2}) -> ({3} - {4})", name,
                        pOldSrchParam.SpIdPrecursorStart, pOldSrchParam.SpIdPrecursorEnd,
                        pNewSrchParam.SpIdPrecursorStart, pNewSrchParam.SpIdPrecursorEnd);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
                }
            }
            // ポストサーチ MSSTAGE
            if (Tool.Succeeded(retIo) && pOldSrchParam.PostId.HasFlag(MlbPostID.Msstage) != pNewSrchParam.PostId.HasFlag(MlbPostID.Msstage))
            {
                // Toggle entry for the Msstage bit.
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_MSSTAGE);
                buf1 = pOldSrchParam.PostId.HasFlag(MlbPostID.Msstage) ? strOnMes : strOffMes;
                buf2 = pNewSrchParam.PostId.HasFlag(MlbPostID.Msstage) ? strOnMes : strOffMes;
                buf = string.Format("{0}: {1} -> {2}", name, buf1, buf2);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // ポストサーチ MSSTAGE(開始終了)
            if (Tool.Succeeded(retIo))
            {
                // Start and end share one entry, for example "label: (1 - 2) -> (1 - 3)".
                if (pOldSrchParam.MsStageStart != pNewSrchParam.MsStageStart ||
                    pOldSrchParam.MsStageEnd != pNewSrchParam.MsStageEnd)
                {
                    name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_MSSTAGE);
                    buf = string.Format("{0}: ({1} - {2}) -> ({3} - {4})", name,
                        pOldSrchParam.MsStageStart, pOldSrchParam.MsStageEnd,
                        pNewSrchParam.MsStageStart, pNewSrchParam.MsStageEnd);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
                }
            }
            // ポストサーチ CHARGE
            if (Tool.Succeeded(retIo) && pOldSrchParam.PostId.HasFlag(MlbPostID.Charge) != pNewSrchParam.PostId.HasFlag(MlbPostID.Charge))
            {
                // Toggle entry for the Charge bit.
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_CHARGE);
                buf1 = pOldSrchParam.PostId.HasFlag(MlbPostID.Charge) ? strOnMes : strOffMes;
                buf2 = pNewSrchParam.PostId.HasFlag(MlbPostID.Charge) ? strOnMes : strOffMes;
                buf = string.Format("{0}: {1} -> {2}", name, buf1, buf2);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // ポストサーチ CHARGE(開始終了)
            if (Tool.Succeeded(retIo))
            {
                // Post-search charge range, logged on one line, unlike the separate charge entries
                // earlier.
                if (pOldSrchParam.ChargeStart != pNewSrchParam.ChargeStart ||
                    pOldSrchParam.ChargeEnd != pNewSrchParam.ChargeEnd)
                {
                    name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_CHARGE);
                    buf = string.Format("{0}: ({1} - {2}) -> ({3} - {4})", name,
                        pOldSrchParam.ChargeStart, pOldSrchParam.ChargeEnd,
                        pNewSrchParam.ChargeStart, pNewSrchParam.ChargeEnd);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0,buf));
                }
            }
            // ポストサーチ IONIZATION
            if (Tool.Succeeded(retIo) && pOldSrchParam.PostId.HasFlag(MlbPostID.Ionization) != pNewSrchParam.PostId.HasFlag(MlbPostID.Ionization))
            {
                // Toggle entry for the Ionization bit.
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_IONIZATION);
                buf1 = pOldSrchParam.PostId.HasFlag(MlbPostID.Ionization) ? strOnMes : strOffMes;
                buf2 = pNewSrchParam.PostId.HasFlag(MlbPostID.Ionization) ? strOnMes : strOffMes;
                buf = string.Format("{0}: {1} -> {2}", name, buf1, buf2);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // Ionization value, printed through its default string form.
            if (Tool.Succeeded(retIo) && pOldSrchParam.Ionization != pNewSrchParam.Ionization)
            {
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_IONIZATION);
                buf = string.Format("{0}: {1} -> {2}", name, pOldSrchParam.Ionization, pNewSrchParam.Ionization);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // ポストサーチ SCANRANGE
            if (Tool.Succeeded(retIo) && pOldSrchParam.PostId.HasFlag(MlbPostID.Scanrange) != pNewSrchParam.PostId.HasFlag(MlbPostID.Scanrange))
            {
                // Toggle entry for the Scanrange bit.
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_SCANRANGE);
                buf1 = pOldSrchParam.PostId.HasFlag(MlbPostID.Scanrange) ? strOnMes : strOffMes;
                buf2 = pNewSrchParam.PostId.HasFlag(MlbPostID.Scanrange) ? strOnMes : strOffMes;
                buf = string.Format("{0}: {1} -> {2}", name, buf1, buf2);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // ポストサーチ SCANRANGE(開始終了)
            if (Tool.Succeeded(retIo))
            {
                if (pOldSrchParam.ScanRangeStart != pNewSrchParam.ScanRangeStart ||
                    pOldSrchParam.ScanRangeEnd != pNewSrchParam.ScanRangeEnd)
                {
                    name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_SCANRANGE);
                    // Whole-number formatting, as in the precursor range.
                    buf = string.Format("{0}: ({1:F0} - {2:F0}) -> ({3:F0} - {4:F0})", name,
                        pOldSrchParam.ScanRangeStart, pOldSrchParam.ScanRangeEnd,
                        pNewSrchParam.ScanRangeStart, pNewSrchParam.ScanRangeEnd);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
                }
            }
            // ポストサーチ INSTRUMENT
            if (Tool.Succeeded(retIo) && pOldSrchParam.PostId.HasFlag(MlbPostID.Instrument) != pNewSrchParam.PostId.HasFlag(MlbPostID.Instrument))
            {
                // Toggle entry for the Instrument bit.
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_INSTRUMENT);
                buf1 = pOldSrchParam.PostId.HasFlag(MlbPostID.Instrument) ? strOnMes : strOffMes;
                buf2 = pNewSrchParam.PostId.HasFlag(MlbPostID.Instrument) ? strOnMes : strOffMes;
                buf = string.Format("{0}: {1} -> {2}", name, buf1, buf2);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // Instrument value, printed as-is.
            if (Tool.Succeeded(retIo) && pOldSrchParam.Instrument != pNewSrchParam.Instrument)
            {
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_INSTRUMENT);
                buf = string.Format("{0}: {1} -> {2}", name, pOldSrchParam.Instrument, pNewSrchParam.Instrument);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // ポストサーチ COLL_ENG
            if (Tool.Succeeded(retIo) && pOldSrchParam.PostId.HasFlag(MlbPostID.Coll_eng) != pNewSrchParam.PostId.HasFlag(MlbPostID.Coll_eng))
            {
                // Toggle entry for the Coll_eng bit.
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_COLL_ENG);
                buf1 = pOldSrchParam.PostId.HasFlag(MlbPostID.Coll_eng) ? strOnMes : strOffMes;
                buf2 = pNewSrchParam.PostId.HasFlag(MlbPostID.Coll_eng) ? strOnMes : strOffMes;
                buf = string.Format("{0}: {1} -> {2}", name, buf1, buf2);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // ポストサーチ COLL_ENG(開始終了)
            if (Tool.Succeeded(retIo))
            {
                // Collision energy range, one decimal on each end.
                if (pOldSrchParam.CollisionEnergyStart != pNewSrchParam.CollisionEnergyStart ||
                    pOldSrchParam.CollisionEnergyEnd != pNewSrchParam.CollisionEnergyEnd)
                {
                    name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_COLL_ENG);
                    buf = string.Format("{0}: ({1:F1} - {2:F1}) -> ({3:F1} - {4:F1})", name,
                        pOldSrchParam.CollisionEnergyStart, pOldSrchParam.CollisionEnergyEnd,
                        pNewSrchParam.CollisionEnergyStart, pNewSrchParam.CollisionEnergyEnd);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
                }
            }
            // ポストサーチ COLL_GAS
            if (Tool.Succeeded(retIo) && pOldSrchParam.PostId.HasFlag(MlbPostID.Coll_gas) != pNewSrchParam.PostId.HasFlag(MlbPostID.Coll_gas))
            {
                // Toggle entry for the Coll_gas bit.
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_COLL_GAS);
                buf1 = pOldSrchParam.PostId.HasFlag(MlbPostID.Coll_gas) ? strOnMes : strOffMes;
                buf2 = pNewSrchParam.PostId.HasFlag(MlbPostID.Coll_gas) ? strOnMes : strOffMes;
                buf = string.Format("{0}: {1} -> {2}", name, buf1, buf2);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // ポストサーチ COLL_GAS(開始終了)
            if (Tool.Succeeded(retIo))
            {
                // Gas pressure range, printed with one decimal, such as "(0.5 - 1.0)".
                if (pOldSrchParam.CollisionGasPressureStart != pNewSrchParam.CollisionGasPressureStart ||
                    pOldSrchParam.CollisionGasPressureEnd != pNewSrchParam.CollisionGasPressureEnd)
                {
                    name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_COLL_GAS);
                    buf = string.Format("{0}: ({1:F1} - {2:F1}) -> ({3:F1} - {4:F1})", name,
                        pOldSrchParam.CollisionGasPressureStart, pOldSrchParam.CollisionGasPressureEnd,
                        pNewSrchParam.CollisionGasPressureStart, pNewSrchParam.CollisionGasPressureEnd);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
                }
            }
            // ポストサーチ DATAFILENAME
            if (Tool.Succeeded(retIo) && pOldSrchParam.PostId.HasFlag(MlbPostID.Datafilename) != pNewSrchParam.PostId.HasFlag(MlbPostID.Datafilename))
            {
                // Toggle entry for the Datafilename bit.
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_DATAFILENAME);
                buf1 = pOldSrchParam.PostId.HasFlag(MlbPostID.Datafilename) ? strOnMes : strOffMes;
                buf2 = pNewSrchParam.PostId.HasFlag(MlbPostID.Datafilename) ? strOnMes : strOffMes;
                buf = string.Format("{0}: {1} -> {2}", name, buf1, buf2);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // Data file name value, printed as-is.
            if (Tool.Succeeded(retIo) && pOldSrchParam.DataFileName != pNewSrchParam.DataFileName)
            {
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_DATAFILENAME);
                buf = string.Format("{0}: {1} -> {2}", name, pOldSrchParam.DataFileName, pNewSrchParam.DataFileName);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // ポストサーチ ACQBY
            if (Tool.Succeeded(retIo) && pOldSrchParam.PostId.HasFlag(MlbPostID.Acqby) != pNewSrchParam.PostId.HasFlag(MlbPostID.Acqby))
            {
                // Toggle entry for the Acqby bit.
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_ACQBY);
                buf1 = pOldSrchParam.PostId.HasFlag(MlbPostID.Acqby) ? strOnMes : strOffMes;
                buf2 = pNewSrchParam.PostId.HasFlag(MlbPostID.Acqby) ? strOnMes : strOffMes;
                buf = string.Format("{0}: {1} -> {2}", name, buf1, buf2);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // Acquired-by value, printed as-is.
            if (Tool.Succeeded(retIo) && pOldSrchParam.AcqBy != pNewSrchParam.AcqBy)
            {
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_ACQBY);
                buf = string.Format("{0}: {1} -> {2}", name, pOldSrchParam.AcqBy, pNewSrchParam.AcqBy);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // ポストサーチ ACQ
            if (Tool.Succeeded(retIo) && pOldSrchParam.PostId.HasFlag(MlbPostID.Acq) != pNewSrchParam.PostId.HasFlag(MlbPostID.Acq))
            {
                // Toggle entry for the Acq bit.
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_ACQ);
                buf1 = pOldSrchParam.PostId.HasFlag(MlbPostID.Acq) ? strOnMes : strOffMes;
                buf2 = pNewSrchParam.PostId.HasFlag(MlbPostID.Acq) ? strOnMes : strOffMes;
                buf = string.Format("{0}: {1} -> {2}", name, buf1, buf2);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            if (Tool.Succeeded(retIo))
            {
                // The raw start and end values are compared, and both sides are converted to text
                // only after a difference is found.
                if (pOldSrchParam.AcqDateTimeStart != pNewSrchParam.AcqDateTimeStart ||
                    pOldSrchParam.AcqDateTimeEnd != pNewSrchParam.AcqDateTimeEnd)
                {
                    name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_ACQ);
                    // ConvertFILETIMEToDateString supplies each end's text. An empty result counts
                    // as an unset end in the check below.
                    string startTimeOld = ConvertFILETIMEToDateString(pOldSrchParam.AcqDateTimeStart);
                    string endTimeOld = ConvertFILETIMEToDateString(pOldSrchParam.AcqDateTimeEnd);
                    string strOld = "";
                    // A side is wrapped in parentheses if at least one end has text. With only the
                    // end set, it reads "( - end)".
                    if ((!String.IsNullOrEmpty(startTimeOld)) || (!String.IsNullOrEmpty(endTimeOld)))
                    {
                        strOld = String.Format("({0} - {1})", startTimeOld, endTimeOld);
                    }

                    string startTimeNew = ConvertFILETIMEToDateString(pNewSrchParam.AcqDateTimeStart);
                    string endTimeNew = ConvertFILETIMEToDateString(pNewSrchParam.AcqDateTimeEnd);
                    // Stays empty when both new ends convert to empty text, in which case that
                    // side of the arrow is left blank.
                    string strNew = "";
                    if ((!String.IsNullOrEmpty(startTimeNew)) || (!String.IsNullOrEmpty(endTimeNew)))
                    {
                        strNew = String.Format("({0} - {1})", startTimeNew, endTimeNew);
                    }

                    // With no old dates, the text reads "label:  -> (start - end)", with nothing
                    // between the colon and the arrow.
                    buf = string.Format("{0}: {1} -> {2}", name, strOld, strNew);
                    auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
                }
            }
            // ポストサーチ SAMPLEINFO
            if (Tool.Succeeded(retIo) && pOldSrchParam.PostId.HasFlag(MlbPostID.Sampleinfo) != pNewSrchParam.PostId.HasFlag(MlbPostID.Sampleinfo))
            {
                // Toggle entry for the Sampleinfo bit.
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_SAMPLEINFO);
                buf1 = pOldSrchParam.PostId.HasFlag(MlbPostID.Sampleinfo) ? strOnMes : strOffMes;
                buf2 = pNewSrchParam.PostId.HasFlag(MlbPostID.Sampleinfo) ? strOnMes : strOffMes;
                buf = string.Format("{0}: {1} -> {2}", name, buf1, buf2);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            // Sample information value, printed as-is. This is the last comparison, so entries
            // always end with it when every step succeeded.
            if (Tool.Succeeded(retIo) && pOldSrchParam.SampleInfo != pNewSrchParam.SampleInfo)
            {
                name = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_SAMPLEINFO);
                buf = string.Format("{0}: {1} -> {2}", name, pOldSrchParam.SampleInfo, pNewSrchParam.SampleInfo);
                auditTrailList.Add(new AuditTrailContents(Categoy.UI, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, buf));
            }
            #endregion

            // Tool.Failed is passed the final status, and its return value is not used. The status
            // is not changed before it is returned.
            Tool.Failed(retIo);
            // The caller gets the last status recorded. On failure, the list may already hold
            // entries for the settings compared before the failing fetch.
            return retIo;
        }
        #endregion
    }
}
