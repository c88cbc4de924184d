/*
 * Adds editing helpers to the SIM/MRM and full-scan event messages, on top of their serialized
 * fields. For the SIM/MRM event, each bulk change goes through SetMzList: AddMz with a sequence,
 * SetMz and direct calls. SetMzList caps the list at MaxChNum entries, moves each m/z into its
 * validated range through AdjustMz and ParameterValidator, and falls back to the factory default
 * when nothing remains. The single-value AddMz appends straight to MzList instead.
 * StartMz00001Unit and EndMz00001Unit return the smallest and largest entry, or 0 when the list is
 * empty. The GetParamID_ methods resolve a field's full protobuf name from the message Descriptor.
 */
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf.Reflection;
using Calvetix.MIVILIA.Debugger;
using Calvetix.MIVILIA.Device;
using Calvetix.MIVILIA.Parameter;

namespace Calvetix.MIVILIA
{
    public partial class AcquisitionSimEventMIVILIA
    {
        /// <summary>
        /// 最大Event数
        /// </summary>
        public static readonly int MaxChNum = 64;
    }

    /// <summary>
    /// MRM/SIMイベント
    /// </summary>
    public partial class AcquisitionSimEventMIVILIA
    {
        /// <summary>
        /// 定義情報を取得
        /// MzList
        /// </summary>
        /// <returns>リフレクションから取得</returns>
        public static string GetParamID_MzList()
        {
            // The field name string must match the name in the .proto definition exactly, since it
            // is looked up through the Descriptor.
            return ProtobufHelper.GetFullName(Descriptor, "mz_list");
        }

        public static string GetParamID_Q1Resolution()
        {
            return ProtobufHelper.GetFullName(Descriptor, "q1_resolution");
        }

        public static string GetParamID_Q3Resolution()
        {
            return ProtobufHelper.GetFullName(Descriptor, "q3_resolution");
        }

        /// <summary>
        /// MZ最小値 0.0001Unit
        /// </summary>
        public uint StartMz00001Unit => MzList.OrderBy(x => x.Mz00001Unit).FirstOrDefault()?.Mz00001Unit ?? 0;

        /// <summary>
        /// MZ最大値 0.0001Unit
        /// </summary>
        public uint EndMz00001Unit => MzList.OrderByDescending(x => x.Mz00001Unit).FirstOrDefault()?.Mz00001Unit ?? 0;

        /// <summary>
        /// MZを追加
        /// </summary>
        /// <param name="mzList00001Unit">m/z値</param>
        public void AddMz(IEnumerable<uint> mzList00001Unit)
        {
            // Copies the current entries first so new values land after them; SetMzList later
            // clears MzList, so working on MzList directly would lose them. Example: 60 existing
            // plus 10 new gives 70, and SetMzList keeps the first 64, so the last 6 new values are
            // dropped.
            var tmpMzList = MzList.ToList();

            foreach (var mz in mzList00001Unit)
            {
                var addition = new SimEventMzMIVILIA()
                {
                    Mz00001Unit = mz,
                };
                tmpMzList.Add(addition);
            }

            // With no existing and no new entries there is nothing to store, so MzList is left as
            // is rather than being refilled with the factory default by SetMzList.
            if (!tmpMzList.Any())
            {
                return;
            }

            SetMzList(tmpMzList);
        }

        /// <summary>
        /// Mzを追加
        /// </summary>
        /// <param name="mz00001Unit">m/z</param>
        public void AddMz(uint mz00001Unit)
        {
            var addition = new SimEventMzMIVILIA()
            {
                Mz00001Unit = mz00001Unit,
            };

            // Appends directly to MzList, so unlike the sequence overload this skips the MaxChNum
            // cap and the range adjustment in AdjustMz.
            MzList.Add(addition);
        }

        /// <summary>
        /// MZを設定する
        /// </summary>
        /// <param name="value">カンマ区切りのm/zリスト</param>
        public void SetMz(string value)
        {
            var tmpMzList = new List<SimEventMzMIVILIA>();

            // Splits on commas only; each piece is trimmed next, so "100.5, 200" yields "100.5"
            // and "200".
            var targetMzArray = value.Split(new char[] { ',' });

            foreach (var targetMz in targetMzArray)
            {
                var mz = MzConverter.StringToMz(targetMz.Trim());
                // Pieces for which MzConverter.StringToMz returns NaN are skipped rather than
                // aborting, so one unusable piece does not discard the others.
                if (double.IsNaN(mz))
                {
                    continue;
                }

                tmpMzList.Add(new SimEventMzMIVILIA()
                {
                    Mz00001Unit = MzConverter.To10000u(mz),
                });
            }

            // If no piece produced a value, the existing list is kept unchanged.
            if (!tmpMzList.Any())
            {
                return;
            }

            SetMzList(tmpMzList);
        }

