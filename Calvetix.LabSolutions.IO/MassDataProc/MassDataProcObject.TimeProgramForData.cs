/*
 * Edits and reads the peak-integration time programs kept in the peak-pick parameter object, and
 * loads standard spectra for compound-table entries. Most writers first call LoadPeakPickParam and
 * then pass a list to _peakPickParamObject.SetTimeProgramForData, addressed either by a mass
 * transition (start and end mass, segment, event, channel) or by compound ID and reference ion
 * number; the object is marked modified only after a successful write. Readers go through
 * GetIntegrationTimeProg, which fills missing lists from compound 0, and then convert raw TimeProg
 * rows into output, Pac or IPeak rows. Every TimeProg code keeps its command in the low 15 bits
 * and sets bit 0x8000 when the row is unchecked, and the converters in both directions keep that
 * layout.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Param = Calvetix.LabSolutions.IO.Generic.Param;

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;


namespace Calvetix.LabSolutions.IO.MassDataProc
{
    public partial class MassDataProcObject : LssStgObject
    {
        /// <summary>
        /// MSパラメタ読込
        /// </summary>
        internal IoModuleResult SetTimeProgramForData(List<TimeProg> timeProgList, short compId, short refIonNo, HakeiParam hakeiParam, bool replace = true, PeakPickAlgorithms algorithms = PeakPickAlgorithms.Auto)
        {
            // Peak-pick parameters have to be loaded before a time program can be written; if
            // loading fails, that error is returned and nothing is written.
            IoModuleResult result = LoadPeakPickParam(true);
            if (Tool.Failed(result))
            {
                return result;
            }

            // The five transition fields are passed as zero, so the entry is addressed only by
            // compound ID and reference ion number. The replace flag comes from the caller: the
            // Set wrappers pass true and the Add wrappers pass false.
            result = _peakPickParamObject.SetTimeProgramForData(timeProgList, 0, 0, 0, 0, 0, compId, refIonNo, hakeiParam, replace, algorithms);
            if (Tool.Succeeded(result))
            {
                // The modified flag is set only after a successful write, so a failed call leaves
                // the flag unchanged.
                _peakPickParamObject.SetModifiedFlag();
            }
            return result;
        }

        /// <summary>
        /// Transition-addressed form of the setter. The compound ID and reference ion number are
        /// passed as zero, and the transition's mass range, segment, event and channel select the
        /// entry instead.
        /// </summary>
        internal IoModuleResult SetTimeProgramForData(List<TimeProg> timeProgList, MzTransition transition, HakeiParam hakeiParam, bool replace = true, PeakPickAlgorithms algorithms = PeakPickAlgorithms.Auto)
        {
            IoModuleResult result = LoadPeakPickParam(true);
            if (Tool.Failed(result))
            {
                return result;
            }

            result = _peakPickParamObject.SetTimeProgramForData(timeProgList, transition.StartMass, transition.EndMass, transition.Segment, transition.Event, transition.Channel, 0, 0, hakeiParam, replace, algorithms);
            if (Tool.Succeeded(result))
            {
                _peakPickParamObject.SetModifiedFlag();
            }
            return result;
        }

        internal IoModuleResult AddTimeProgramForData(MzTransition transition, HakeiParam hakeiParam, List<TimeProg> timeProgList, PeakPickAlgorithms algorithms = PeakPickAlgorithms.Auto)
        {
            // Add is the transition setter called with replace set to false; the rest of the path
            // is the same.
            return SetTimeProgramForData(timeProgList, transition, hakeiParam, false, algorithms);
        }

        /// <summary>
        /// Clears a transition's time program by writing an empty list with replace set to true.
        /// The transition's current peak-pick parameters and their own algorithm are read first and
        /// passed back, so the caller cannot choose them. If ParamProc is null, nothing is written
        /// and the result of the load step is returned.
        /// </summary>
        internal IoModuleResult DeleteTimeProgramForData(MzTransition mzTran)
        {
            IoModuleResult result = LoadPeakPickParam(true);
            if (Tool.Failed(result))
            {
                return result;
            }
            List<TimeProg> timeProgList = new List<TimeProg>();
            if (ParamProc != null)
            {
                HakeiParam param;
                ParamProc.GetPeakPickParam(out param, mzTran);
                var tmpAlgorithms = param.PeakPickAlgorithm;
                // The algorithm comes from the stored parameters, not from a default, so the
                // stored algorithm is used for this write.
                result = _peakPickParamObject.SetTimeProgramForData(timeProgList, mzTran.StartMass, mzTran.EndMass, mzTran.Segment, mzTran.Event, mzTran.Channel, 0, 0, param, true, tmpAlgorithms);
                if (Tool.Succeeded(result))
                {
                    _peakPickParamObject.SetModifiedFlag();
                }
            }
            return result;
        }

        /// <summary>
        /// Clears time programs by compound. A compId of -1 means every compound from 1 to the
        /// compound-table count, and a refIonNo of -1 means every value produced by RangeAtoB(0,
        /// 5); any other values address a single entry. The algorithms argument is replaced by each
        /// compound's stored algorithm whenever ParamProc is available.
        /// </summary>
        internal IoModuleResult DeleteTimeProgramForData(short compId, short refIonNo, PeakPickAlgorithms algorithms = PeakPickAlgorithms.Auto)
        {
            IoModuleResult result = LoadPeakPickParam(true);
            if (Tool.Failed(result))
            {
                return result;
            }
            List<TimeProg> timeProgList = new List<TimeProg>();

            if (compId == -1)
            {
                short count = ParamProc._compoundTableObj.GetCompTblCount();
                // Compounds are numbered from 1, and the loop also stops after the first failed
                // write that was stored in result. For example, with a count of 3 and refIonNo 2,
                // it writes for compounds 1, 2 and 3 unless one of those writes fails.
                for (short i = 1; i <= count && Tool.Succeeded(result); i++)
                {
                    // When ParamProc is null, a default HakeiParam and the caller's algorithms
                    // value are used instead of the stored ones.
                    HakeiParam param = new HakeiParam();
                    if (ParamProc != null)
                    {
                        ParamProc.GetPeakPickParam(out param, i);
                        algorithms = param.PeakPickAlgorithm;
                    }
                    if (-1 == refIonNo)
                    {
                        foreach (short refIonNoLoop in new RangeAtoB(0, 5))
                        {
                            // The return value of each write in the -1 reference-ion loop is not
                            // stored in result. So these writes neither stop the compound loop nor
                            // change the result that is returned.
                            _peakPickParamObject.SetTimeProgramForData(timeProgList, 0, 0, 0, 0, 0, i, refIonNoLoop, param, true, algorithms);
                        }
                    }
                    else
                    {
                        result = _peakPickParamObject.SetTimeProgramForData(timeProgList, 0, 0, 0, 0, 0, i, refIonNo, param, true, algorithms);
                    }
                }
            }
            else
            {
                // Single-compound branch. It follows the same steps as one pass of the loop above,
                // using compId directly.
                HakeiParam param = new HakeiParam();
                if (ParamProc != null)
                {
                    ParamProc.GetPeakPickParam(out param, compId);
                    algorithms = param.PeakPickAlgorithm;
                }
                if (-1 == refIonNo)
                {
                    foreach (short refIonNoLoop in new RangeAtoB(0, 5))
                    {
                        _peakPickParamObject.SetTimeProgramForData(timeProgList, 0, 0, 0, 0, 0, compId, refIonNoLoop, param, true, algorithms);
                    }
                }
                else
                {
                    result = _peakPickParamObject.SetTimeProgramForData(timeProgList, 0, 0, 0, 0, 0, compId, refIonNo, param, true, algorithms);
                }
            }
            // One modified flag covers all the writes above. It is set only if the final result
            // succeeded.
            if (Tool.Succeeded(result))
            {
                _peakPickParamObject.SetModifiedFlag();
            }
            return result;
        }

        /// <summary>
        /// Unlike the other writers, this one does not load parameters first. It works directly on
        /// _peakPickParamObject and sets the modified flag only when the call succeeds.
        /// </summary>
        internal IoModuleResult DeleteAllTimeProgramForData()
        {
            IoModuleResult result = _peakPickParamObject.DeleteAllTimeProgramForData();
            if (Tool.Succeeded(result))
            {
                _peakPickParamObject.SetModifiedFlag();
            }
            return result;
        }

        /// <summary>
        /// Loads parameters with the false flag, then deletes the local parameters of the given
        /// type through ParamProc's peak-pick object. The modified flag is set only when the
        /// deletion reports true. The returned result is the load result whether or not anything
        /// was deleted.
        /// </summary>
        internal IoModuleResult DeleteAllPeakPickParam(PPParamType ppparamType)
        {
            IoModuleResult result = LoadPeakPickParam(false);
            if (Tool.Failed(result))
            {
                return result;
            }

            if (ParamProc._peakPickParamObject.DeletePeakPickParamLocal(ppparamType))
            {
                ParamProc._peakPickParamObject.SetModifiedFlag();
            }
            return result;
        }

        internal IoModuleResult SetTimeProgramForDataForID(short compId, short refIonNo, HakeiParam hakeiParam, List<TimeProg> timeProgList, PeakPickAlgorithms algorithms = PeakPickAlgorithms.Auto)
        {
            // Compound-addressed Set wrapper with replace set to true. It differs from the first
            // overload only in the order of its parameters.
            return SetTimeProgramForData(timeProgList, compId, refIonNo, hakeiParam, true, algorithms);
        }

        internal IoModuleResult AddTimeProgramForDataForID(short compId, short refIonNo, HakeiParam hakeiParam, List<TimeProg> timeProgList, PeakPickAlgorithms algorithms = PeakPickAlgorithms.Auto)
        {
            // Compound-addressed Add wrapper. It passes replace set to false.
            return SetTimeProgramForData(timeProgList, compId, refIonNo, hakeiParam, false, algorithms);
        }

        /// <summary>
        /// Returns four time-program lists for a compound: TimeProgList, TimeProgForDataList,
        /// TimeProgList2 and TimeProgForDataList2. If the load fails, all four stay null. On
        /// success, each list the compound lacks is taken from compound 0, so all four are non-null
        /// when S_OK is returned.
        /// </summary>
        internal IoModuleResult GetIntegrationTimeProg(out List<TimeProg> integrationTimeProgList, out List<TimeProg> integrationTimeProgForDataList,
                                                out List<TimeProg> integrationTimeProgList2, out List<TimeProg> integrationTimeProgForDataList2,
                                                short compId)
        {
            integrationTimeProgList = null;
            integrationTimeProgForDataList = null;
            integrationTimeProgList2 = null;
            integrationTimeProgForDataList2 = null;

            // IsIndividual is checked before loading. It decides whether the compound may inherit
            // compound 0's TimeProgList and TimeProgList2 or gets empty lists instead.
            bool isIndividual = IsIndividual(compId);

            IoModuleResult result = LoadPeakPickParam(false);
            if (Tool.Failed(result))
            {
                return result;
            }
            MassPPParamLocal localParam;
            int paramIndex;

            // The compound's entry is looked up with all transition fields set to zero and
            // reference ion 0. The index returned through paramIndex is not used here.
            localParam = ParamProc._peakPickParamObject.GetPPParamLocal(
                                                0, 0, 0, 0, 0,
                                                compId, 0, //CompoundId, RefIonNo
                                                out paramIndex);

            if ((localParam != null) && (localParam.TimeProgList != null))
            {
                integrationTimeProgList = localParam.TimeProgList;
            }

            if ((localParam != null) && (localParam.TimeProgForDataList != null))
            {
                integrationTimeProgForDataList = localParam.TimeProgForDataList;
            }

            if ((localParam != null) && (localParam.TimeProgList2 != null))
            {
                integrationTimeProgList2 = localParam.TimeProgList2;
            }

            if ((localParam != null) && (localParam.TimeProgForDataList2 != null))
            {
                integrationTimeProgForDataList2 = localParam.TimeProgForDataList2;
            }

            //TimeProgramがNullの場合、化合物ID 0 の時間プログラムを取得する
            if ((integrationTimeProgList == null) ||
                (integrationTimeProgForDataList == null) ||
                (integrationTimeProgList2 == null) ||
                (integrationTimeProgForDataList2 == null))
            {
                // The fallback entry is compound 0, again with a zeroed transition and reference
                // ion 0. It is fetched only when at least one of the four lists is still null.
                localParam = ParamProc._peakPickParamObject.GetPPParamLocal(
                                                0, 0, 0, 0, 0,
                                                (short)0, (short)0, //CompoundId, RefIonNo
                                                out paramIndex);

                // integrationTimeProgList
                if (integrationTimeProgList == null)
                {
                    if ((localParam != null) && (localParam.TimeProgList != null))
                    {
                        // For an individual compound, the first list is never inherited: it
                        // becomes empty even when compound 0 has one.
                        if (!isIndividual)
                        {
                            integrationTimeProgList = localParam.TimeProgList;
                        }
                        else
                        {
                            integrationTimeProgList = new List<TimeProg>();
                        }
                    }
                    else
                    {
                        integrationTimeProgList = new List<TimeProg>();
                    }
                }

                // integrationTimeProgForDataList
                if (integrationTimeProgForDataList == null)
                {
                    if ((localParam != null) && (localParam.TimeProgForDataList != null))
                    {
                        // The ForData lists are inherited from compound 0 whatever IsIndividual
                        // returns.
                        integrationTimeProgForDataList = localParam.TimeProgForDataList;
                    }
                    else
                    {
                        integrationTimeProgForDataList = new List<TimeProg>();
                    }
                }

                // integrationTimeProgList2
                if (integrationTimeProgList2 == null)
                {
                    if ((localParam != null) && (localParam.TimeProgList2 != null))
                    {
                        // Same rule as the first list: an individual compound gets an empty second
                        // list instead of compound 0's list.
                        if (!isIndividual)
                        {
                            integrationTimeProgList2 = localParam.TimeProgList2;
                        }
                        else
                        {
                            integrationTimeProgList2 = new List<TimeProg>();
                        }
                    }
                    else
                    {
                        integrationTimeProgList2 = new List<TimeProg>();
                    }
                }

                // integrationTimeProgForDataList2
                if (integrationTimeProgForDataList2 == null)
                {
                    if ((localParam != null) && (localParam.TimeProgForDataList2 != null))
                    {
                        integrationTimeProgForDataList2 = localParam.TimeProgForDataList2;
                    }
                    else
                    {
                        integrationTimeProgForDataList2 = new List<TimeProg>();
                    }
                }
            }
            // After a successful load this always returns S_OK, even when no entry exists for
            // either compound and every list is empty.
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Returns the four lists as output rows. The first pair is decoded with the Pac code table
        /// and the second pair with the Auto code table.
        /// </summary>
        internal IoModuleResult GetIntegrationTimeProgram(out List<Param.TimeProgramForOutput> integrationTimeProgramList, out List<Param.TimeProgramForOutput> integrationTimeProgramForDataList,
                                                out List<Param.TimeProgramForOutput> integrationTimeProgramList2, out List<Param.TimeProgramForOutput> integrationTimeProgramForDataList2,
                                                short compId)
        {
            IoModuleLogger.Verbose("Info:MassDataProcObject.GetIntegrationParameters.GetIntegrationParameters(" + compId + ")");

            IoModuleResult result;
            List<TimeProg> integrationTimeProgList, integrationTimeProgForDataList, integrationTimeProgList2, integrationTimeProgForDataList2;
            // The conversions below run even if this call fails. In that case the lists are null
            // and each output becomes an empty list, while the failure is still returned.
            result = GetIntegrationTimeProg(out integrationTimeProgList, out integrationTimeProgForDataList,
                out integrationTimeProgList2, out integrationTimeProgForDataList2, compId);


            var iPeakProgCode = new ItgProgCode();

            // The second Init argument is 0 for the Pac table and 1 for the Auto table.
            iPeakProgCode.Init(PeakPickAlgorithms.Pac, 0);

            var autoProgCode = new ItgProgCode();
            autoProgCode.Init(PeakPickAlgorithms.Auto, 1);

            TimeProgConvert(integrationTimeProgList, out integrationTimeProgramList, iPeakProgCode);
            TimeProgConvert(integrationTimeProgForDataList, out integrationTimeProgramForDataList, iPeakProgCode);
            TimeProgConvert(integrationTimeProgList2, out integrationTimeProgramList2, autoProgCode);
            TimeProgConvert(integrationTimeProgForDataList2, out integrationTimeProgramForDataList2, autoProgCode);

            IoModuleLogger.Verbose("Info:MassDataProcObject.GetIntegrationParameters.GetIntegrationParameters()=>" + result);
            return result;
        }

        /// <summary>
        /// Turns TimeProg rows into output rows, in the same order. A null input gives an empty
        /// list. The command text comes from the code with bit 0x8000 masked off.
        /// </summary>
        internal void TimeProgConvert(List<TimeProg> integrationTimeProgList, out List<Param.TimeProgramForOutput> integrationTimeProgramForOutputList, ItgProgCode iTprogCode)
        {
            integrationTimeProgramForOutputList = new List<Param.TimeProgramForOutput>();

            if (integrationTimeProgList != null)
            {
                for (int srcCnt = 0; srcCnt < integrationTimeProgList.Count; srcCnt++)
                {
                    string commandString = "";
                    // Example: a code of 0x8003 is looked up as command 3 and gives Check 0, while
                    // a code of 0x0003 gives command 3 and Check 1.
                    commandString = iTprogCode.CodeToCommand((ushort)(integrationTimeProgList[srcCnt].Code & 0x7FFF));
                    Param.TimeProgramForOutput param = new Param.TimeProgramForOutput((ushort)(integrationTimeProgList[srcCnt].Code & 0x7FFF), commandString);

                    param.Time = integrationTimeProgList[srcCnt].Time;
                    param.Data = integrationTimeProgList[srcCnt].Data;
                    // The output uses integers rather than a bool: Check is 1 when the unchecked
                    // bit 0x8000 is clear, and 0 when it is set.
                    if ((integrationTimeProgList[srcCnt].Code & 0x8000) != 0)
                    {
                        param.Check = 0;
                    }
                    else
                    {
                        param.Check = 1;
                    }

                    integrationTimeProgramForOutputList.Add(param);
                }
            }
        }
        /// <summary>
        /// Delegates to ParamProc's peak-pick object. If that object is null, it logs an error,
        /// returns E_FAIL and leaves modelIndex at 0.
        /// </summary>
        internal IoModuleResult GetOrCreateAIPeakIntegrationModelIndex(Guid modelID, string modelName, out int modelIndex, PeakPickAlgorithms algorithm)
        {
            modelIndex = 0;
            var ppObject = ParamProc._peakPickParamObject;
            if (ppObject == null)
            {
                IoModuleLogger.Error("_peakPickParamObject does not exist.");
                return IoModuleResult.E_FAIL;
            }
            return ppObject.GetOrCreateAIPeakIntegrationModelIndex(modelID, modelName, out modelIndex, algorithm);
        }

        /// <summary>
        /// A missing peak-pick object is not an error here: the method returns S_OK with an empty
        /// list.
        /// </summary>
        internal IoModuleResult GetSelectedAIPeakIntegrationModels(out List<AIPeakIntegrationModel> models)
        {
            var ppObject = ParamProc._peakPickParamObject;
            if (ppObject == null)
            {
                models = new List<AIPeakIntegrationModel>();
                return IoModuleResult.S_OK;
            }
            return ppObject.GetSelectedAIPeakIntegrationModels(out models);
        }

        /// <summary>
        /// A missing peak-pick object gives E_FAIL together with a default-constructed model rather
        /// than null.
        /// </summary>
        internal IoModuleResult GetAIPeakIntegrationModel(int modelIndex, out AIPeakIntegrationModel model)
        {
            var ppObject = ParamProc._peakPickParamObject;
            if (ppObject == null)
            {
                model = new AIPeakIntegrationModel();
                IoModuleLogger.Error("_peakPickParamObject is null.");
                return IoModuleResult.E_FAIL;
            }
            return ppObject.GetAIPeakIntegrationModel(modelIndex, out model);
        }

        /// <summary>
        /// Pac rows come from the first list, TimeProgList, after the compound 0 fallback. The
        /// other three lists are fetched and then ignored.
        /// </summary>
        internal IoModuleResult GetTimeProgramPacForID(out List<Param.TimeProgram_Pac> timeProgramTable, short compoundId)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            List<TimeProg> timeProgramList = new List<TimeProg>();
            timeProgramTable = new List<Param.TimeProgram_Pac>();

            List<TimeProg> integrationTimeProgForDataList;
            List<TimeProg> integrationTimeProgList2;
            List<TimeProg> integrationTimeProgForDataList2;

            result = GetIntegrationTimeProg(out timeProgramList, out integrationTimeProgForDataList,
                out integrationTimeProgList2, out integrationTimeProgForDataList2, compoundId);

            if (!Tool.Succeeded(result))
            {
                return result;
            }

            result = ConvertTimeProgramForPacCommands(timeProgramList, out timeProgramTable);

            return result;
        }

        /// <summary>
        /// Null input gives E_FAIL and an empty table. The reverse conversion returns E_INVALIDARG
        /// in that case instead.
        /// </summary>
        internal static IoModuleResult ConvertTimeProgramForPacCommands(List<TimeProg> srcTimeProgramList, out List<Param.TimeProgram_Pac> dstTimeProgramTable)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            dstTimeProgramTable = new List<Param.TimeProgram_Pac>();
            if (srcTimeProgramList != null)
            {
                foreach (var srcTimeProgram in srcTimeProgramList)
                {
                    var dstTimeProgram = new Param.TimeProgram_Pac();
                    dstTimeProgram.Time = srcTimeProgram.Time;
                    // Data passes through decimal before it becomes a double, instead of being
                    // widened directly.
                    dstTimeProgram.Data = decimal.ToDouble((decimal)srcTimeProgram.Data);
                    dstTimeProgram.Command = ConvertCodeToPacCommand(srcTimeProgram.Code);
                    dstTimeProgram.Checked = ConvertCodeToChecked(srcTimeProgram.Code);

                    dstTimeProgramTable.Add(dstTimeProgram);
                }
            }
            else
            {
                result = IoModuleResult.E_FAIL;
            }
            return result;
        }

        internal static TimeProgramCommands_Pac ConvertCodeToPacCommand(ushort code)
        {
            // The unchecked bit is dropped, and the remaining 15 bits are read as the Pac command
            // value.
            return (TimeProgramCommands_Pac)(ushort)(code & 0x7FFF);
        }

        /// <summary>
        /// Stores a Pac table for a compound with reference ion 0 and the Pac algorithm.
        /// </summary>
        internal IoModuleResult SetTimeProgramPacForID(List<Param.TimeProgram_Pac> timeProgramTable, short compoundId)
        {
            int result = 0;
            List<TimeProg> timeProgramList;
            IoModuleResult convResult = MassDataProcObject.ConvertPacCommandsToTimeProgramList(timeProgramTable, out timeProgramList);
            if (Tool.Failed(convResult))
            {
                return convResult;
            }

            // A failed conversion is returned without storing. Otherwise the SetTimeProgram
            // result is returned.
            result = (int)SetTimeProgram(timeProgramList, compoundId, 0, PeakPickAlgorithms.Pac);


            return (IoModuleResult)result;
        }

        /// <summary>
        /// Each Pac row becomes a TimeProg with its Data narrowed to float. The Command and Checked
        /// values are packed into a single code.
        /// </summary>
        internal static IoModuleResult ConvertPacCommandsToTimeProgramList(List<Param.TimeProgram_Pac> srcTimeProgramTable, out List<TimeProg> dstTimeProgramList)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            dstTimeProgramList = new List<TimeProg>();
            if (srcTimeProgramTable != null)
            {
                foreach (var srcTimeProgram in srcTimeProgramTable)
                {
                    var dstTimeProgram = new TimeProg();
                    dstTimeProgram.Time = srcTimeProgram.Time;
                    dstTimeProgram.Data = (float)srcTimeProgram.Data;
                    dstTimeProgram.Code = ConvertPacCommandToCode(srcTimeProgram.Command, srcTimeProgram.Checked);

                    dstTimeProgramList.Add(dstTimeProgram);
                }
            }
            else
            {
                result = IoModuleResult.E_INVALIDARG;
            }
            return result;
        }

        internal static ushort ConvertPacCommandToCode(TimeProgramCommands_Pac command, bool check)
        {
            // An unchecked row gets 32768, which is bit 0x8000. Example: command 5 with check
            // false gives 32773 (0x8005). ConvertCodeToChecked then returns false for it, and
            // ConvertCodeToPacCommand returns 5.
            ushort code = (ushort)command;
            if (!check)
            {
                code += 32768;
            }
            return code;
        }

        /// <summary>
        /// IPeak rows come from TimeProgList2, which is passed as the third out argument, not from
        /// the first list as the Pac reader does.
        /// </summary>
        internal IoModuleResult GetTimeProgramIPeakForID(out List<Param.TimeProgram_IPeak> timeProgramTable, short compoundId)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            List<TimeProg> timeProgramList = new List<TimeProg>();
            timeProgramTable = new List<Param.TimeProgram_IPeak>();

            List<TimeProg> integrationTimeProgList;
            List<TimeProg> integrationTimeProgForDataList;
            List<TimeProg> integrationTimeProgForDataList2;

            result = GetIntegrationTimeProg(out integrationTimeProgList, out integrationTimeProgForDataList,
                out timeProgramList, out integrationTimeProgForDataList2, compoundId);

            if (!Tool.Succeeded(result))
            {
                return result;
            }

            result = ConvertTimeProgramForIPeakCommands(timeProgramList, out timeProgramTable);

            return result;
        }

        /// <summary>
        /// Same mapping as the Pac converter, except that Data is copied directly without the
        /// decimal step. Null input gives E_FAIL.
        /// </summary>
        internal static IoModuleResult ConvertTimeProgramForIPeakCommands(IReadOnlyList<TimeProg> srcTimeProgramList, out List<Param.TimeProgram_IPeak> dstTimeProgramTable)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            dstTimeProgramTable = new List<Param.TimeProgram_IPeak>();
            if (srcTimeProgramList != null)
            {
                foreach (var srcTimeProgram in srcTimeProgramList)
                {
                    var dstTimeProgram = new Param.TimeProgram_IPeak();
                    dstTimeProgram.Time = srcTimeProgram.Time;
                    dstTimeProgram.Data = srcTimeProgram.Data;
                    dstTimeProgram.Command = ConvertCodeToIPeakCommand(srcTimeProgram.Code);
                    dstTimeProgram.Checked = ConvertCodeToChecked(srcTimeProgram.Code);

                    dstTimeProgramTable.Add(dstTimeProgram);
                }
            }
            else
            {
                result = IoModuleResult.E_FAIL;
            }
            return result;
        }

        internal static TimeProgramCommands_IPeak ConvertCodeToIPeakCommand(ushort code)
        {
            // Bit 0x8000 is masked off in the same way as for Pac, so the same 15-bit command
            // layout is used.
            return (TimeProgramCommands_IPeak)(ushort)(code & 0x7FFF);
        }

        /// <summary>
        /// The IPeak table is stored with reference ion 0 under the iPreCFinder algorithm.
        /// </summary>
        internal IoModuleResult SetTimeProgramIPeakForID(List<Param.TimeProgram_IPeak> timeProgramTable, short compoundId)
        {
            int result = 0;
            List<TimeProg> timeProgramList;
            IoModuleResult convResult = MassDataProcObject.ConvertIPeakCommandsToTimeProgramList(timeProgramTable, out timeProgramList);
            if (Tool.Failed(convResult))
            {
                return convResult;
            }

            // As with the Pac variant, a failed conversion is returned without storing, and
            // otherwise the store result is returned.
            result = (int)SetTimeProgram(timeProgramList, compoundId, 0, PeakPickAlgorithms.iPreCFinder);

            return (IoModuleResult)result;
        }

        /// <summary>
        /// Null input gives E_INVALIDARG and an empty list. Otherwise the mapping matches the Pac
        /// converter.
        /// </summary>
        internal static IoModuleResult ConvertIPeakCommandsToTimeProgramList(IReadOnlyList<Param.TimeProgram_IPeak> srcTimeProgramTable, out List<TimeProg> dstTimeProgramList)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            dstTimeProgramList = new List<TimeProg>();
            if (srcTimeProgramTable != null)
            {
                foreach (var srcTimeProgram in srcTimeProgramTable)
                {
                    var dstTimeProgram = new TimeProg();
                    dstTimeProgram.Time = srcTimeProgram.Time;
                    dstTimeProgram.Data = (float)srcTimeProgram.Data;
                    dstTimeProgram.Code = ConvertIPeakCommandToCode(srcTimeProgram.Command, srcTimeProgram.Checked);

                    dstTimeProgramList.Add(dstTimeProgram);
                }
            }
            else
            {
                result = IoModuleResult.E_INVALIDARG;
            }
            return result;
        }

        internal static ushort ConvertIPeakCommandToCode(TimeProgramCommands_IPeak command, bool check)
        {
            // Example: command 2 with check true gives code 2, and with check false gives 32770
            // (0x8002).
            ushort code = (ushort)command;
            if (!check)
            {
                code += 32768;
            }
            return code;
        }
        /// <summary>
        /// Shared by both readers: a row is checked exactly when bit 0x8000 is clear.
        /// </summary>
        internal static bool ConvertCodeToChecked(ushort code)
        {
            if ((code & 0x8000) == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Works on the massDataProcObj argument, not on this instance. The order of the checks
        /// matters: if IsLoadingStandardSpectrum is set, S_OK is returned before IsLoading is
        /// checked. If IsLoading is false, the result is E_FAIL. With no spectrum reader, S_OK is
        /// returned without loading anything.
        /// </summary>
        internal IoModuleResult LoadStandardSpectrum(MassDataProcObject massDataProcObj, ref CompoundTableObject targetCompTblObj)
        {
            if (massDataProcObj._compoundTableObj.IsLoadingStandardSpectrum)
            {
                return IoModuleResult.S_OK;
            }
            if( !massDataProcObj._compoundTableObj.IsLoading )
            {
                return IoModuleResult.E_FAIL;
            }
            if (massDataProcObj._massStdSpectrumIO == null)
            {
                return IoModuleResult.S_OK;
            }
            else
            {
                return massDataProcObj._massStdSpectrumIO.Load(massDataProcObj, ref targetCompTblObj);
            }
        }

        /// <summary>
        /// Finds a compound's standard spectrum in ParamProc's compound table. It loads
        /// calibration, then the compound table and the spectra when needed, and then looks up the
        /// entry.
        /// </summary>
        internal IoModuleResult GetStandardSpectrumData(out MassStandardSpectrum standardSpec, short compId)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            standardSpec = null;
            MassDataProcObject paramObj = ParamProc;
            CompoundTableObject compTable = paramObj._compoundTableObj;

            // This result is kept only if the compound table is already loaded or the mass type
            // matches neither branch. Otherwise it is overwritten by the table load.
            result = LoadCalibInfo(false);


            if (!paramObj._compoundTableObj.IsLoading)
            {
                // Plain GCMS loads the table from the calibration object. LabSolutions GCMS types
                // read it from the compound-table stream instead.
                if (_fileObj.GetMassType() == MassType.GCMS)
                {
                    result = compTable.LoadCompoundTbl_forGCMS(paramObj, paramObj._calibrationObj);
                }
                else if (Tool.IsLabSolutionsGCMS(_fileObj.GetMassType()))
                {
                    IStream compoundTblStream;
                    result = paramObj.GetStream(STMN_COMPOUNDTABLE, out compoundTblStream);
                    if (Tool.Succeeded(result))
                    {
                        result = compTable.LoadCompoundTbl_forLCMS(compoundTblStream);
                    }
                    paramObj.CloseStream(compoundTblStream);
                }
            }

            // The range check uses the count after any load and comes before the load result is
            // tested. Example: with 10 compounds, compId 0 or 11 returns E_INVALIDARG.
            if ((compTable.GetCompTblCount() < compId) || (compId < 1))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (Tool.Succeeded(result))
            {
                // Spectra are loaded only when they are not already flagged as loading and a
                // reader exists.
                if (!paramObj._compoundTableObj.IsLoadingStandardSpectrum && paramObj._massStdSpectrumIO != null)
                {
                    result = paramObj._massStdSpectrumIO.Load(paramObj, ref compTable);
                }

                MassCompoundTable compoundLocal;
                // A missing compound entry gives E_FAIL, and an entry without a spectrum gives
                // E_NOSTANDARDSPECTRUM. Otherwise the result of the spectrum load is kept.
                if (paramObj._compoundTableObj.GetCompTblLocal(compId, out compoundLocal))
                {
                    standardSpec = compoundLocal.GetStandardSpectrumDataRef();
                    if (standardSpec == null)
                    {
                        result = IoModuleResult.E_NOSTANDARDSPECTRUM;
                    }
                }
                else
                {
                    result = IoModuleResult.E_FAIL;
                }

            }

            return result;
        }
    }
}
