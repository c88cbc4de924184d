/*
 * Each test builds its input by hand and feeds it to one parameter object or stored form, then
 * checks what comes back. For LC, GC and PDA, small string helpers write the parameter nodes of
 * the UTF-16 GUD XML, and the config stream is given before the method stream. The getters are
 * then checked, along with the failure codes for malformed, empty or unsupported streams. Other
 * tests write byte layouts, XML text or compound-file streams directly and check load, save, round
 * trip and copy behaviour. Temporary directories are removed in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.Instrument;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.Generic.Param.MS.MSTuning;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Calvetix.LabSolutions.IO.LSSParameters;
using Calvetix.LabSolutions.IO.PDAParameters;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// Instrument parameters (Generic/Param): the Config and Method streams of a method, made here as the
    /// UTF-16 GUD XML the parsers read, parsed through the parameter objects the data and method files
    /// fill (LCParametersObject, GCParametersObject, PDAParametersObject); and the stored forms of the
    /// parameters later jobs read or write (PDA library list, channel parameter IDs, compound table XML,
    /// serialised copies of the multi-chromatogram table, MS tuning results).
    /// </summary>
    [TestFixture]
    public class ParamTests
    {
        // One parameter of an UP/TP node: <P ID=".."><Type>t</Type><Val>v</Val></P>.
        private static string P(string id, int type, string val) =>
            "<P ID=\"" + id + "\"><Type>" + type + "</Type><Val>" + val + "</Val></P>";

        /// <summary>
        /// Integer parameter: type 3 with the value in decimal text, as used for DevID, modes and
        /// the GC line flags.
        /// </summary>
        private static string I(string id, long v) => P(id, 3, v.ToString());

        /// <summary>
        /// String parameter: type 8 with the text inserted as is, so it must hold no XML markup
        /// characters.
        /// </summary>
        private static string S(string id, string v) => P(id, 8, v);

        // Floats are stored as the hex of their little-endian bytes.
        private static string F(string id, float v) =>
            P(id, 4, BitConverter.ToString(BitConverter.GetBytes(v)).Replace("-", ""));

        /// <summary>
        /// Builds one unit node, with the attribute text placed raw after the name. For example,
        /// Up("DET", "UI=\"1\"", F("wave", 254f)) gives &lt;UP Name="DET" UI="1"&gt;&lt;P
        /// ID="wave"&gt;…&lt;/P&gt;&lt;/UP&gt;. UI picks the unit number; GC nodes also carry LI
        /// for the line.
        /// </summary>
        private static string Up(string name, string attrs, params string[] ps) =>
            "<UP Name=\"" + name + "\" " + attrs + ">" + string.Concat(ps) + "</UP>";

        /// <summary>
        /// Wraps the nodes in a GUD root and encodes them as UTF-16 little-endian
        /// (Encoding.Unicode), the form the parsers accept here; the malformed case below uses
        /// ASCII bytes instead.
        /// </summary>
        private static byte[] Gud(params string[] nodes) => Encoding.Unicode.GetBytes("<GUD>" + string.Concat(nodes) + "</GUD>");

        /// <summary>
        /// One time-program line: a float time and an integer code, plus float data only when it is
        /// given. For example, the stop line has no TMPGdata at all.
        /// </summary>
        private static string TpLine(float time, int code, float? data) =>
            "<L>" + F("TMPGtime", time) + I("TMPGcode", code) + (data.HasValue ? F("TMPGdata", data.Value) : "") + "</L>";

        /// <summary>
        /// The config stream declares which units exist and their device IDs. The method stream
        /// then supplies the settings for those units, matched by node name and UI number.
        /// </summary>
        [Test]
        public void LcMethod_ConfigThenMethodStream_FillsEveryUnitAndTheTimeProgram()
        {
            // The controller's PUnit value of 2 is what the getter reports as MPA, and it also
            // sets the unit for the time-program pressures.
            byte[] config = Gud(
                Up("SCL", "UI=\"1\"", I("DevID", 0x70), S("DevN", "CBM-20A"), P("PUnit", 2, "2")),
                Up("PUMP", "UI=\"1\"", I("DevID", 0x13), S("DevN", "LC-10AD")),
                Up("PUMP", "UI=\"2\"", I("DevID", 0x13), S("DevN", "LC-10AD")),
                Up("DET", "UI=\"1\"", I("DevID", 0x33)),
                Up("DET", "UI=\"2\"", I("DevID", 0)),
                Up("OVEN", "UI=\"1\"", I("DevID", 0xb8)));
            // BGE$tflow of 1.5 is the only flow in the method; both the pump total flow and the
            // oven heater-compensation flow report it below.
            byte[] method = Gud(
                Up("SCL", "UI=\"1\""),
                Up("PUMP", "UI=\"1\"", I("PUMPpumpMode", 1), F("BGE$tflow", 1.5f), F("BGE$bconc", 40f)),
                Up("DET", "UI=\"1\"", F("wave", 254f)),
                Up("DET", "UI=\"2\""),
                Up("OVEN", "UI=\"1\"", F("OVEN$ovent", 40f), F("OVEN_HtCmpMod", 0f)),
                "<TP Name=\"LC\" PgN=\"SCL$TIMEPROG\">" +
                    TpLine(0.5f, 5, 60f) +      // B concentration
                    TpLine(1f, 11, 100f) +      // A pressure limit, kgf/cm2
                    TpLine(2f, 31, 4f) +        // detector A response, a coded value
                    TpLine(10f, 97, null) +     // stop
                "</TP>");

            var lc = new LCParametersObject();
            Assert.That(lc.SetConfigStreamData(config), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(lc.SetMethodStreamData(method), Is.EqualTo(IoModuleResult.S_OK));

            // The model comes from the config's DevN string and the pressure unit from PUnit.
            Assert.That(lc.GetLCSystemControllerParameters(out LCSystemControllerParam scl), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(scl.Model, Is.EqualTo("CBM-20A"));
            Assert.That(scl.PressUnit, Is.EqualTo(SCL_PUNIT.MPA));

            Assert.That(lc.GetLCPumpParameters(out LCPumpParam pump), Is.EqualTo(IoModuleResult.S_OK));
            // PUMPpumpMode 1 is reported as BINARY_GRADIENT.
            Assert.That(pump.Mode, Is.EqualTo(LCPumpParam.PUMP_MODE.BINARY_GRADIENT));
            Assert.That(pump.TotalFlow, Is.EqualTo(1.5f));
            Assert.That(pump.BConc, Is.EqualTo(40f));

            // Detector 2 has no device (DevID 0) and is left out.
            Assert.That(lc.GetLCDetectorParameters(out List<LCDetectorParam> dets), Is.EqualTo(IoModuleResult.S_OK));
            // Two DET nodes are configured, but only the one with a nonzero DevID is counted.
            Assert.That(dets.Count, Is.EqualTo(1));
            // DevID 0x33 maps to SPD20A, and its method wave of 254 becomes WaveLength1.
            Assert.That(dets[0].Model, Is.EqualTo(LC_DeviceID_Detector.SPD20A));
            Assert.That(dets[0].UVParameters.WaveLength1, Is.EqualTo(254f));

            // The oven in automatic heater compensation takes its flow from the pump.
            Assert.That(lc.GetLCOvenParameters(out List<LCOvenParam> ovens), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(ovens.Count, Is.EqualTo(1));
            Assert.That(ovens[0].OvenTemplate, Is.EqualTo(40f));
            // OVEN_HtCmpMod is stored as the float 0 and read as the AUTO mode.
            Assert.That(ovens[0].HeaterCompMod, Is.EqualTo(LCOvenParam.OVEN_HTCMPMOD.AUTO));
            // The oven node has no flow of its own, so the 1.5 is the pump's BGE$tflow.
            Assert.That(ovens[0].HeaterCompFlow, Is.EqualTo(1.5f));

            // Time program: pressures converted into the controller's unit, coded values mapped.
            Assert.That(lc.GetLCTimeProgramParameters(out LCTimeProgram tp), Is.EqualTo(IoModuleResult.S_OK));
            // All four lines are kept, including the stop line that has no data value.
            Assert.That(tp.TimeProgramList.Count, Is.EqualTo(4));
            Assert.That(tp.TimeProgramList[0].Code, Is.EqualTo(LCTimeProgram.TMPG_CODE.B_CONC));
            Assert.That(tp.TimeProgramList[0].Time, Is.EqualTo(0.5f));
            Assert.That(tp.TimeProgramList[0].DataValue, Is.EqualTo(60f));
            Assert.That(tp.TimeProgramList[1].Code, Is.EqualTo(LCTimeProgram.TMPG_CODE.A_PRES));
            // The limit of 100 kgf/cm2 is converted into the controller's MPa: 100 × 0.0980665 =
            // 9.80665.
            Assert.That(tp.TimeProgramList[1].DataValue, Is.EqualTo(9.80665f).Within(1e-4));
            // For code 31, the data 4 is not kept as a number; DataValue is null and the value
            // appears only as the mapped DataCode.
            Assert.That(tp.TimeProgramList[2].DataValue, Is.Null);
            Assert.That(tp.TimeProgramList[2].DataCode, Is.EqualTo(LCTimeProgram.TMPG_VALUE.Resp_1));
            Assert.That(tp.TimeProgramList[3].Code, Is.EqualTo(LCTimeProgram.TMPG_CODE.STOP));

            // The stop line of the same program gives the acquisition time.
            Assert.That(lc.GetLCDataAcquisitionParameters(out LCDataAcquisitionParam acq), Is.EqualTo(IoModuleResult.S_OK));
            // The stop time is the time of the code-97 line, 10 minutes.
            Assert.That(acq.LCStopTime, Is.EqualTo(10f));
        }

        [Test]
        public void LcStreams_MalformedOrWithoutController_AreUnsupported()
        {
            var lc = new LCParametersObject();
            // Truncated XML is rejected.
            Assert.That(lc.SetConfigStreamData(Encoding.ASCII.GetBytes("<GUD><UP")), Is.EqualTo(IoModuleResult.E_UNSUPPORTEDFILE));
            // An empty method stream is rejected.
            Assert.That(lc.SetMethodStreamData(new byte[0]), Is.EqualTo(IoModuleResult.E_UNSUPPORTEDFILE));
            // A config without a system controller is not accepted, and nothing is handed out.
            Assert.That(lc.SetConfigStreamData(Gud(Up("PUMP", "UI=\"1\"", I("DevID", 0x13)))), Is.EqualTo(IoModuleResult.E_UNSUPPORTEDFILE));
            // After a rejected config, the getter returns E_FAIL and sets its out value to null
            // instead of handing out an empty object.
            Assert.That(lc.GetLCSystemControllerParameters(out LCSystemControllerParam scl), Is.EqualTo(IoModuleResult.E_FAIL));
            Assert.That(scl, Is.Null);
            // A parameter node without an ID fails the whole stream.
            Assert.That(new LCParametersObject().SetConfigStreamData(Gud(Up("SCL", "UI=\"1\"", "<P><Type>3</Type><Val>1</Val></P>"))),
                Is.EqualTo(IoModuleResult.E_UNSUPPORTEDFILE));
        }

        [Test]
        public void GcMethod_ConfigThenMethodStream_FillsTheExistingLine()
        {
            byte[] config = Gud(Up("SYSTEM", "UI=\"1\" LI=\"0\"",
                P("CFG$TP$DevID", 17, ((uint)GC_DeviceID_SystemController.GC2010).ToString()),
                I("LNI$LN$LnExst#1", 1)));
            byte[] method = Gud(
                Up("SYSTEM", "UI=\"1\" LI=\"1\""),
                Up("OVEN", "UI=\"1\" LI=\"1\"", F("OvTempPgIniTemp", 50f)));

            var gc = new GCParametersObject();
            Assert.That(gc.SetConfigStreamData(config), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(gc.SetMethodStreamData(method), Is.EqualTo(IoModuleResult.S_OK));

            // Only the out values are checked here, not the returned result codes.
            gc.GetGCSystemControllerParameters(out GCSystemControllerParam scl);
            Assert.That(scl.DeviceID, Is.EqualTo(GC_DeviceID_SystemController.GC2010));
            // The instrument tool class is chosen from the controller's device ID; GC2010 gives
            // GCInstToolForOldGC.
            Assert.That(gc.InstTool, Is.InstanceOf<GCInstToolForOldGC>());
            gc.GetGCColumnOvenParameters(1, out GCColumnOvenParam oven);
            // The oven's OvTempPgIniTemp of 50 is reported as ColumnTemperature.
            Assert.That(oven.ColumnTemperature, Is.EqualTo(50f));
            // Line 2 is not in the configuration.
            gc.GetGCColumnOvenParameters(2, out GCColumnOvenParam none);
            Assert.That(none, Is.Null);
        }

        [Test]
        public void GcHs10_SampleAndTransferLineTemperatures_AreReadFromTheirOwnKeys()
        {
            byte[] config = Gud(Up("SYSTEM", "UI=\"1\" LI=\"0\"",
                P("CFG$TP$DevID", 17, ((uint)GC_DeviceID_SystemController.GC2010).ToString()),
                I("LNI$LN$LnExst#1", 1), I("LNI$LN$Aoc#1", (int)GC_UnitNo.HS_10)));
            // The sample and transfer-line temperatures are under the keys M10$SplT and M10$TrfT
            // in the HS10 node.
            byte[] method = Gud(
                Up("SYSTEM", "UI=\"1\" LI=\"1\""),
                Up("HS10", "UI=\"1\" LI=\"0\"", F("M10$SplT", 150f), F("M10$TrfT", 160f)));

            var gc = new GCParametersObject();
            Assert.That(gc.SetConfigStreamData(config), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(gc.SetMethodStreamData(method), Is.EqualTo(IoModuleResult.S_OK));

            gc.GetGCHS10Parameters(1, out GCHS10Param hs);
            // Both values are compared together as a tuple of nullable doubles; 150 and 160 are
            // exact as floats, so equality holds.
            Assert.That((hs.SampleLineTemp, hs.TransferLineTemp), Is.EqualTo(((double?)150, (double?)160)));
        }

        [Test]
        public void GcStreams_UnsupportedSystemOrMethodBeforeConfig_AreUnsupported()
        {
            // A method stream given to an object that has no config yet is rejected.
            Assert.That(new GCParametersObject().SetMethodStreamData(Gud(Up("SYSTEM", "UI=\"1\" LI=\"1\""))),
                Is.EqualTo(IoModuleResult.E_UNSUPPORTEDFILE));
            // A controller DevID of 1 is not a supported GC system, so the config fails.
            Assert.That(new GCParametersObject().SetConfigStreamData(Gud(Up("SYSTEM", "UI=\"1\" LI=\"0\"", P("CFG$TP$DevID", 17, "1")))),
                Is.EqualTo(IoModuleResult.E_UNSUPPORTEDFILE));
            // Valid UTF-16 text that is not XML is also rejected.
            Assert.That(new GCParametersObject().SetConfigStreamData(Encoding.Unicode.GetBytes("not xml")),
                Is.EqualTo(IoModuleResult.E_UNSUPPORTEDFILE));
        }

        [Test]
        public void PdaMethod_ConfigThenMethodStream_GivesThePdaParameters()
        {
            var pda = new PDAParametersObject();
            // The PDA node's DevID of SPDM20A is the model that GetPDAParameters reports.
            Assert.That(pda.SetConfigStreamData(Gud(Up("PDA", "UI=\"1\"", I("DevID", (long)LC_DeviceID_Detector.SPDM20A)))),
                Is.EqualTo(IoModuleResult.S_OK));
            // Wavelengths are stored in hundredths of a nanometre: StWav 19000 / 100 = 190 and
            // EdWav 80000 / 100 = 800. LampMd 1 is reported as D2.
            Assert.That(pda.SetMethodStreamData(Gud(Up("PDA", "UI=\"1\"", I("LampMd", 1), I("StWav", 19000), I("EdWav", 80000)))),
                Is.EqualTo(IoModuleResult.S_OK));

            Assert.That(pda.GetPDAParameters(out PDAParam param), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(param.Model, Is.EqualTo(LC_DeviceID_Detector.SPDM20A));
            Assert.That(param.Lamp, Is.EqualTo(PDAParamData.PDA_LAMP.D2));
            Assert.That(param.StartWaveLength, Is.EqualTo(190));
            Assert.That(param.EndWaveLength, Is.EqualTo(800));
        }

        [Test]
        public void PdaStreams_WithoutPdaOrUnsupported_AreUnsupported()
        {
            var none = new PDAParametersObject();
            // A config with only a UV detector node has no PDA node and is rejected.
            Assert.That(none.SetConfigStreamData(Gud(Up("DET", "UI=\"1\"", I("DevID", 0x33)))), Is.EqualTo(IoModuleResult.E_UNSUPPORTEDFILE));
            // An empty GUD with no units is rejected too.
            Assert.That(none.SetMethodStreamData(Gud()), Is.EqualTo(IoModuleResult.E_UNSUPPORTEDFILE));
            // With no accepted stream, the getter fails and its out value is null.
            Assert.That(none.GetPDAParameters(out PDAParam param), Is.EqualTo(IoModuleResult.E_FAIL));
            Assert.That(param, Is.Null);
            // A UV detector's ID in a PDA node is not a supported PDA.
            Assert.That(new PDAParametersObject().SetConfigStreamData(Gud(Up("PDA", "UI=\"1\"", I("DevID", 0x33)))),
                Is.EqualTo(IoModuleResult.E_UNSUPPORTEDFILE));
        }

        [Test]
        public void UVSearchLibraries_LoadSave_RoundTripsTheFileList()
        {
            // The two names have different lengths so that each length slot is checked separately.
            string[] names = { "C:\\Lib\\uv1.lsl", "D:\\uv-two.lsl" };
            byte[] made;
            using (var ms = new MemoryStream())
            using (var w = new BinaryWriter(ms))
            {
                // The header holds one int length per library slot, for all PDA_LibrayFilesMax
                // slots, and unused slots hold 0.
                for (int i = 0; i < UVSearchLibraries.PDA_LibrayFilesMax; i++)
                {
                    w.Write(i < names.Length ? names[i].Length : 0);
                }
                // The four zero shorts follow the length table and come before the name bytes.
                for (int i = 0; i < 4; i++)
                {
                    w.Write((short)0);
                }
                foreach (string n in names)
                {
                    // Each name is written as ASCII bytes followed by a NUL terminator, in slot
                    // order.
                    w.Write(Encoding.ASCII.GetBytes(n));
                    w.Write((byte)0);
                }
                w.Flush();
                made = ms.ToArray();
            }

            var libs = new UVSearchLibraries();
            Assert.That(libs.Load(new BinaryReader(new MemoryStream(made))), Is.EqualTo(IoModuleResult.S_OK));
            // Only the two slots with a nonzero length count as files.
            Assert.That(libs.GetFileNumber(), Is.EqualTo(2));
            Assert.That(libs.GetFileName(1), Is.EqualTo(names[1]));

            // Saving right after loading gives back the same bytes, zero slots and padding
            // included.
            Assert.That(Save(libs), Is.EqualTo(made));

            // A removed entry closes the gap, and the list written then reads back shorter.
            libs.DeleteFileName(0);
            // After the delete, the saved list is reloaded into a fresh object, so the check
            // covers the written form and not just memory.
            var back = new UVSearchLibraries();
            back.Load(new BinaryReader(new MemoryStream(Save(libs))));
            Assert.That(back.GetFileNumber(), Is.EqualTo(1));
            Assert.That(back.GetFileName(0), Is.EqualTo(names[1]));
            // Compare returns false when the two lists match, and the same convention shows in the
            // table copy test below.
            Assert.That(back.Compare(libs), Is.False);
        }

        /// <summary>
        /// Parameter IDs of chromatogram channels ("GUM.no.line.UNIT.no.NAME"): parsed, rebuilt and
        /// mapped to the detector they belong to.
        /// </summary>
        [Test]
        public void ParameterId_ParseBuildAndDetector()
        {
            // Fields are separated by dots: GUM name, a number, the line, the unit name, the unit
            // number, and the parameter name.
            var id = new ParameterId("LC.1.1.DET.2.CH1");
            Assert.That(id.GumName, Is.EqualTo("LC"));
            Assert.That(id.LineNo, Is.EqualTo(1));
            Assert.That(id.UnitName, Is.EqualTo("DET"));
            Assert.That(id.UnitNo, Is.EqualTo(2));
            Assert.That(id.ParameterName, Is.EqualTo("CH1"));
            // Unit DET with number 2 maps to detector B.
            Assert.That(id.DetectorNumber, Is.EqualTo(DetectorNumber.DetB));
            // Build swaps in a new unit number and name and keeps the other fields; the next line
            // shows the original is unchanged.
            Assert.That(id.Build(1, "CH2").ToString(), Is.EqualTo("LC.1.1.DET.1.CH2"));
            Assert.That(id.ToString(), Is.EqualTo("LC.1.1.DET.2.CH1"));

            // Numbers of 0 leave empty slots and no name drops the last separator; both read back.
            var built = new ParameterId("GC", 0, 2, "DET", 3, "");
            // The constructor's first number is the empty slot right after "GC", and the 2 is the
            // line. With no name, the string ends after the unit number.
            Assert.That(built.ToString(), Is.EqualTo("GC..2.DET.3"));
            var back = new ParameterId(built.ToString());
            Assert.That(back.LineNo, Is.EqualTo(2));
            // Five fields without a name give four separators.
            Assert.That(back.SeparatorCount, Is.EqualTo(4));
            // Unit DET with number 3 maps to detector C on a GC ID.
            Assert.That(back.DetectorNumber, Is.EqualTo(DetectorNumber.DetC));

            // Detectors C and D exist on GC only; unknown units have no detector.
            Assert.That(ParameterId.GetDetectorNumber(new ParameterId("LC.1.1.DET.3"), out DetectorNumber d), Is.EqualTo(IoModuleResult.E_INVALIDARG));
            // On LC, unit 3 has no detector, so the lookup returns E_INVALIDARG and sets the out
            // value to Undefined.
            Assert.That(d, Is.EqualTo(DetectorNumber.Undefined));
            // A PUMP unit maps to no detector.
            Assert.That(new ParameterId("LC.1.1.PUMP.1.P").DetectorNumber, Is.EqualTo(DetectorNumber.Undefined));
        }

        /// <summary>
        /// The LC/GC compound table that data processing stores as XML: header values and one entry per
        /// COMPTBL, with hex-coded strings, floats (big-endian) and doubles as the table writes them.
        /// </summary>
        [Test]
        public void CompoundTables_LoadData_ReadsHeaderAndCodedValues()
        {
            // Strings are stored as "@StoX@" followed by the hex of their bytes; here that is the
            // hex of the ASCII text "Caffeine".
            string name = "@StoX@" + BitConverter.ToString(Encoding.ASCII.GetBytes("Caffeine")).Replace("-", "");
            // pk_wth holds "@FtoX@" and a big-endian float in hex: 0x40200000 is 2.5. The double
            // in rec_b_c is made by the same helper the table uses to write it.
            string xml = "<CompoundTable><id_max>2</id_max><dwCodePage>932</dwCodePage>" +
                "<COMPTBL><id_n>1</id_n><name>" + name + "</name><rt>1234</rt><pk_wth>@FtoX@40200000</pk_wth>" +
                "<rec_b_c>" + LSSParamTools.ExchangeDoubleToXMLText(0.125) + "</rec_b_c><c1>@FtoX@1</c1><c3>2.5</c3></COMPTBL>" +
                "<COMPTBL><id_n>2</id_n><name>Plain</name></COMPTBL></CompoundTable>";

            var tables = new LSSCompoundTables();
            Assert.That(tables.LoadData(xml), Is.True);
            Assert.That(tables.Id_max, Is.EqualTo(2));
            Assert.That(tables.Dw_code_page, Is.EqualTo(932u));
            // One entry is made per COMPTBL, in document order.
            Assert.That(tables.CompoundResultList.Count, Is.EqualTo(2));
            LSSCompoundTableData first = tables.CompoundResultList[0];
            Assert.That(first.Name, Is.EqualTo("Caffeine"));
            Assert.That(first.Rt, Is.EqualTo(1234));
            Assert.That(first.Pk_width, Is.EqualTo(2.5f));
            Assert.That(first.Recovery_blank_conc, Is.EqualTo(0.125));
            // The c fields fill Conc by number: c1 goes to Conc[0] and c3 goes to Conc[2].
            Assert.That(first.Conc[0], Is.EqualTo(1f));
            Assert.That(first.Conc[2], Is.EqualTo(2.5f));
            // A name without the prefix is read as plain text.
            Assert.That(tables.CompoundResultList[1].Name, Is.EqualTo("Plain"));

            // A field repeated in one compound, or text that is no XML, fails the load.
            Assert.That(new LSSCompoundTables().LoadData("<CompoundTable><COMPTBL><rt>1</rt><rt>2</rt></COMPTBL></CompoundTable>"), Is.False);
            // A root element that is never closed is not valid XML.
            Assert.That(new LSSCompoundTables().LoadData("<CompoundTable>"), Is.False);
        }

        /// <summary>
        /// The multi-chromatogram table is handed out as a serialised copy (GetWholeMultiCRTable):
        /// every row, its packed derivative bits included, comes back equal and detached.
        /// </summary>
        [Test]
        public void MultiCRTable_Clone_IsAnEqualIndependentCopy()
        {
            var table = new PDAMultiCRTable();
            // Initialize fills Table with PDA_DTPROC_MCRTABLE_MAX rows, the count the copy must
            // keep.
            table.Initialize();
            // Row 3 is given a nondefault value in each kind of field: flag, float and the packed
            // booleans and channel.
            table.Table[3].DispFlag = 1;
            table.Table[3].Ratio = 0.25f;
            table.Table[3].CorrectWaveAuto = true;
            table.Table[3].CorrectWaveManuCh = 7;
            table.Table[3].BackgroundCorrection = true;

            PDAMultiCRTable copy = table.Clone();
            // Compare returns false for an equal copy and true once any value differs, as the last
            // check shows.
            Assert.That(copy.Compare(table), Is.False);
            Assert.That(copy.Table.Count, Is.EqualTo(PDAMultiCRTable.PDA_DTPROC_MCRTABLE_MAX));
            // The derivative wavelength that Initialize put in row 3 also survives the copy.
            Assert.That(copy.Table[3].Derivative.c_wave, Is.EqualTo(25400));
            Assert.That(copy.Table[3].CorrectWaveAuto, Is.True);
            Assert.That(copy.Table[3].CorrectWaveManuCh, Is.EqualTo(7));
            Assert.That(copy.Table[3].BackgroundCorrection, Is.True);

            // Changing the copy leaves the original's 0.25 unchanged, which shows the rows are not
            // shared.
            copy.Table[3].Ratio = 2f;
            Assert.That(table.Table[3].Ratio, Is.EqualTo(0.25f));
            Assert.That(copy.Compare(table), Is.True);
        }

        /// <summary>
        /// MS tuning results of a method: the storage version decides how many interface blocks
        /// (positive and negative record of 1236 bytes each) the "Tuning Results" stream holds.
        /// </summary>
        [Test]
        public void TuningResults_StorageVersionDecidesTheInterfaceBlocksRead()
        {
            string dir = Path.Combine(Path.GetTempPath(), "tune-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // Version 106: five interfaces; no version stream (older files): four.
                TLM8050TuningObject v106 = LoadTuning(Path.Combine(dir, "a.lcm"), 106, 5);
                // Version 106 gives five interface entries, each with two records.
                Assert.That(v106._tlmTuningResultsList.Count, Is.EqualTo(5));
                // Record [4][1] was written with nebulizer gas 100 × 4 + 1 = 401.
                Assert.That(v106._tlmTuningResultsList[4][1]._tlmTuningResultCommon._nebulizerGas, Is.EqualTo(401));
                // Record [2][0] was written with collision gas 100 × 2 + 30 + 0 = 230.
                Assert.That(v106._tlmTuningResultsList[2][0]._tlmTuningResultCommon._collisionGas, Is.EqualTo(230u));

                // Without a version stream, only four interfaces are read, even though four were
                // written.
                TLM8050TuningObject old = LoadTuning(Path.Combine(dir, "b.lcm"), null, 4);
                Assert.That(old._tlmTuningResultsList.Count, Is.EqualTo(4));
                Assert.That(old._tlmTuningResultsList[3][1]._tlmTuningResultCommon._nebulizerGas, Is.EqualTo(301));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Writes the tuning records into a new compound file, optionally with the version stream,
        /// and then opens the file through FileObject to load it.
        /// </summary>
        private static TLM8050TuningObject LoadTuning(string path, ushort? version, int interfaces)
        {
            byte[] results;
            using (var ms = new MemoryStream())
            using (var w = new BinaryWriter(ms))
            {
                // Records go interface by interface, with polarity 0 then 1, so that record [i][p]
                // holds nebulizer gas 100i+p and collision gas 100i+30+p.
                for (int i = 0; i < interfaces; i++)
                {
                    for (int polarity = 0; polarity < 2; polarity++)
                    {
                        w.Write((ushort)(100 * i + polarity));  // nebulizer gas, first field of the common block
                        // Thirty bytes of padding after the 2-byte gas value put the collision gas
                        // at offset 32.
                        w.Write(new byte[30]);
                        w.Write((uint)(100 * i + 30 + polarity));  // collision gas at offset 32
                        // 2 + 30 + 4 + 24 + 6 × 196 = 1236 bytes, the size of one record.
                        w.Write(new byte[24 + 6 * 196]);
                    }
                }
                w.Flush();
                results = ms.ToArray();
            }

            Assert.That(CompoundFile.CreateStorage(out IStorage root, path), Is.EqualTo(IoModuleResult.S_OK));
            IStorage tuning = CompoundFile.CreateSubStorage(root, "LCMSMS8050 Tuning");
            if (version.HasValue)
            {
                // The version is written as the two bytes of the ushort in machine byte order.
                CompoundFile.WriteStream(CompoundFile.OpenWriteStream(tuning, "Tuning Storage Version"), BitConverter.GetBytes(version.Value));
            }
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(tuning, "Tuning Results"), results);
            // The root is committed and then closed so that the written streams can be read back
            // from the file.
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);

            var file = new FileObject();
            // The tuning object reads through FileObject, so the sub-storage must be opened after
            // it is connected and before it is loaded.
            Assert.That(file.OpenRootStorage(path, true), Is.EqualTo(IoModuleResult.S_OK));
            var obj = new TLM8050TuningObject();
            obj.ConnectFileObj(file);
            obj.OpenStorage();
            Assert.That(obj.LoadTLMTuningResults(), Is.EqualTo(IoModuleResult.S_OK));
            // The root is closed only after loading; the results are then held in the object's
            // list.
            file.CloseRootStorage();
            return obj;
        }

        /// <summary>
        /// Saves the list into memory and returns the bytes; the writer is flushed before ToArray
        /// so that all written data is included.
        /// </summary>
        private static byte[] Save(UVSearchLibraries libs)
        {
            using (var ms = new MemoryStream())
            using (var w = new BinaryWriter(ms))
            {
                Assert.That(libs.Save(w), Is.EqualTo(IoModuleResult.S_OK));
                w.Flush();
                return ms.ToArray();
            }
        }
    }
}