        /// <summary>
        /// MZリストをまとめて変更する
        /// </summary>
        /// <param name="list">イベントお単位保持リスト</param>
        public void SetMzList(IEnumerable<SimEventMzMIVILIA> list)
        {
            // Take is lazy and is only enumerated inside AdjustMz, which runs after MzList.Clear;
            // passing MzList itself or a lazy view of it would therefore yield nothing, so callers
            // pass a separate list, as AddMz does with ToList.
            var targetMz = list.Take(MaxChNum);

            MzList.Clear();
            // AdjustMz changes the passed elements in place, so objects the caller still holds see
            // the adjusted values too.
            var tmpList = AdjustMz(targetMz);
            MzList.AddRange(tmpList);

            // Reached when the input was empty; the m/z entries of a freshly created default SIM
            // event are used instead of leaving an empty list.
            if (!MzList.Any())
            {
                // 足りなくて使うことはないはず
                MzList.AddRange(AcquisitionEventFactoryMIVILIA.CreateSIMEvent().SimEvent.MzList);
            }
        }

        #region private

        /// <summary>
        /// Range内のmz値に留まるように調整する
        /// </summary>
        /// <param name="mzList"></param>
        /// <returns></returns>
        private IEnumerable<SimEventMzMIVILIA> AdjustMz(IEnumerable<SimEventMzMIVILIA> mzList)
        {
            var adjustResult = new List<SimEventMzMIVILIA>();

            // Every entry is checked against the one range registered for the Mz parameter of
            // AcquisitionEvent messages.
            var paramKey = new ParameterKey(MessageId.AcquisitionEvent, ParameterID.Mz);

            foreach (var mz in mzList)
            {
                // The validator works on strings in whole m/z units, so the stored 0.0001-unit
                // integer is converted to 1-unit form and formatted before validation.
                var stringMz = MzConverter.From10000uTo1u(mz.Mz00001Unit).ToString();

                ValidateResult result;
                if (ParameterValidator.RangeValidate(paramKey, stringMz, out result) == false)
                {
                    // Only out-of-range values are replaced: the value from AdjustRange is
                    // converted back to 0.0001 units and written into the same element, which is
                    // then added like the unchanged ones.
                    var ok = ParameterValidator.AdjustRange(paramKey, stringMz);
                    double adjustedMz = (double)ok;
                    mz.Mz00001Unit = MzConverter.To10000u(adjustedMz);
                }

                adjustResult.Add(mz);
            }

            return adjustResult;
        }

        #endregion
    }

    /// <summary>
    /// FullScanイベント
    /// </summary>
    public sealed partial class AcquisitionScanEventMIVILIA
    {
        /// <summary>
        /// 定義情報を取得
        /// StartMz
        /// </summary>
        /// <returns>リフレクションから取得</returns>
        public static string GetParamID_StartMz()
        {
            // Names here carry the unit suffix used in the .proto definition, such as
            // "start_mz_0_0001unit", and must match it exactly for the Descriptor lookup.
            return ProtobufHelper.GetFullName(Descriptor, "start_mz_0_0001unit");
        }

        /// <summary>
        /// 定義情報を取得
        /// EndMz
        /// </summary>
        /// <returns>リフレクションから取得</returns>
        public static string GetParamID_EndMz()
        {
            return ProtobufHelper.GetFullName(Descriptor, "end_mz_0_0001unit");
        }

        /// <summary>
        /// 定義情報を取得
        /// TargetMz
        /// </summary>
        /// <returns>リフレクションから取得</returns>
        public static string GetParamID_TargetMz()
        {
            return ProtobufHelper.GetFullName(Descriptor, "target_mz_0_0001unit");
        }

        /// <summary>
        /// 定義情報を取得
        /// CollisionEnergy
        /// </summary>
        /// <returns>リフレクションから取得</returns>
        public static string GetParamID_CollisionEnergy()
        {
            return ProtobufHelper.GetFullName(Descriptor, "collision_energy_0_01V");
        }
    }
}
