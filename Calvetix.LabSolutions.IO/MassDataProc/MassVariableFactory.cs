/*
 * Builds the named variables that a mass-data macro calculation reads, each able to report one
 * number for one compound ID. A factory instance collects shared state through Initialize,
 * SetTarget and SetConstants. GetList then creates thirteen peak-based variables that share the
 * same data object, row, path and target ID, followed by thirteen named constants filled in order
 * from the constants list. Each peak-based variable works out its value only when GetValue is
 * called, reading either the identified peak result or the compound table of the data object. All
 * of them except StdConc report 1 when the data object they test is null. SetConstants must run
 * before GetList, because GetList indexes the constants list by position.
 */
using Calvetix.LabSolutions.IO;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;
using Calvetix.LabSolutions.IO.FileProperty;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// Holds the inputs that every created variable shares. GetList copies them into each variable,
    /// so a later Initialize or SetTarget affects only lists built afterwards.
    /// </summary>
    class MassVariableFactory
    {
        // MassVariableFactory に定数を追加する場合は、
        // new する Constant クラスを add することを忘れないこと。
        // このクラスの GetList メソッドで。

        public const string VARIABLE_MACRO_RETTIME = "RetTime";
        public const string VARIABLE_MACRO_AREA = "Area";
        public const string VARIABLE_MACRO_HEIGHT = "Height";
        public const string VARIABLE_MACRO_CONC = "Conc";
        public const string VARIABLE_MACRO_STDCONC = "StdConc";
        public const string VARIABLE_MACRO_RETTIMEISTD = "RetTimeISTD";
        public const string VARIABLE_MACRO_RETTIMECOMPTABLE = "RetTimeCompTable";
        public const string VARIABLE_MACRO_RETTIMECOMPTABLEISTD = "RetTimeCompTableISTD";
        public const string VARIABLE_MACRO_PEAKWIDTH_10PER = "PeakWidth10Per";
        public const string VARIABLE_MACRO_FIRSTHALFWIDTH_10PER = "FirstHalfWidth10Per";
        public const string VARIABLE_MACRO_FAS = "Fas";
        public const string VARIABLE_MACRO_NOISE = "Noise";
        public const string VARIABLE_MACRO_PEAKWIDTH_50PER = "PeakWidth50Per";

        /// <summary>
        /// Names of the constant variables. GetList fills A, B and C from constants list positions
        /// 0 to 2, and Opt1 to Opt10 from positions 3 to 12.
        /// </summary>
        public const string VARIABLE_MACRO_CONST_A = "A";
        public const string VARIABLE_MACRO_CONST_B = "B";
        public const string VARIABLE_MACRO_CONST_C = "C";
        public const string VARIABLE_MACRO_CONST_OPT1 = "Opt1";
        public const string VARIABLE_MACRO_CONST_OPT2 = "Opt2";
        public const string VARIABLE_MACRO_CONST_OPT3 = "Opt3";
        public const string VARIABLE_MACRO_CONST_OPT4 = "Opt4";
        public const string VARIABLE_MACRO_CONST_OPT5 = "Opt5";
        public const string VARIABLE_MACRO_CONST_OPT6 = "Opt6";
        public const string VARIABLE_MACRO_CONST_OPT7 = "Opt7";
        public const string VARIABLE_MACRO_CONST_OPT8 = "Opt8";
        public const string VARIABLE_MACRO_CONST_OPT9 = "Opt9";
        public const string VARIABLE_MACRO_CONST_OPT10 = "Opt10";

        /// <summary>
        /// Handed unchanged, together with _currentRow, to every peak-based variable's Initialize
        /// in GetList. It stays empty unless Initialize supplies a path.
        /// </summary>
        string _currentPath = "";
        /// <summary>
        /// Equals the number of constant variables GetList creates, which is also the smallest
        /// constants list GetList can index without throwing.
        /// </summary>
        const short CONSTANT_MAX = 13;

        int _currentRow;
        /// <summary>
        /// Default compound ID given to each peak-based variable. Those variables fall back to it
        /// when GetValue receives an id of 0 or less.
        /// </summary>
        short _id;
        /// <summary>
        /// Null until SetConstants runs. GetList reads its first 13 entries by position.
        /// </summary>
        List<double> _constantsList;
        MassDataProcObject _massDataProcObject;
        SampleInfoObject _sampleInfo;

        /// <summary>
        /// Starts with row 1 and target ID 1 but leaves both data objects and the constants list
        /// null. Initialize is needed for real values, and SetConstants is needed for GetList to
        /// complete at all.
        /// </summary>
        internal MassVariableFactory()
        {
            _currentRow = 1;
            _id = 1;
            _constantsList = null;
        }

        /// <summary>
        /// The default currentRow here is 0, not the constructor's 1, so calling Initialize without
        /// a row replaces 1 with 0. A null sampleInfo is stored as is and only fails later, when
        /// StdConc's GetValue reads it.
        /// </summary>
        internal void Initialize(MassDataProcObject massDataProcObject, SampleInfoObject sampleInfo, int currentRow = 0, string currentPath = "")
        {
            _massDataProcObject = massDataProcObject;
            _sampleInfo = sampleInfo;
            _currentRow = currentRow;
            _currentPath = currentPath;
        }

        /// <summary>
        /// Affects only lists built after this call, because GetList copies the short value into
        /// each variable rather than linking to this field.
        /// </summary>
        internal void SetTarget(short id)
        {
            _id = id;
        }

        /// <summary>
        /// Takes a copy, so later edits to the caller's list do not change what GetList hands to
        /// the constants. A null argument makes the List constructor throw ArgumentNullException.
        /// </summary>
        internal void SetConstants(List<double> constantsList)
        {
            _constantsList = new List<double>(constantsList);
        }

        /// <summary>
        /// Returns a fresh list on each call: the thirteen peak-based variables in the same order
        /// as the name constants, then the thirteen constants. No values are computed here; each
        /// variable reads its data only when GetValue is called.
        /// </summary>
        internal void GetList(out List<Variable> variableList)
        {
            variableList = new List<Variable>();
            MassVariable massVariable = null;
            Constant constant = null;

            // Each peak-based variable receives the same data object twice, through its
            // constructor and through Initialize. Most subclasses read the constructor copy, and
            // SetTarget gives them the factory's current ID.
            massVariable = new MassVarRetTime(_massDataProcObject);
            massVariable.Initialize(_massDataProcObject, _currentRow, _currentPath);
            massVariable.SetTarget(_id);
            variableList.Add(massVariable);

            massVariable = new MassVarArea(_massDataProcObject);
            massVariable.Initialize(_massDataProcObject, _currentRow, _currentPath);
            massVariable.SetTarget(_id);
            variableList.Add(massVariable);

            massVariable = new MassVarHeight(_massDataProcObject);
            massVariable.Initialize(_massDataProcObject, _currentRow, _currentPath);
            massVariable.SetTarget(_id);
            variableList.Add(massVariable);

            massVariable = new MassVarConc(_massDataProcObject);
            massVariable.Initialize(_massDataProcObject, _currentRow, _currentPath);
            massVariable.SetTarget(_id);
            variableList.Add(massVariable);

            // StdConc is the only variable that also receives the sample information, because the
            // sample type and level decide how its value is computed.
            massVariable = new MassVarStdConc(_massDataProcObject, _sampleInfo);
            massVariable.Initialize(_massDataProcObject, _currentRow, _currentPath);
            massVariable.SetTarget(_id);
            variableList.Add(massVariable);

            massVariable = new MassVarRetTimeISTD(_massDataProcObject);
            massVariable.Initialize(_massDataProcObject, _currentRow, _currentPath);
            massVariable.SetTarget(_id);
            variableList.Add(massVariable);

            massVariable = new MassVarRetTimeCompTable(_massDataProcObject);
            massVariable.Initialize(_massDataProcObject, _currentRow, _currentPath);
            massVariable.SetTarget(_id);
            variableList.Add(massVariable);

            massVariable = new MassVarRetTimeCompTableISTD(_massDataProcObject);
            massVariable.Initialize(_massDataProcObject, _currentRow, _currentPath);
            massVariable.SetTarget(_id);
            variableList.Add(massVariable);

            massVariable = new MassVarPeakWidth10per(_massDataProcObject);
            massVariable.Initialize(_massDataProcObject, _currentRow, _currentPath);
            massVariable.SetTarget(_id);
            variableList.Add(massVariable);

            massVariable = new MassVarFirstHalfWidth10per(_massDataProcObject);
            massVariable.Initialize(_massDataProcObject, _currentRow, _currentPath);
            massVariable.SetTarget(_id);
            variableList.Add(massVariable);

            massVariable = new MassVarFas(_massDataProcObject);
            massVariable.Initialize(_massDataProcObject, _currentRow, _currentPath);
            massVariable.SetTarget(_id);
            variableList.Add(massVariable);

            massVariable = new MassVarNoise(_massDataProcObject);
            massVariable.Initialize(_massDataProcObject, _currentRow, _currentPath);
            massVariable.SetTarget(_id);
            variableList.Add(massVariable);

            massVariable = new MassVarPeakWidth50per(_massDataProcObject);
            massVariable.Initialize(_massDataProcObject, _currentRow, _currentPath);
            massVariable.SetTarget(_id);
            variableList.Add(massVariable);

            // Constants map to list positions in order: A is 0, B is 1, C is 2 and OptN is N + 2,
            // so Opt10 reads position 12. A list shorter than 13 throws
            // ArgumentOutOfRangeException partway through, after some entries have been added, and
            // a list never set throws NullReferenceException here.
            constant = new ConstA();
            constant.SetConstant(_constantsList[0]);
            variableList.Add(constant);

            constant = new ConstB();
            constant.SetConstant(_constantsList[1]);
            variableList.Add(constant);

            constant = new ConstC();
            constant.SetConstant(_constantsList[2]);
            variableList.Add(constant);

            constant = new ConstOpt1();
            constant.SetConstant(_constantsList[3]);
            variableList.Add(constant);

            constant = new ConstOpt2();
            constant.SetConstant(_constantsList[4]);
            variableList.Add(constant);

            constant = new ConstOpt3();
            constant.SetConstant(_constantsList[5]);
            variableList.Add(constant);

            constant = new ConstOpt4();
            constant.SetConstant(_constantsList[6]);
            variableList.Add(constant);

            constant = new ConstOpt5();
            constant.SetConstant(_constantsList[7]);
            variableList.Add(constant);

            constant = new ConstOpt6();
            constant.SetConstant(_constantsList[8]);
            variableList.Add(constant);

            constant = new ConstOpt7();
            constant.SetConstant(_constantsList[9]);
            variableList.Add(constant);

            constant = new ConstOpt8();
            constant.SetConstant(_constantsList[10]);
            variableList.Add(constant);

            constant = new ConstOpt9();
            constant.SetConstant(_constantsList[11]);
            variableList.Add(constant);

            constant = new ConstOpt10();
            constant.SetConstant(_constantsList[12]);
            variableList.Add(constant);
        }

        /// <summary>
        /// Base for every entry GetList returns: a fixed name plus a value that subclasses compute.
        /// The base itself always reports 0.
        /// </summary>
        internal class Variable
        {
            protected string _name;
            public Variable(string name)
            {
                _name = name;
            }
            public string GetName()
            {
                return _name;
            }
            /// <summary>
            /// index and id default to 0. Peak-based subclasses treat an id of 0 or less as a
            /// request for their stored target ID, and Constant ignores both.
            /// </summary>
            public virtual double GetValue(int index = 0, short id = 0)
            {
                return 0;
            }
        }

        /// <summary>
        /// Adds what a peak-based variable needs: the data object given to Initialize, and the
        /// target ID from SetTarget, which subclasses read back through GetID.
        /// </summary>
        internal class MassVariable : Variable
        {
            private int _currentRow;
            private string _currentPath;
            private short _id;
            protected MassDataProcObject _massDataProcObjectLocal;
            /// <summary>
            /// Defaults mirror the factory constructor: row 1, ID 1 and no data object until
            /// Initialize runs.
            /// </summary>
            public MassVariable(string name)
                : base(name)
            {
                _name = name;
                _currentRow = 1;
                _id = 1;
                _massDataProcObjectLocal = null;
            }

            public void Initialize(MassDataProcObject massDataProcObject, int currentRow, string currentPath)
            {
                _massDataProcObjectLocal = massDataProcObject;
                _currentRow = currentRow;
                _currentPath = currentPath;
            }

            public void SetTarget(short id)
            {
                _id = id;
            }

            /// <summary>
            /// Subclasses call this only when GetValue received an id of 0 or less, so an explicit
            /// positive id always takes precedence.
            /// </summary>
            protected short GetID()
            {
                return _id;
            }
        }

        /// <summary>
        /// A variable whose value is fixed by SetConstant and independent of index and id. It
        /// reports 0 until set.
        /// </summary>
        internal class Constant : Variable
        {
            protected double _constant;
            public Constant(string name) : base(name)
            {
                _constant = 0;
            }
            public override double GetValue(int index = 0, short id = 0)
            {
                return _constant;
            }
            public void SetConstant(double constant)
            {
                _constant = constant;
            }
        }

        /// <summary>
        /// Retention time of the identified peak for the target ID, taken from the peak result
        /// rather than from the compound table.
        /// </summary>
        internal class MassVarRetTime : MassVariable
        {
            MassDataProcObject _massDataProcObject;
            public MassVarRetTime(MassDataProcObject massDataProcObject) : base(VARIABLE_MACRO_RETTIME)
            {
                _massDataProcObject = massDataProcObject;
            }

            /// <summary>
            /// With a null data object it reports 1 without reading any table. Otherwise a positive
            /// id argument is used, else the stored target ID.
            /// </summary>
            public override double GetValue(int index = 0, short id = 0)
            {
                double ret = 0;
                if (_massDataProcObject == null)
                {
                    ret = 1;
                }
                else
                {
                    IoModuleResult result = IoModuleResult.IOM_OK;
                    short targetID = id;

                    // マクロの計算の際は、各バリアブルに指定されたIDがあるため、基本通らない
                    if (Tool.Succeeded(result) && ((short)0) >= targetID)
                    {
                        targetID = GetID();
                    }

                    if (Tool.Succeeded(result))
                    {
                        MassPeakTable massPeakTable;
                        // The return value of this call is not checked. Only whether the out table
                        // is null decides the result, and a null table leaves ret at 0.
                        _massDataProcObject.GetTargetIdentifiedResult(out massPeakTable, targetID);
                        if (massPeakTable != null)
                        {
                            // Rt is divided by 1000 and then by 60, so a stored Rt of 90000 gives
                            // 1.5.
                            ret = (double)(massPeakTable.Rt / 1000.0 / 60.0);
                        }
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Peak area of the identified peak for the target ID, returned unscaled.
        /// </summary>
        internal class MassVarArea : MassVariable
        {
            MassDataProcObject _massDataProcObject;
            public MassVarArea(MassDataProcObject massDataProcObject) : base(VARIABLE_MACRO_AREA)
            {
                _massDataProcObject = massDataProcObject;
            }

            public override double GetValue(int index = 0, short id = 0)
            {
                double ret = 0;
                // This class tests the object given to Initialize, while the lookup below uses the
                // constructor copy. GetList passes the same object to both.
                if (_massDataProcObjectLocal == null)
                {
                    ret = 1;
                }
                else
                {
                    IoModuleResult result = IoModuleResult.IOM_OK;
                    short targetID = id;

                    // マクロの計算の際は、各バリアブルに指定されたIDがあるため、基本通らない
                    if (Tool.Succeeded(result) && ((short)0) >= targetID)
                    {
                        targetID = GetID();
                    }

                    if (Tool.Succeeded(result))
                    {
                        MassPeakTable massPeakTable;
                        _massDataProcObject.GetTargetIdentifiedResult(out massPeakTable, targetID);
                        if (massPeakTable != null)
                        {
                            ret = (double)(massPeakTable.Area);
                        }
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Peak height of the identified peak for the target ID, returned unscaled and with the
        /// same null and ID rules as RetTime.
        /// </summary>
        internal class MassVarHeight : MassVariable
        {
            MassDataProcObject _massDataProcObject;
            public MassVarHeight(MassDataProcObject massDataProcObject) : base(VARIABLE_MACRO_HEIGHT)
            {
                _massDataProcObject = massDataProcObject;
            }

            public override double GetValue(int index = 0, short id = 0)
            {
                double ret = 0;
                if (_massDataProcObject == null)
                {
                    ret = 1;
                }
                else
                {
                    IoModuleResult result = IoModuleResult.IOM_OK;
                    short targetID = id;

                    // マクロの計算の際は、各バリアブルに指定されたIDがあるため、基本通らない
                    if (Tool.Succeeded(result) && ((short)0) >= targetID)
                    {
                        targetID = GetID();
                    }

                    if (Tool.Succeeded(result))
                    {
                        MassPeakTable massPeakTable;
                        _massDataProcObject.GetTargetIdentifiedResult(out massPeakTable, targetID);
                        if (massPeakTable != null)
                        {
                            ret = (double)(massPeakTable.Height);
                        }
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Concentration stored on the identified peak for the target ID. It is read directly, with
        /// no conversion.
        /// </summary>
        internal class MassVarConc : MassVariable
        {
            MassDataProcObject _massDataProcObject;
            public MassVarConc(MassDataProcObject massDataProcObject) : base(VARIABLE_MACRO_CONC)
            {
                _massDataProcObject = massDataProcObject;
            }

            public override double GetValue(int index = 0, short id = 0)
            {
                double ret = 0;
                if (_massDataProcObject == null)
                {
                    ret = 1;
                }
                else
                {
                    IoModuleResult result = IoModuleResult.IOM_OK;
                    short targetID = id;

                    // マクロの計算の際は、各バリアブルに指定されたIDがあるため、基本通らない
                    if (Tool.Succeeded(result) && ((short)0) >= targetID)
                    {
                        targetID = GetID();
                    }

                    if (Tool.Succeeded(result))
                    {
                        MassPeakTable massPeakTable;
                        _massDataProcObject.GetTargetIdentifiedResult(out massPeakTable, targetID);
                        if (massPeakTable != null)
                        {
                            ret = (double)(massPeakTable.Conc);
                        }
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Reports a concentration chosen by sample type: the level standard concentration for the
        /// standard-like types listed, the compound table's additive amount for Spiked samples, and
        /// 0 for any other type.
        /// </summary>
        internal class MassVarStdConc : MassVariable
        {
            MassDataProcObject _massDataProcObject;
            SampleInfoObject _sampleInfo;
            public MassVarStdConc(MassDataProcObject massDataProcObject, SampleInfoObject sampleInfo) : base(VARIABLE_MACRO_STDCONC)
            {
                _massDataProcObject = massDataProcObject;
                _sampleInfo = sampleInfo;
            }

            /// <summary>
            /// Reads _sampleInfo without a null test, so the factory must have been initialized
            /// with sample information before this runs. Unlike the other variables, a null data
            /// object leads to 0 here rather than 1.
            /// </summary>
            public override double GetValue(int index = 0, short id = 0)
            {
                double ret = 0;
                switch (_sampleInfo.SampleTypeID)
                { 
                    case SampleTypeKind.Standard:
                    case SampleTypeKind.Control:
                    case SampleTypeKind.UnknownSystem:
                    case SampleTypeKind.CC:
                    case SampleTypeKind.MatrixSpike:
                    case SampleTypeKind.MatrixSpikeDup:
                        ret = GetLevelConcentration(index, id);
                        break;
                    case SampleTypeKind.Spiked:
                        ret = GetAdditive(index, id);
                        break;
                    default:
                        ret = 0;
                        break;
                }
                return ret;
            }

            // サンプルタイプが標準物質のときは レベル別標準濃度を、
            // サンプルタイプが標準物質追加試料ならば 化合物テーブルの追加量
            internal double GetLevelConcentration(int index = 0, short id = 0)
            {
                // Asks for one compound-table row starting at the target ID and multiplies that
                // row's concentration for the sample's level by FactorK. Level is 1-based, so with
                // Level 2, Conc[1] = 5 and FactorK = 2 the result is 10. Level must not exceed the
                // length of Conc. A Level of 0, or a reply with anything but exactly one row,
                // gives 0, and a failed table call also leaves 0.
                double ret = 0;
                if (_massDataProcObject == null)
                {
                    ret = 0;
                }
                else
                {
                    short targetID = id;
                    // マクロの計算の際は、各バリアブルに指定されたIDがあるため、基本通らない
                    if (((short)0) >= targetID)
                    {
                        targetID = GetID();
                    }

                    List<MassCompoundTable> compoundTable;
                    if (Tool.Succeeded(_massDataProcObject.GetCompoundTable(out compoundTable, targetID, 1, false)))
                    {
                        if (compoundTable != null && compoundTable.Count == 1 && _sampleInfo.Level > 0)
                        {
                            ret = compoundTable[0].Conc[_sampleInfo.Level - 1] * compoundTable[0].FactorK;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                }
                return ret;
            }


            /// <summary>
            /// Reads the Additive field of the single compound-table row for the target ID. A null
            /// data object, a failed call, no row or more than one row all give 0.
            /// </summary>
            internal double GetAdditive(int index = 0, short id = 0)
            {
                double ret = 0;
                if (_massDataProcObject == null)
                {
                    ret = 0;
                }
                else
                {
                    short targetID = id;
                    // マクロの計算の際は、各バリアブルに指定されたIDがあるため、基本通らない
                    if (((short)0) >= targetID)
                    {
                        targetID = GetID();
                    }

                    List<MassCompoundTable> compoundTable;
                    if (Tool.Succeeded(_massDataProcObject.GetCompoundTable(out compoundTable, targetID, 1, false)))
                    {
                        if (compoundTable != null && compoundTable.Count == 1)
                        {
                            ret = compoundTable[0].Additive;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Retention time of the identified peak for the compound that the target compound's table
        /// row names in IdNoIs, rather than for the target itself.
        /// </summary>
        internal class MassVarRetTimeISTD : MassVariable
        {
            MassDataProcObject _massDataProcObject;
            public MassVarRetTimeISTD(MassDataProcObject massDataProcObject) : base(VARIABLE_MACRO_RETTIMEISTD)
            {
                _massDataProcObject = massDataProcObject;
            }

            public override double GetValue(int index = 0, short id = 0)
            {
                double ret = 0;
                if (_massDataProcObject == null)
                {
                    ret = 1;
                }
                else
                {
                    short targetID = id;
                    // マクロの計算の際は、各バリアブルに指定されたIDがあるため、基本通らない
                    if (((short)0) >= targetID)
                    {
                        targetID = GetID();
                    }

                    List<MassCompoundTable> compoundTable;
                    // Fetches the whole compound table, from ID 1 through GetCompoundCount, so a
                    // compound's row sits at position ID - 1.
                    if (Tool.Succeeded(_massDataProcObject.GetCompoundTable(out compoundTable, 1, _massDataProcObject.GetCompoundCount(), false)))
                    {
                        if (compoundTable != null && 0 < compoundTable.Count)
                        {
                            MassPeakTable massPeakTable = null;
                            // If both the id argument and the stored ID are 0 or less, nothing is
                            // read and 0 is returned. targetID must not exceed the number of rows,
                            // since the index is not range-checked. Example: targetID 3 reads row
                            // 2, and if its IdNoIs is 1, the peak identified for compound 1
                            // supplies the time.
                            if (targetID > 0)
                            {
                                _massDataProcObject.GetTargetIdentifiedResult(out massPeakTable, compoundTable[targetID - 1].IdNoIs);
                                if (massPeakTable != null)
                                {
                                    ret = (double)(massPeakTable.Rt / 1000.0 / 60.0);
                                }
                            }
                        }
                    }

                }
                return ret;
            }
        }

        /// <summary>
        /// Retention time stored in the compound table row for the target ID, as opposed to the
        /// identified peak's measured time.
        /// </summary>
        internal class MassVarRetTimeCompTable : MassVariable
        {
            MassDataProcObject _massDataProcObject;
            public MassVarRetTimeCompTable(MassDataProcObject massDataProcObject) : base(VARIABLE_MACRO_RETTIMECOMPTABLE)
            {
                _massDataProcObject = massDataProcObject;
            }

            public override double GetValue(int index = 0, short id = 0)
            {
                double ret = 0;
                if (_massDataProcObject == null)
                {
                    ret = 1;
                }
                else
                {
                    short targetID = id;
                    // マクロの計算の際は、各バリアブルに指定されたIDがあるため、基本通らない
                    if (((short)0) >= targetID)
                    {
                        targetID = GetID();
                    }

                    List<MassCompoundTable> compoundTable;
                    // Requests one row starting at the target ID. A failed call or anything other
                    // than exactly one row leaves 0; otherwise Rt is scaled as elsewhere, so
                    // 120000 gives 2.
                    if (Tool.Succeeded(_massDataProcObject.GetCompoundTable(out compoundTable, targetID, 1, false)))
                    {
                        if (compoundTable != null && 1 == compoundTable.Count)
                        {
                            ret = compoundTable[0].Rt / 1000.0 / 60.0;
                        }
                    }

                }
                return ret;
            }
        }

        /// <summary>
        /// Retention time from the compound table row of the compound named by the target row's
        /// IdNoIs, with no identified peak involved.
        /// </summary>
        internal class MassVarRetTimeCompTableISTD : MassVariable
        {
            MassDataProcObject _massDataProcObject;
            public MassVarRetTimeCompTableISTD(MassDataProcObject massDataProcObject) : base(VARIABLE_MACRO_RETTIMECOMPTABLEISTD)
            {
                _massDataProcObject = massDataProcObject;
            }

            public override double GetValue(int index = 0, short id = 0)
            {
                double ret = 0;
                if (_massDataProcObject == null)
                {
                    ret = 1;
                }
                else
                {
                    short targetID = id;
                    // マクロの計算の際は、各バリアブルに指定されたIDがあるため、基本通らない
                    if (((short)0) >= targetID)
                    {
                        targetID = GetID();
                    }

                    List<MassCompoundTable> compoundTable;
                    if (Tool.Succeeded(_massDataProcObject.GetCompoundTable(out compoundTable, 1, _massDataProcObject.GetCompoundCount(), false)))
                    {
                        // The conditions are evaluated left to right, so the target row is read
                        // only when targetID is positive, and an IdNoIs of 0 or less gives 0.
                        // Example: targetID 4 reads row 3, and if its IdNoIs is 2, row 1's Rt is
                        // converted. Both targetID and IdNoIs must be within the row count, as
                        // neither index is range-checked.
                        if (compoundTable != null && 0 < compoundTable.Count && targetID > 0 && compoundTable[targetID - 1].IdNoIs > 0)
                        {
                            ret = compoundTable[compoundTable[targetID - 1].IdNoIs - 1].Rt / 1000.0 / 60.0;
                        }
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Width of the identified peak between its T10_s and T10_e points for the target ID.
        /// </summary>
        internal class MassVarPeakWidth10per : MassVariable
        {
            MassDataProcObject _massDataProcObject;
            public MassVarPeakWidth10per(MassDataProcObject massDataProcObject) : base(VARIABLE_MACRO_PEAKWIDTH_10PER)
            {
                _massDataProcObject = massDataProcObject;
            }

            public override double GetValue(int index = 0, short id = 0)
            {
                double ret = 0;
                if (_massDataProcObject == null)
                {
                    ret = 1;
                }
                else
                {
                    IoModuleResult result = IoModuleResult.IOM_OK;
                    short targetID = id;

                    // マクロの計算の際は、各バリアブルに指定されたIDがあるため、基本通らない
                    if (Tool.Succeeded(result) && ((short)0) >= targetID)
                    {
                        targetID = GetID();
                    }

                    if (Tool.Succeeded(result))
                    {
                        MassPeakTable massPeakTable;
                        _massDataProcObject.GetTargetIdentifiedResult(out massPeakTable, targetID);
                        if (massPeakTable != null)
                        {
                            // A zero at either end gives 0 instead of a width. Example: T10_s
                            // 60000 and T10_e 72000 give 12000 / 1000 / 60 = 0.2.
                            ret = massPeakTable.T10_e == 0 || massPeakTable.T10_s == 0 ? 0 : (massPeakTable.T10_e - massPeakTable.T10_s) / 1000.0 / 60.0;
                        }
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Span from T10_s up to the peak's Rt, that is, the front part of the identified peak
        /// only.
        /// </summary>
        internal class MassVarFirstHalfWidth10per : MassVariable
        {
            MassDataProcObject _massDataProcObject;
            public MassVarFirstHalfWidth10per(MassDataProcObject massDataProcObject) : base(VARIABLE_MACRO_FIRSTHALFWIDTH_10PER)
            {
                _massDataProcObject = massDataProcObject;
            }

            public override double GetValue(int index = 0, short id = 0)
            {
                double ret = 0;
                if (_massDataProcObject == null)
                {
                    ret = 1;
                }
                else
                {
                    IoModuleResult result = IoModuleResult.IOM_OK;
                    short targetID = id;

                    // マクロの計算の際は、各バリアブルに指定されたIDがあるため、基本通らない
                    if (Tool.Succeeded(result) && ((short)0) >= targetID)
                    {
                        targetID = GetID();
                    }

                    if (Tool.Succeeded(result))
                    {
                        MassPeakTable massPeakTable;
                        _massDataProcObject.GetTargetIdentifiedResult(out massPeakTable, targetID);
                        if (massPeakTable != null)
                        {
                            // A zero Rt or T10_s gives 0. Example: Rt 66000 and T10_s 60000 give
                            // 6000 / 1000 / 60 = 0.1.
                            ret = massPeakTable.Rt == 0 || massPeakTable.T10_s == 0 ? 0 : (massPeakTable.Rt - massPeakTable.T10_s) / 1000.0 / 60.0;
                        }
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Registered under the Fas name alongside the other peak-based variables.
        /// </summary>
        internal class MassVarFas : MassVariable
        {
            MassDataProcObject _massDataProcObject;
            public MassVarFas(MassDataProcObject massDataProcObject) : base(VARIABLE_MACRO_FAS)
            {
                _massDataProcObject = massDataProcObject;
            }

            /// <summary>
            /// Reads no peak data at all: it gives 1 when the data object is null and 0 otherwise,
            /// whatever id is passed.
            /// </summary>
            public override double GetValue(int index = 0, short id = 0)
            {
                double ret = 0;
                if (_massDataProcObject == null)
                {
                    ret = 1;
                }
                return ret;
            }
        }


        /// <summary>
        /// Noise value stored on the identified peak for the target ID, read without conversion.
        /// </summary>
        internal class MassVarNoise : MassVariable
        {
            MassDataProcObject _massDataProcObject;
            public MassVarNoise(MassDataProcObject massDataProcObject) : base(VARIABLE_MACRO_NOISE)
            {
                _massDataProcObject = massDataProcObject;
            }

            public override double GetValue(int index = 0, short id = 0)
            {
                double ret = 0;
                if (_massDataProcObject == null)
                {
                    ret = 1;
                }
                else
                {
                    IoModuleResult result = IoModuleResult.IOM_OK;
                    short targetID = id;

                    // マクロの計算の際は、各バリアブルに指定されたIDがあるため、基本通らない
                    if (Tool.Succeeded(result) && ((short)0) >= targetID)
                    {
                        targetID = GetID();
                    }

                    if (Tool.Succeeded(result))
                    {
                        MassPeakTable massPeakTable;
                        _massDataProcObject.GetTargetIdentifiedResult(out massPeakTable, targetID);
                        if (massPeakTable != null)
                        {
                            ret = (double)(massPeakTable.Noise);
                        }
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Width of the identified peak between its T50_s and T50_e points for the target ID.
        /// </summary>
        internal class MassVarPeakWidth50per : MassVariable
        {
            MassDataProcObject _massDataProcObject;
            public MassVarPeakWidth50per(MassDataProcObject massDataProcObject) : base(VARIABLE_MACRO_PEAKWIDTH_50PER)
            {
                _massDataProcObject = massDataProcObject;
            }

            public override double GetValue(int index = 0, short id = 0)
            {
                double ret = 0;
                if (_massDataProcObject == null)
                {
                    ret = 1;
                }
                else
                {
                    IoModuleResult result = IoModuleResult.IOM_OK;
                    short targetID = id;

                    // マクロの計算の際は、各バリアブルに指定されたIDがあるため、基本通らない
                    if (Tool.Succeeded(result) && ((short)0) >= targetID)
                    {
                        targetID = GetID();
                    }

                    if (Tool.Succeeded(result))
                    {
                        MassPeakTable massPeakTable;
                        _massDataProcObject.GetTargetIdentifiedResult(out massPeakTable, targetID);
                        if (massPeakTable != null)
                        {
                            // Same rule as the 10 per width: a zero at either end gives 0.
                            // Example: T50_s 63000 and T50_e 66000 give 3000 / 1000 / 60 = 0.05.
                            ret = massPeakTable.T50_e == 0 || massPeakTable.T50_s == 0 ? 0 : (massPeakTable.T50_e - massPeakTable.T50_s) / 1000.0 / 60.0;
                        }
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Each Const class only binds a name. Its value comes from SetConstant in GetList, at the
        /// list position that matches the name.
        /// </summary>
        internal class ConstA : Constant
        {
            public ConstA() : base(VARIABLE_MACRO_CONST_A) { }
        }

        internal class ConstB : Constant
        {
            public ConstB() : base(VARIABLE_MACRO_CONST_B) { }
        }

        internal class ConstC : Constant
        {
            public ConstC() : base(VARIABLE_MACRO_CONST_C) { }
        }

        internal class ConstOpt1 : Constant
        {
            public ConstOpt1() : base(VARIABLE_MACRO_CONST_OPT1) { }
        }

        internal class ConstOpt2 : Constant
        {
            public ConstOpt2() : base(VARIABLE_MACRO_CONST_OPT2) { }
        }

        internal class ConstOpt3 : Constant
        {
            public ConstOpt3() : base(VARIABLE_MACRO_CONST_OPT3) { }
        }

        internal class ConstOpt4 : Constant
        {
            public ConstOpt4() : base(VARIABLE_MACRO_CONST_OPT4) { }
        }

        internal class ConstOpt5 : Constant
        {
            public ConstOpt5() : base(VARIABLE_MACRO_CONST_OPT5) { }
        }

        internal class ConstOpt6 : Constant
        {
            public ConstOpt6() : base(VARIABLE_MACRO_CONST_OPT6) { }
        }

        internal class ConstOpt7 : Constant
        {
            public ConstOpt7() : base(VARIABLE_MACRO_CONST_OPT7) { }
        }

        internal class ConstOpt8 : Constant
        {
            public ConstOpt8() : base(VARIABLE_MACRO_CONST_OPT8) { }
        }

        internal class ConstOpt9 : Constant
        {
            public ConstOpt9() : base(VARIABLE_MACRO_CONST_OPT9) { }
        }

        internal class ConstOpt10 : Constant
        {
            public ConstOpt10() : base(VARIABLE_MACRO_CONST_OPT10) { }
        }


    }
}
