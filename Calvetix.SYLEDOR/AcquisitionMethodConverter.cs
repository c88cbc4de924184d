/*
 * Builds the device AcquisitionParameter from a MethodStream: a header and information block, then
 * one EventParameter per source event in EventNo order. Scan and SIM events go to their own
 * converters. Both converters call the voltage converter for the per-event bias list. That list is
 * built from the ionization mode, the auto DL and Q-array flags, and an optional multipole-bias
 * offset applied to reference values from the positive or negative VoltageTable. Analog output
 * conditions are added only when the method holds an analog event and a nonzero AnalogUseFlag.
 * Each analog output is kept only if its channel bit is set in that flag.
 */
using Google.Protobuf.Collections;
using Calvetix.SYLEDOR.Data;
using Calvetix.SYLEDOR.Device;
using Calvetix.SYLEDOR.Parameter;
using System;
using System.Linq;

namespace Calvetix.SYLEDOR
{
    public static class AcquisitionMethodConverter
    {
        /// <summary>
        /// Counts per Da written into every ScanParameter, read once from
        /// ConstValue.DefaultCountPerDa.
        /// </summary>
        private static readonly uint   _countPerDa = ConstValue.DefaultCountPerDa;
        /// <summary>
        /// Floor for the per-channel SIM dwell time in ms; a smaller computed time is replaced by
        /// this value times 100 (10 µs units).
        /// </summary>
        private static readonly uint   _dwellTimeMinMsec = 1u;
        /// <summary>
        /// AnalogUseFlag value meaning no analog channel is enabled; both converters skip analog
        /// conditions when the flag equals it.
        /// </summary>
        private static readonly uint   _noAnalogChannel = 0u;


        /// <summary>
        /// Extension entry point. tablePosi and tableNega supply the reference bias voltages for
        /// positive and negative events. isAnalogUse can force analog output off. settlingTimeMsec
        /// is passed unchanged to the scan and SIM converters, which scale it to 10 µs units.
        /// </summary>
        public static AcquisitionParameter ConvertToDeviceAcquisitionParameters(
            this MethodStream srcStream,
            VoltageTable tablePosi,
            VoltageTable tableNega,
            bool isAnalogUse,
            int settlingTimeMsec)
        {
            var returnParam = new AcquisitionParameter();
            // HeaderPart
            returnParam.Header.HeaderVersion = Version.Version1;
            // AllEventNumber counts every event, including ones whose case is neither scan nor
            // SIM, since all of them are added to EventParameterList below.
            returnParam.Header.AllEventNumber = (uint) srcStream.Method.EventList.Events.Count;
            // StartEventNo is the smallest EventNo, which is also the first event handled by the
            // sorted loop below.
            returnParam.Header.StartEventNo = (uint) srcStream.Method.EventList.Events.Min(x => x.EventNo);
            // InformationParam
            returnParam.Information.LoopControlMode = LoopControlMode.EventTimeControl;
            // Loop time is fixed at 10 ms whatever the method holds; per-event times come from
            // each event's own time fields.
            returnParam.Information.LoopTimeMsec = 10u;
            // 全て Profile 固定
            returnParam.Information.DataMode = DataMode.Profile;
            // Add is chosen only when the caller allows analog use and the method's AnalogUseFlag
            // is nonzero; every other combination gives UnUse. The result also sets the useAnalog
            // argument passed to both converters.
            returnParam.Information.AnalogMode = isAnalogUse
                                               ? (srcStream.Method.InstParam.AnalogUseFlag == 0u)
                                                 ? AnalogMode.UnUse
                                                 : AnalogMode.Add
                                               : AnalogMode.UnUse;
            // Events are emitted in ascending EventNo, not in the order stored in the method.
            foreach (var aEvent in srcStream.Method.EventList.Events.OrderBy(x => x.EventNo))
            {
                // Any polarity other than Positive selects NegativeTable1.
                var eventParam = new EventParameter()
                { 
                    EventNo                = (uint) aEvent.EventNo,
                    EventType              = EventType.MasterEvent,
                    SurveyType             = SurveyType.Normal,
                    EventTimeMsec          = aEvent.EventTimeMsec,
                    EventStartTimeMsec     = aEvent.StartTimeMsec,
                    EventEndTimeMsec       = aEvent.EndTimeMsec,
                    VoltageTableNumber     = (Polarity.Positive == aEvent.Polarity) ? VoltageTableNumber.PositiveTable1
                                           : VoltageTableNumber.NegativeTable1
                };

                // An event whose case is neither ScanEvent nor SimEvent gets no AcqMode or
                // sub-parameter but is still added to the list.
                switch (aEvent.EventCase)
                {
                    case AcquisitionEvent.EventOneofCase.ScanEvent:
                        eventParam.AcqMode = EventAcqMode.Q1Scan;
                        eventParam.ScanParameter = srcStream.ConvertScanEventToFWParameter(
                            aEvent,
                            tablePosi,
                            tableNega,
                            returnParam.Information.AnalogMode == AnalogMode.Add,
                            settlingTimeMsec);
                        break;
                    case AcquisitionEvent.EventOneofCase.SimEvent:
                        eventParam.AcqMode = EventAcqMode.Q1Sim;
                        eventParam.SimParameter = srcStream.ConvertSIMEventToFWParameter(
                            aEvent,
                            tablePosi,
                            tableNega,
                            returnParam.Information.AnalogMode == AnalogMode.Add,
                            settlingTimeMsec);
                        break;
                }

                returnParam.EventParameterList.Add(eventParam);
            }

            return returnParam;
        }

        /// <summary>
        /// Builds the Q1 scan parameter: the event's margin-widened m/z range plus the voltage list
        /// from ConvertEventVoltageToFWParameter and its count. When analog output applies, it adds
        /// m/z windows for each enabled output: a TIC window over the unwidened range,
        /// mass-chromatogram windows around each McTable mass (shifted by adducts and charges when
        /// adducts exist, capped at 32 per output), or the MIC table ranges as given.
        /// </summary>
        private static ScanParameter ConvertScanEventToFWParameter(
                                                            this MethodStream srcStream,
                                                            AcquisitionEvent srcEvent,
                                                            VoltageTable tablePosi,
                                                            VoltageTable tableNega,
                                                            bool useAnalog,
                                                            int settlingTimeMsec)
        {
            // QVoltageList
            var list = ConvertEventVoltageToFWParameter(srcStream.Interface, srcEvent, tablePosi, tableNega);
            var analogParam = srcEvent.ScanEvent;
            // Start and valid start come from the same margin-added value, as do end and valid
            // end, so both ranges are identical.
            var retScanParam = new ScanParameter
            {
                MzStart10Mu             = MzConverter.From10000uTo10Mu(analogParam.StartMz00001UnitMarginWidthAdded),
                MzEnd10Mu               = MzConverter.From10000uTo10Mu(analogParam.EndMz00001UnitMarginWidthAdded),
                ValidMzStart10Mu        = MzConverter.From10000uTo10Mu(analogParam.StartMz00001UnitMarginWidthAdded),
                ValidMzEnd10Mu          = MzConverter.From10000uTo10Mu(analogParam.EndMz00001UnitMarginWidthAdded),
                AdditionRepeatCount     = analogParam.AdditionRepeatCount,
                CountPerDa              = _countPerDa,
                Settlingtime10Us        = (uint)settlingTimeMsec * 100, // Msec -> 10Us
                ScanVoltageNumber       = (uint) list.Count,
                ScanVoltageList         = { list }
            };
            // Without an analog event, or with AnalogUseFlag 0, the scan parameter carries no
            // AnalogCondition at all.
            if (!srcStream.Method.InstParam.ExistAnalogEvent
                || srcStream.Method.InstParam.AnalogUseFlag == _noAnalogChannel)
            {
                return retScanParam;
            }
            // Adducts come from the list matching the event's polarity; the adduct's own polarity
            // field only sets the sign of its mass below.
            var adductItemList                              = ((srcEvent.Polarity == Polarity.Positive)
                                                            ? srcStream.Method.AdductIonScan.PositiveAdduct 
                                                            : srcStream.Method.AdductIonScan.NegativeAdduct);
            // Deferred query: each adduct name becomes a monoisotopic mass via
            // MzConverter.To10000u, negated when the adduct's polarity is not Positive. It is
            // re-evaluated every time the nested loops below enumerate it.
            var monoIsotopicList                            = adductItemList
                                                              .Select(adductItem =>
                                                              {
                                                                  var tmp = MzConverter.To10000u(
                                                                      MzConverter.StringToMonoisotopicMass(adductItem.AdductName));
                                                                  return new
                                                                      {
                                                                          Mass = (long) tmp * 
                                                                                 (Polarity.Positive == adductItem.Polarity ? +1 : -1)
                                                                      }; 
                                                              });
            // Zero charges are dropped, which keeps the division by charge below away from zero.
            // Duplicates are removed so each charge yields only one window per mass and adduct.
            var chargeList                                  = srcStream.Method.AdductIonScan.ChargeList
                                                                .Where(charge => charge != 0)
                                                                .Select(charge => (uint)charge)
                                                                .Distinct();
            // Four identical maximum intensities are written, one per analog output channel.
            retScanParam.AnalogCondition                    = new AnalogConditionScan();
            retScanParam.AnalogCondition.AnalogMaxIntensityList.Add(ConvertAnalogIntensityListToFWParameter(srcStream.Method));
            for (var index = 0; index < srcEvent.ScanEvent.AnalogoutList.Analogout.Count; index++)
            {
                var analogOutParam                          = srcEvent.ScanEvent.AnalogoutList.Analogout[index];
                // Channels are 1-based: channel n is enabled when bit n-1 of AnalogUseFlag is set,
                // e.g. flag 5 (binary 101) enables channels 1 and 3.
                var isUsedChannel                           = ((int)srcStream.Method.InstParam.AnalogUseFlag
                                                                        & 1 << (int)analogOutParam.AnalogChannel - 1) != 0;
                if (!analogOutParam.IsUsed || !isUsedChannel)
                {
                    continue;
                }
                switch (analogOutParam.OutputMode)
                {
                    // TIC uses the event's m/z range without the added margin and never fakes a
                    // peak.
                    case AnalogoutParam.Types.AnalogOutputMode.Tic:
                        retScanParam.AnalogCondition.AnalogList.Add(
                            new AnalogListTable
                            {
                                OutputChannel               = analogOutParam.AnalogChannel,
                                StartMz10Mu                 = MzConverter.From10000uTo10Mu(analogParam.StartMz00001Unit),
                                EndMz10Mu                   = MzConverter.From10000uTo10Mu(analogParam.EndMz00001Unit),
                                IsFakeWhenPeakNotFound      = false
                            });
                        break;
                    case AnalogoutParam.Types.AnalogOutputMode.McSim:
                        // Declared inside the case, so the 32-window cap applies to each analog
                        // output separately, not to the event as a whole.
                        int analogListCountScan = 0;
                        // Without adducts each McTable mass is used directly; with adducts every
                        // mass × adduct × charge combination yields a window.
                        if (0 == adductItemList.Count())
                        {
                            foreach (long sourceMc in analogOutParam.McTable)
                            {
                                // The window spans MCExtractLower10000u below the mass to
                                // MCExtractUpper10000u above it.
                                long start = sourceMc - MzConverter.MCExtractLower10000u;
                                long end   = sourceMc + MzConverter.MCExtractUpper10000u;
                                // Negative bounds are clamped to 0 before the uint cast, since a
                                // negative long would wrap to a large value there.
                                start = (Math.Sign(start) < 0) ? 0 : start;
                                end   = (Math.Sign(end)   < 0) ? 0 : end;
                                retScanParam.AnalogCondition.AnalogList.Add(
                                    new AnalogListTable
                                    {
                                        OutputChannel               = analogOutParam.AnalogChannel,
                                        StartMz10Mu                 = MzConverter.From10000uTo10Mu((uint)start),
                                        EndMz10Mu                   = MzConverter.From10000uTo10Mu((uint)end),
                                        IsFakeWhenPeakNotFound      = true
                                    });
                                // After the 32nd window for this output the remaining masses are
                                // dropped.
                                analogListCountScan++;
                                if(32 <= analogListCountScan)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            foreach (long analogoutMc in analogOutParam.McTable)
                            {
                                foreach (var monoIsotopic in monoIsotopicList)
                                {
                                    foreach (var charge in chargeList)
                                    {
                                        // The center is the mass divided by the charge, using
                                        // integer division once the uint charge is widened to
                                        // long, then shifted by the signed adduct mass. For
                                        // example, mass 10001 with charge 2 gives 5000 before the
                                        // shift.
                                        long start = (analogoutMc / charge) + monoIsotopic.Mass - MzConverter.MCExtractLower10000u;
                                        long end = (analogoutMc / charge) + monoIsotopic.Mass + MzConverter.MCExtractUpper10000u;
                                        start = (Math.Sign(start) < 0) ? 0 : start;
                                        end   = (Math.Sign(end) < 0)   ? 0 : end;
                                        retScanParam.AnalogCondition.AnalogList.Add(
                                            new AnalogListTable
                                            {
                                                OutputChannel               = analogOutParam.AnalogChannel,
                                                StartMz10Mu                 = MzConverter.From10000uTo10Mu((uint)start),
                                                EndMz10Mu                   = MzConverter.From10000uTo10Mu((uint)end),
                                                IsFakeWhenPeakNotFound      = true
                                            });
                                        analogListCountScan++;
                                        // The counter is checked at each loop level, so reaching
                                        // 32 exits all three loops.
                                        if(32 <= analogListCountScan)
                                        {
                                            break;
                                        }
                                    }
                                    if(32 <= analogListCountScan)
                                    {
                                        break;
                                    }
                                }
                                if(32 <= analogListCountScan)
                                {
                                    break;
                                }
                            }
                        }
                        break;
                    case AnalogoutParam.Types.AnalogOutputMode.Mic:
                            // m/z range of Analogout table ignore adductIon because of it specifies original range of the table. 
                            foreach (AnalogoutMIC analogoutMic in analogOutParam.MicTable)
                            {
                                // MIC windows are not counted toward the 32-window cap and never
                                // fake a peak.
                                retScanParam.AnalogCondition.AnalogList.Add(
                                    new AnalogListTable
                                    {
                                        OutputChannel = analogOutParam.AnalogChannel,
                                        StartMz10Mu = MzConverter.From10000uTo10Mu(analogoutMic.StartMass00001Unit),
                                        EndMz10Mu = MzConverter.From10000uTo10Mu(analogoutMic.EndMass00001Unit),
                                        IsFakeWhenPeakNotFound = false
                                    });
                            }
                            break;
                }
            }

            return retScanParam;
        }

        /// <summary>
        /// Builds the SIM parameter with one channel per m/z entry, all sharing the same dwell
        /// time, settling time and voltage content. When analog output applies, it sets per-channel
        /// output flags. TIC enables the analog channel on every SIM channel. McSim enables it only
        /// on channels whose m/z appears in that output's McTable. MIC outputs add nothing here.
        /// </summary>
        private static SIMParameter ConvertSIMEventToFWParameter(this MethodStream srcStream,
                                                                 AcquisitionEvent srcEvent,
                                                                 VoltageTable tablePosi,
                                                                 VoltageTable tableNega,
                                                                 bool useAnalog,
                                                                 int settlingTimeMsec)
        {
            var retSIMparam         = new SIMParameter() {Q1Resolution = Resolution.Unit};
            // Dwell time 計算
            var powerTime           = (double)srcEvent.EventTimeMsec / srcEvent.SimEvent.MzList.Count
                                    - (uint)settlingTimeMsec;
            // Dwell time is the event time split evenly over the m/z entries, minus the settling
            // time, in 10 µs units. Example: EventTimeMsec 100 with 4 entries and settling 5 gives
            // 25 − 5 = 20 ms, so 2000; anything under 1 ms becomes 100.
            var dwellTime           = (powerTime < _dwellTimeMinMsec) ? _dwellTimeMinMsec * 100
                                                                      : (uint)Math.Truncate(powerTime * 100);
            for (var index = 0; index < srcEvent.SimEvent.MzList.Count; index++)
            {
                // ChannelParameter
                var mzValue       = srcEvent.SimEvent.MzList[index];
                var settlingime   = (uint)settlingTimeMsec * 100; // Msec -> 10Us
                // The voltage list is rebuilt for each channel from the same event and tables, so
                // every channel gets equal content in its own list.
                var qvoltage      = ConvertEventVoltageToFWParameter(srcStream.Interface, srcEvent, tablePosi, tableNega);
                // AnalogOutputChList holds one flag per analog channel 1 to 4, all false until the
                // analog pass below sets them.
                var sumParam      = new SIMChParameter
                {
                    Q1Mz10Mu                        = MzConverter.From10000uTo10Mu(mzValue.Mz00001Unit),
                    Q1MicroScanWidth10Mu            = 0u,
                    Settlingtime10Us                = settlingime,
                    DwellTime10Us                   = dwellTime,
                    LoopTimeWeight                  = 0u,
                    AnalogOutputChList              = { false, false, false, false },
                    ChVoltageList                   = { qvoltage }
                };
                retSIMparam.ChannelParameterList.Add(sumParam);
            }
            // Same gate as the scan converter: with no analog event or AnalogUseFlag 0 there is no
            // AnalogCondition and all output flags stay false.
            if (!srcStream.Method.InstParam.ExistAnalogEvent
                || srcStream.Method.InstParam.AnalogUseFlag == _noAnalogChannel)
            {
                return retSIMparam;
            }
            retSIMparam.AnalogCondition              = new AnalogConditionSIM();
            retSIMparam.AnalogCondition.AnalogMaxIntensityList.Add(ConvertAnalogIntensityListToFWParameter(srcStream.Method));
            // When IsMzInput is false, the McSim case below may replace the McTable with the SIM
            // channel masses.
            var isUsedMonoisotopic                   = srcStream.Method.InstParam.IsMzInput;

            foreach (var analogOutParam in srcEvent.SimEvent.AnalogoutList.Analogout)
            {
                var isUsedChannel                 = ((int)srcStream.Method.InstParam.AnalogUseFlag 
                                                            & 1 << (int)analogOutParam.AnalogChannel - 1) != 0;
                if (!analogOutParam.IsUsed || !isUsedChannel)
                {
                    continue;
                }
                switch (analogOutParam.OutputMode)
                {
                    case AnalogoutParam.Types.AnalogOutputMode.Tic:
                        // TIC marks the analog channel on every SIM channel; channel n sets index
                        // n-1.
                        foreach (var analogList in retSIMparam.ChannelParameterList)
                        {
                                analogList.AnalogOutputChList[(int) analogOutParam.AnalogChannel - 1]= true;
                        }
                        break;
                    case AnalogoutParam.Types.AnalogOutputMode.McSim:
                        // This is the event's own McTable, not a copy, so the Clear and Add below
                        // change the source stream.
                        var analogoutMcSimList = analogOutParam.McTable;
                        if (!isUsedMonoisotopic) // if Retension time window time
                        {
                            // 保持秒数ウィンドウ指定時にモノアイソトピックマスを追加
                            var monoisotopicTable = MzConverter.From1uTo10Mu(srcEvent.SimEvent.MonoisotopicMass);
                            // The event's monoisotopic mass is converted through From1uTo10Mu and
                            // From10muTo100uu to match McTable values. If the table holds it, the
                            // table is replaced by every SIM channel's m/z, so the output is
                            // enabled on all channels.
                            if (analogoutMcSimList.Contains(MzConverter.From10muTo100uu(monoisotopicTable)))
                            {
                                analogoutMcSimList.Clear();
                                foreach (var simList in retSIMparam.ChannelParameterList)
                                {
                                    analogoutMcSimList.Add(MzConverter.From10muTo100uu(simList.Q1Mz10Mu));
                                }
                            }
                        }
                        foreach (var analogList in retSIMparam.ChannelParameterList)
                        {
                            // Exact match only: a channel is enabled when its m/z, converted with
                            // From10muTo100uu, equals a McTable entry.
                            if (analogoutMcSimList.Contains(MzConverter.From10muTo100uu(analogList.Q1Mz10Mu)))
                            {
                                analogList.AnalogOutputChList[(int) analogOutParam.AnalogChannel - 1] = true;
                            }
                        }
                        break;
                    // nothing Mic in SIM Event
                }
            }
            return retSIMparam;
        }

        /// <summary>
        /// Builds the per-event voltage list in a fixed order: main probe HV, then DL bias and
        /// Q-array bias when not automatic. For manual multipole bias it then adds the multipole
        /// bias itself, followed by entrance lens, prerod and mainrod biases. Ionization modes
        /// other than Esi, Apci and SmartFlow throw.
        /// </summary>
        private static RepeatedField<EventVoltage> ConvertEventVoltageToFWParameter(
                                                            AcquisitionInterfaceParam srcInterfacePara,
                                                            AcquisitionEvent srcEvent,
                                                            VoltageTable tablePosi,
                                                            VoltageTable tableNega)
        {
            var retVoltageList = new RepeatedField<EventVoltage>();
            // Main HV(absolute value)
            switch (srcInterfacePara.IonizationMode)
            {
                case InterfaceType.Esi:
                case InterfaceType.Apci:
                case InterfaceType.SmartFlow:
                    // The probe HV is sent as an absolute value, whatever its sign in the event.
                    retVoltageList.Add(new EventVoltage
                    {
                        VoltageID = CoMSVoltageID.MainProbeHv,
                        VoltageValue = Math.Abs((float) srcEvent.InterfaceVoltageKV)
                    });
                    break;
                default:
                    throw new ArgumentOutOfRangeException(
                        $"Ionization Mode is invalid. {srcInterfacePara.IonizationMode}");
            }

            // IsAutoDl is false -> Dl Bias output
            if (!srcEvent.IsAutoDl)
            {
                retVoltageList.Add(new EventVoltage
                {
                    VoltageID = CoMSVoltageID.DlBias,
                    VoltageValue = (float) srcEvent.DlV
                });
            }

            // IsAutoQarray is false -> Qarray Bias output
            if (!srcEvent.IsAutoQarray)
            {
                retVoltageList.Add(new EventVoltage
                {
                    VoltageID = CoMSVoltageID.QarrayBias,
                    VoltageValue = (float) srcEvent.QarrayV
                });
            }

            // if offset mode ison
            if (srcEvent.IsManualMpBias)
            {
                // References are the constant voltages for each bias ID in the table matching the
                // event polarity.
                var mpBiasReference          = (Polarity.Positive == srcEvent.Polarity)
                                             ? tablePosi.MsVoltageTable.VoltageMzScanOrConstList.FirstOrDefault(x => (x.Id == CoMSVoltageID.MultipoleBias)).ConstVoltageV
                                             : tableNega.MsVoltageTable.VoltageMzScanOrConstList.FirstOrDefault(x => (x.Id == CoMSVoltageID.MultipoleBias)).ConstVoltageV;
                // The offset is the event's multipole bias minus the reference, e.g. MpBiasV 12
                // with reference 10 gives 2, which is then added to each of the three other
                // reference biases.
                var mpBiasOffsetValue        = (float) (srcEvent.MpBiasV - mpBiasReference);
                var eclReferenceValue        = (Polarity.Positive == srcEvent.Polarity)
                                             ? tablePosi.MsVoltageTable.VoltageMzScanOrConstList.FirstOrDefault(x => (x.Id == CoMSVoltageID.EntranceLensBias)).ConstVoltageV
                                             : tableNega.MsVoltageTable.VoltageMzScanOrConstList.FirstOrDefault(x => (x.Id == CoMSVoltageID.EntranceLensBias)).ConstVoltageV;
                var prerodReferenceValue     = (Polarity.Positive == srcEvent.Polarity)
                                             ? tablePosi.MsVoltageTable.VoltageMzScanOrConstList.FirstOrDefault(x => (x.Id == CoMSVoltageID.PrerodBias)).ConstVoltageV
                                             : tableNega.MsVoltageTable.VoltageMzScanOrConstList.FirstOrDefault(x => (x.Id == CoMSVoltageID.PrerodBias)).ConstVoltageV;
                var mainrodReferenceValue    = (Polarity.Positive == srcEvent.Polarity)
                                             ? tablePosi.MsVoltageTable.VoltageMzScanOrConstList.FirstOrDefault(x => (x.Id == CoMSVoltageID.MainrodBias)).ConstVoltageV
                                             : tableNega.MsVoltageTable.VoltageMzScanOrConstList.FirstOrDefault(x => (x.Id == CoMSVoltageID.MainrodBias)).ConstVoltageV;

                // The multipole bias itself is sent as set, without clamping.
                retVoltageList.Add(new EventVoltage
                {
                    VoltageID    = CoMSVoltageID.MultipoleBias,
                    VoltageValue = (float) srcEvent.MpBiasV
                });
                // Returns the bias plus the offset, clamped into [min, max]; e.g. min −20, max 20,
                // reference 19, offset 2 gives 20.
                Func<float, float, float, float, float> voltageInRange = (min, max, currrentBias, offsetValue) =>
                {
                    float retValue = 0.0f;
                    if (currrentBias + offsetValue > max)
                    {
                        retValue = max;
                    }
                    else if (currrentBias + offsetValue < min)
                    {
                        retValue = min;
                    }
                    else
                    {
                        retValue = currrentBias + offsetValue;
                    }
                    return retValue;
                };
                // Each lens bias moves by the same offset as the multipole bias, limited by its
                // own ParameterRanges entry.
                retVoltageList.Add(
                    new EventVoltage
                    {
                        VoltageID    = CoMSVoltageID.EntranceLensBias,
                        VoltageValue = voltageInRange(
                            (float) ParameterRanges.EntranceLensBias_V.MinValue,
                            (float) ParameterRanges.EntranceLensBias_V.MaxValue,
                            eclReferenceValue,
                            mpBiasOffsetValue)
                    });
                retVoltageList.Add(
                    new EventVoltage
                    {
                        VoltageID    = CoMSVoltageID.PrerodBias,
                        VoltageValue = voltageInRange(
                            (float) ParameterRanges.PrerodBias_V.MinValue,
                            (float) ParameterRanges.PrerodBias_V.MaxValue,
                            prerodReferenceValue,
                            mpBiasOffsetValue)
                    });
                retVoltageList.Add(
                    new EventVoltage
                    {
                        VoltageID    = CoMSVoltageID.MainrodBias,
                        VoltageValue = voltageInRange(
                            (float) ParameterRanges.MainrodBias_V.MinValue,
                            (float) ParameterRanges.MainrodBias_V.MaxValue,
                            mainrodReferenceValue,
                            mpBiasOffsetValue)
                    });
            }

            return retVoltageList;
        }
        /// <summary>
        /// One copy of AnalogMaxIntensity per analog channel, four in all, matching the four output
        /// flags of a SIM channel.
        /// </summary>
        private static RepeatedField<uint> ConvertAnalogIntensityListToFWParameter(AcquisitionMethod source)
        {
            return new RepeatedField<uint>
                    {
                        source.InstParam.AnalogMaxIntensity,
                        source.InstParam.AnalogMaxIntensity,
                        source.InstParam.AnalogMaxIntensity,
                        source.InstParam.AnalogMaxIntensity
                    };
        }
    }
}
