using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    // バイナリファイル内で指定されているコード-コマンドヘッダー/上下限値のmap
    internal class PpCodeMap
    {
        /// <summary>
        /// Stored as short, but CodeToCommand takes a ushort. Both are widened to int before
        /// comparing, so a code of 32768 or more never matches any entry here.
        /// </summary>
        public short Code { get; set; }
        public string Command { get; set; }
        /// <summary>
        /// Bounds are floats, so limits such as 9999.9 or 4e11 are held as the nearest float, not
        /// the exact decimal.
        /// </summary>
        public float Lower { get; set; }
        public float Upper { get; set; }

        /// <summary>
        /// Stores the values as given. Every entry built in this file has Lower &lt;= Upper.
        /// </summary>
        internal PpCodeMap(short code, string command, float lower, float upper)
        {
            Code = code;
            Command = command;
            Lower = lower;
            Upper = upper;
        }
    }

    // 積分計算プログラムスクリプトの　コード-コマンドヘッダー変換クラス
    internal class ItgProgCode
    {
        /// <summary>
        /// Null until Init runs. CodeToCommand reads it without a check, so Init must be called
        /// first or a NullReferenceException follows.
        /// </summary>
        private List<PpCodeMap> _ppCodeMap;

        // コンストラクタ
        public ItgProgCode()
        {
        }

        // 初期化処理
        public void Init(PeakPickAlgorithms algorithms, ushort useNewManip)
        {
            // A fresh list on every call, so calling Init again replaces the earlier set instead
            // of adding to it.
            _ppCodeMap = new List<PpCodeMap>();
            
            // タイムプログラム用データ　セット
            if (algorithms == PeakPickAlgorithms.Pac)
            {
                // The code ranges of the time program and manipulation sets do not overlap. Pac
                // time uses 1280-1307, Pac manipulation 1312-1346, new time 1536-1574 and new
                // manipulation 1792-1816. So one list can hold both sets without one hiding the
                // other.
                SetPacTimeProg();
            }
            else
            {
                // Every algorithm other than Pac takes the new time program codes.
                SetNewTimeProg();
            }

            // マニプレーションプログラム用データ　セット
            if (algorithms == PeakPickAlgorithms.Pac)
            {
                // Only the exact value 1 selects the new manipulation codes. 0 or any other value
                // keeps the Pac set.
                if (1 == useNewManip)
                {
                    SetNewManip();
                }
                else
                {
                    SetPacManip();
                }
            }
            else
            {
                // Outside Pac, useNewManip is ignored and the new manipulation codes are always
                // used.
                SetNewManip();
            }
        }

        /// <summary>
        /// Fills in the Pac time program commands, codes 1280 to 1307. Entries ending in "=" carry
        /// a value within Lower..Upper.
        /// </summary>
        private void SetPacTimeProg()
        {
            // 上下限値はscal4.hからもってきました
            // scal4.h //
	        //	ID_WIDTH		1280U	/* Width= */
	        //	ID_SLOPE		1281U	/* Slope= */
	        //	ID_DRIFT		1282U	/* Drift= */
	        //	ID_TDBL			1283U	/* T.DBL= */
	        //	ID_INTEGON		1285U	/* Integration On */
	        //	ID_INTEGOFF		1284U	/* Integration Off */
	        //	ID_TAILON		1286U	/* Tailing On */
	        //	ID_TAILOFF		1287U	/* Tailing Off */
	        //	ID_TAILAUTO		1288U	/* Tailing Auto */
	        //	ID_EDGEON		1298U	/* Leading Peak On */
	        //	ID_EDGEOFF		1299U	/* Leading Peak Off */
	        //	ID_NEGRON		1289U	/* NEG Peak Reject On */
	        //	ID_NEGROF		1290U	/* NEG Peak Reject Off */
	        //	ID_NEGATON		1291U	/* NEG Peak Invert On */
	        //	ID_NEGITOF		1292U	/* NEG Peak Invert Off */
	        //	ID_HORBON		1293U	/* HORIZ Baseline On */
	        //	ID_HORBOF		1294U	/* HORIZ Baseline Off */
	        //	ID_VALLPK		1295U	/* Peak Detect */
	        //	ID_TOPPK		1296U	/* Peak Top */
	        //	ID_ENDPK		1297U	/* Peak End */
	        //	ID_FIXPK		1304U	/* Peak Detect(Fixed) */
	        //	ID_MINAH        1303U   /* Min.Area/Height= ptp - 052222 */
            //	ID_BSLOPE		1305U	/* B.Slope */
            //	ID_TSLOPE		1306U	/* T.Slope */
            //	ID_LSLOPE       1307U   /* L.Slope */
            //
            _ppCodeMap.Add(new PpCodeMap((short)1280 , "Width="					, (float)0.04, (float)300.0								));
            // 400e+9 is 4e11, the same size as the B.Slope bounds. As a float it rounds to the
            // nearest step of 32768.
            _ppCodeMap.Add(new PpCodeMap((short)1281 , "Slope="					, (float)0.0 , (float)400e+9							));
            // The only symmetric range in this set besides B.Slope. 1e+7 is below 2^24, so the
            // float holds it exactly.
            _ppCodeMap.Add(new PpCodeMap((short)1282 , "Drift="					, (float)-1e+7,  (float)+1e+7							));
            // The cast binds to 1e+0 only, so this is 1.0f * 1000, which gives an upper limit of
            // 1000f.
            _ppCodeMap.Add(new PpCodeMap((short)1283 , "T.DBL="					, (float)0.0 , (float)1e+0*1000							));
            _ppCodeMap.Add(new PpCodeMap((short)1303 , "Min.Area/Height="		, (float)0.0 , (float)1e+12							));
            // Switch commands have both limits 0, so only 0 falls inside their range.
            _ppCodeMap.Add(new PpCodeMap((short)1285 , "Integration On"		    , (float)0.0 , (float)0.0								));
            _ppCodeMap.Add(new PpCodeMap((short)1284 , "Integration Off"		, (float)0.0 , (float)0.0								));
            _ppCodeMap.Add(new PpCodeMap((short)1286 , "Tailing On"			    , (float)0.0 , (float)0.0								));
            _ppCodeMap.Add(new PpCodeMap((short)1287 , "Tailing Off"			, (float)0.0 , (float)0.0								));
            _ppCodeMap.Add(new PpCodeMap((short)1288 , "Tailing Auto"			, (float)0.0 , (float)0.0								));
            _ppCodeMap.Add(new PpCodeMap((short)1298 , "Leading Peak On"		, (float)0.0 , (float)0.0								));
            _ppCodeMap.Add(new PpCodeMap((short)1299 , "Leading Peak Off"		, (float)0.0 , (float)0.0								));
            _ppCodeMap.Add(new PpCodeMap((short)1289 , "NEG Peak Reject On"	    , (float)0.0 , (float)0.0								));
            _ppCodeMap.Add(new PpCodeMap((short)1290 , "NEG Peak Reject Off"	, (float)0.0 , (float)0.0								));
            _ppCodeMap.Add(new PpCodeMap((short)1291 , "NEG Peak Invert On"	    , (float)0.0 , (float)0.0								));
            _ppCodeMap.Add(new PpCodeMap((short)1292 , "NEG Peak Invert Off"	, (float)0.0 , (float)0.0								));
            _ppCodeMap.Add(new PpCodeMap((short)1293 , "HORIZ Baseline On"		, (float)0.0 , (float)0.0								));
            _ppCodeMap.Add(new PpCodeMap((short)1294 , "HORIZ Baseline Off"	    , (float)0.0 , (float)0.0								));
            _ppCodeMap.Add(new PpCodeMap((short)1295 , "Peak Detect"			, (float)0.0 , (float)0.0								));
            _ppCodeMap.Add(new PpCodeMap((short)1296 , "Peak Top"				, (float)0.0 , (float)0.0								));
            _ppCodeMap.Add(new PpCodeMap((short)1297 , "Peak End"				, (float)0.0 , (float)0.0								));
            _ppCodeMap.Add(new PpCodeMap((short)1304 , "Peak Detect(Fixed)"	    , (float)0.0 , (float)0.0								));
            // B.Slope is the only slope here with a negative lower limit. T.Slope and L.Slope
            // start at 0.
            _ppCodeMap.Add(new PpCodeMap((short)1305 , "B.Slope="				, (float)-4e+11, (float)+4e11							));
            _ppCodeMap.Add(new PpCodeMap((short)1306 , "T.Slope="				, (float)0.0 , (float)400e+9							));
            _ppCodeMap.Add(new PpCodeMap((short)1307 , "L.Slope="				, (float)0.0 , (float)400e+9							));
        }

        /// <summary>
        /// Fills in the Pac manipulation commands. Order matters in this list: where a code is
        /// added more than once, CodeToCommand returns the earlier entry.
        /// </summary>
        private void SetPacManip()
        {
	        // scal4.hより
	        //	ID_BLINE1		1319U	/* Move BL */
	        //	ID_AUTOB		1314U	/* Move BL(Auto Correct) */
	        //	ID_VRTBL		1315U	/* Move BL(Vertical) */
	        //	ID_NEW			1320U	/* Insert Peak */
	        //	ID_AUTOON		1316U	/* Insert Peak(Auto Correct) */
	        //	ID_STARTON		1330U	/* Insert Peak Start */
	        //	ID_ENDON		1331U	/* Insert Peak End */
	        //	ID_HVSPLT		1318U	/* Force B/V */
	        //	ID_SPBL			1339U	/* Force B */
	        //	ID_SPVL			1342U	/* Force V */
	        //	ID_HVTL			1313U	/* Force T/L/N/NB */
	        //	ID_T			1335U	/* Force T */
	        //	ID_L			1336U	/* Force L */
	        //	ID_N			1337U	/* Force N */
	        //	ID_SPLIT		1322U	/* Unify Peaks */
	        //	ID_REJ			1345U	/* Reject Peak(No Correction) */
	        //	ID_REJ1			1346U	/* Reject Peaks(No Correction) */
	        //	ID_AUTOREJ		1343U	/* Reject Peak(Auto Correct) */
	        //	ID_REJA1		1344U	/* Reject Peaks(Auto Correct) */
	        //
	        //	ID_STARTAUTOON	1323U	/* Force B NR.Peaks */
	        //	ID_VLNAUTOON	1324U	/* Force V NR.Peaks */
	        //	ID_TLHVSPLT		1325U	/* Force B/V TL.Peaks */
	        //	ID_TPKCLEAR		1333U	/* Clear&Inset Peak Start */
	        //	ID_TPKLAST		1334U	/* Clear&Inset Peak End */
	        //
	        //	ID_FNPCNT		1340U	/* Force B/V(Auto) */
	        //	ID_FNPCNTST		1341U	/* Force B Peaks(Auto) */
	        //	ID_FNPCNTVL		1342U	/* Force V Peaks(Auto) */
	        //	ID_RJPCNT		1345U	/* Reject Peak(Fixed) */
	        //	ID_RJPCNT1		1346U	/* Reject Peaks(Fixed) */
	        //	ID_SETLPK		1338U	/* Split Peak */
	        //	ID_LTCOUT		1332U	/* Clear&Inset Peak */

            _ppCodeMap.Add(new PpCodeMap((short)1319, "Move BL", (float)0.0, (float)9999.9));
            // 9999.9 becomes 9999.900390625 as a float, slightly above the decimal 9999.9.
            _ppCodeMap.Add(new PpCodeMap((short)1314, "Move BL(Auto Correct)", (float)0.0, (float)9999.9));
            // 3.4e+38 is just under float.MaxValue (about 3.40282e38). The cast stays finite and
            // the range is in effect unbounded, including negative values.
            _ppCodeMap.Add(new PpCodeMap((short)1315, "Move BL(Vertical)", (float)-3.4e+38, (float)3.4e+38));
            _ppCodeMap.Add(new PpCodeMap((short)1320, "Insert Peak", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1316, "Insert Peak(Auto Correct)", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1330, "Insert Peak Start", (float)-3.4e+38, (float)3.4e+38));
            _ppCodeMap.Add(new PpCodeMap((short)1331, "Insert Peak End", (float)-3.4e+38, (float)3.4e+38));
            _ppCodeMap.Add(new PpCodeMap((short)1318, "Split Peak", (float)0.0, (float)0.0));
            _ppCodeMap.Add(new PpCodeMap((short)1322, "Unify Peaks", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1345, "Reject Peak(No Correction)", (float)0.0, (float)0.0));
            _ppCodeMap.Add(new PpCodeMap((short)1346, "Reject Peaks(No Correction)", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1343, "Reject Peak", (float)0.0, (float)0.0));
            _ppCodeMap.Add(new PpCodeMap((short)1344, "Reject Peaks", (float)0.0, (float)9999.9));
            // Force B/V allows only 0 to 1, and Force T/L/N/NB below allows 0 to 3.
            _ppCodeMap.Add(new PpCodeMap((short)1312, "Force B/V", (float)0.0, (float)1.0));
            _ppCodeMap.Add(new PpCodeMap((short)1339, "Force B Peaks", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1342, "Force V Peaks", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1313, "Force T/L/N/NB", (float)0.0, (float)3.0));
            _ppCodeMap.Add(new PpCodeMap((short)1323, "Force B NR.Peaks", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1324, "Force V NR.Peaks", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1325, "Force B/V TL.Peak", (float)0.0, (float)1.0));
            _ppCodeMap.Add(new PpCodeMap((short)1326, "Force B TL.Peaks", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1327, "Force V TL.Peaks", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1317, "Reject NR.Peak", (float)0.0, (float)0.0));
            _ppCodeMap.Add(new PpCodeMap((short)1321, "Reject NR.Peaks", (float)0.0, (float)0.0));
            _ppCodeMap.Add(new PpCodeMap((short)1328, "Reject TL.Peak", (float)0.0, (float)0.0));
            _ppCodeMap.Add(new PpCodeMap((short)1329, "Reject TL.Peaks", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1332, "Clear&Insert Peak", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1333, "Clear&Insert Peak Start", (float)-3.4e+38, (float)3.4e+38));
            _ppCodeMap.Add(new PpCodeMap((short)1334, "Clear&Insert Peak End", (float)-3.4e+38, (float)3.4e+38));
            _ppCodeMap.Add(new PpCodeMap((short)1335, "Force T Peaks", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1336, "Force L Peaks", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1337, "Force N Peaks", (float)0.0, (float)9999.9));
            // The lower limit is 2, so 0 and 1 fall outside the range for Split Peak N.
            _ppCodeMap.Add(new PpCodeMap((short)1338, "Split Peak N", (float)2.0, (float)30.0));
            _ppCodeMap.Add(new PpCodeMap((short)1339, "Reject All Peaks", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1340, "Force B/V(Auto)", (float)0.0, (float)0.0));
            _ppCodeMap.Add(new PpCodeMap((short)1341, "Force B Peaks(Auto)", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1342, "Force V Peaks(Auto)", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1343, "Reject Peak(Auto)", (float)0.0, (float)0.0));
            _ppCodeMap.Add(new PpCodeMap((short)1344, "Reject Peaks(Auto)", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1345, "Reject Peak(Fixed)", (float)0.0, (float)0.0));
            _ppCodeMap.Add(new PpCodeMap((short)1346, "Reject Peaks(Fixed)", (float)0.0, (float)9999.9));
        }

        /// <summary>
        /// Fills in the time program commands for every algorithm other than Pac, codes 1536 to
        /// 1574.
        /// </summary>
        private void SetNewTimeProg()
        {
	        // scal4.hより
	        //	ID_CNOISE1		1557U	/* NR.Level= */
	        //	ID_CNOISE		1556U	/* NR.Level Auto */
	        //	ID_SNOISE1		1565U	/* NR.Level(Shoulder)= */
	        //	ID_SNOISE		1566U	/* NR.Level(Shoulder) Auto */
	        //	ID_MINSHOULDERRATIO 1573U /* Min.Shoulder Ratio%= */
	        //	ID_SHOULDERASPECT	1567U /* Min.Aspect Ratio= */
	        //	ID_SHOULDERDEPTH	1568U /* Min.Depth Ratio%= */
	        //	ID_SHOULDERVBRATIO	1569U /* Min.VB Ratio%= */
	        //	ID_MAXBSLINELENGTH	1574U /* Max.Baseline Length= */
	        //	ID_SPLITPEAKWIDTH	1570U /* Separation Width= */
	        //	ID_WDCHECK1		1558U	/* Width Min= */
	        //	ID_WDCHECK2		1559U	/* Width Max= */
	        //	ID_WDCHECK		1560U	/* Width Auto */
	        //	ID_BSLLEN		1561U	/* Base Start Length Peak Start/End Auto */
	        //	ID_BSLLEN1		1562U	/* Base Start Length Peak Start/End= */
	        //	ID_BSLED		1563U	/* Base Start Length Peak Eid Auto */
	        //	ID_BSLED1		1564U	/* Base Start Length Peak End= */
	        //	ID_MINAREA1		1554U	/* Min Area= */
	        //	ID_MINPEAKH		1555U	/* Min Height= */
	        //
	        //	ID_NOISE_OFF	1553U	/* Noise Estimation Off */
	        //	ID_NOISE_ON		1552U	/* Noise Estimation On */
	        //	ID_INTEGON		1536U	/* Integration On */
	        //	ID_INTEGOFF		1537U	/* Integration Off */
	        //	ID_SHOULDER_OFF	1543U	/* Shoulder Peak Detect Off */
	        //	ID_SHOULDER_ON	1542U	/* Shoulder Peak Detect On */
            //  #define ID_BASE_OFF	1571U	/* Base to Base Off */
            //  #define ID_BASE_ON	1572U	/* Base to Base On */

            _ppCodeMap.Add(new PpCodeMap((short)1557, "NR.Level=", (float)0.0, (float)100000.0));
            // Each "Auto" command takes no value, while its "=" counterpart above takes 0 to
            // 100000.
            _ppCodeMap.Add(new PpCodeMap((short)1556, "NR.Level Auto", (float)0.0, (float)0.0));
            _ppCodeMap.Add(new PpCodeMap((short)1565, "NR.Level(Shoulder)=", (float)0.0, (float)100000.0));
            _ppCodeMap.Add(new PpCodeMap((short)1566, "NR.Level(Shoulder) Auto", (float)0.0, (float)0.0));
            // Percent settings are limited to 0..100.
            _ppCodeMap.Add(new PpCodeMap((short)1573, "Min.Shoulder Ratio%=", (float)0.0, (float)100.0));
            _ppCodeMap.Add(new PpCodeMap((short)1567, "Min.Aspect Ratio=", (float)0.0, (float)1e+12));
            _ppCodeMap.Add(new PpCodeMap((short)1568, "Min.Depth Ratio%=", (float)0.0, (float)100.0));
            _ppCodeMap.Add(new PpCodeMap((short)1569, "Min.VB Ratio%=", (float)0.0, (float)100.0));
            _ppCodeMap.Add(new PpCodeMap((short)1574, "Max.Baseline Length=", (float)0.0, (float)1000.0));
            _ppCodeMap.Add(new PpCodeMap((short)1570, "Separation Width=", (float)0.0, (float)20.0));
            _ppCodeMap.Add(new PpCodeMap((short)1558, "Width Min=", (float)0.0, (float)100000.0));
            _ppCodeMap.Add(new PpCodeMap((short)1559, "Width Max=", (float)0.0, (float)100000.0));
            _ppCodeMap.Add(new PpCodeMap((short)1560, "Width Auto", (float)0.0, (float)0.0));
            _ppCodeMap.Add(new PpCodeMap((short)1561, "Peak Base Start Auto", (float)0.0, (float)0.0));
            // Unlike the other "=" entries in this set, Peak Base Start and Peak Base End start at
            // 1, so 0 is out of range.
            _ppCodeMap.Add(new PpCodeMap((short)1562, "Peak Base Start=", (float)1.0, (float)20.0));
            _ppCodeMap.Add(new PpCodeMap((short)1563, "Peak Base End Auto", (float)0.0, (float)0.0));
            _ppCodeMap.Add(new PpCodeMap((short)1564, "Peak Base End=", (float)1.0, (float)20.0));
            _ppCodeMap.Add(new PpCodeMap((short)1554, "Min Area=", (float)0.0, (float)1e+12));
            _ppCodeMap.Add(new PpCodeMap((short)1555, "Min Height=", (float)0.0, (float)1e+12));
            _ppCodeMap.Add(new PpCodeMap((short)1536, "Integration On", (float)0.0, (float)0.0));
            _ppCodeMap.Add(new PpCodeMap((short)1537, "Integration Off", (float)0.0, (float)0.0));
            _ppCodeMap.Add(new PpCodeMap((short)1550, "HORIZ Baseline On", (float)0.0, (float)0.0));
            _ppCodeMap.Add(new PpCodeMap((short)1551, "HORIZ Baseline Off", (float)0.0, (float)0.0));
            _ppCodeMap.Add(new PpCodeMap((short)1542, "Shoulder Peak Detect On", (float)0.0, (float)0.0));
            _ppCodeMap.Add(new PpCodeMap((short)1543, "Shoulder Peak Detect Off", (float)0.0, (float)0.0));
            _ppCodeMap.Add(new PpCodeMap((short)1552, "Noise Estimation On", (float)0.0, (float)0.0));
            _ppCodeMap.Add(new PpCodeMap((short)1553, "Noise Estimation Off", (float)0.0, (float)0.0));
            _ppCodeMap.Add(new PpCodeMap((short)1571, "Base to Base On", (float)0.0, (float)0.0));
            _ppCodeMap.Add(new PpCodeMap((short)1572, "Base to Base Off", (float)0.0, (float)0.0));
        }

        /// <summary>
        /// Fills in the new manipulation commands, codes 1792 to 1816. Each code appears once, so
        /// the order of these entries does not change lookup results.
        /// </summary>
        private void SetNewManip()
        {
	        // 上下限値はscal4.hからもってきました
            // scal4.h
	        //	ID_BLINE1		1792U	/* Move BL */
	        //	ID_AUTOB		1793U	/* Move BL(Auto Correct) */
	        //	ID_VRTBL		1794U	/* Move BL(Vertical) */
	        //	ID_NEW			1795U	/* Insert Peak */
	        //	ID_AUTOON		1796U	/* Insert Peak(Auto Correct) */
	        //	ID_STARTON		1797U	/* Insert Peak Start */
	        //	ID_ENDON		1798U	/* Insert Peak End */
	        //	ID_HVSPLT		1804U	/* Force B/V */
	        //	ID_HVTL			1805U	/* Force T/L/N/NB */
	        //	ID_SPLIT		1801U	/* Unify Peaks */
	        //	ID_REJ			1815U	/* Reject Peak(No Correction) */
	        //	ID_REJ1			1816U	/* Reject Peaks(No Correction) */
	        //	ID_AUTOREJ		1802U	/* Reject Peak(Auto Correct) */
	        //	ID_REJA1		1803U	/* Reject Peaks(Auto Correct) */
	        //	ID_SPBL			1806U	/* Force B Peaks */
	        //	ID_SPVL			1807U	/* Force V Peaks */
	        //	ID_TPKCLEAR		1812U	/* Clear&Inset Peak Start */
	        //	ID_TPKLAST		1813U	/* Clear&Inset Peak End */
	        //	ID_T			1808U	/* Force T */
	        //	ID_L			1809U	/* Force L */
	        //	ID_N			1810U	/* Force N */
	        //	ID_SETLPK		1800U	/* Split Peak N*/
	        //
	        //	ID_AUTOLETC1	1793U	/* Move BL(Auto) */
	        //	ID_KAKAN		1795U	/* Insert Peak(Auto) */
	        //	ID_ALLPKREJ		1814U	/* Reject All Peaks */
	        //	ID_INSERTLTC	1811U	/* Clear&Inset Peak */

            _ppCodeMap.Add(new PpCodeMap((short)1792, "Move BL", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1793, "Move BL(Auto Correct)", (float)0.0, (float)9999.9));
            // Same bounds as the matching Pac entry: in effect unbounded in both directions.
            _ppCodeMap.Add(new PpCodeMap((short)1794, "Move BL(Vertical)", (float)-3.4e+38, (float)3.4e+38));
            _ppCodeMap.Add(new PpCodeMap((short)1795, "Insert Peak", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1796, "Insert Peak(Auto Correct)", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1797, "Insert Peak Start", (float)-3.4e+38, (float)3.4e+38));
            _ppCodeMap.Add(new PpCodeMap((short)1798, "Insert Peak End", (float)-3.4e+38, (float)3.4e+38));
            _ppCodeMap.Add(new PpCodeMap((short)1799, "Split Peak", (float)0.0, (float)0.0));
            // Split Peak N keeps the 2 to 30 range used in the Pac set.
            _ppCodeMap.Add(new PpCodeMap((short)1800, "Split Peak N", (float)2.0, (float)30.0));
            _ppCodeMap.Add(new PpCodeMap((short)1801, "Unify Peaks", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1815, "Reject Peak(No Correction)", (float)0.0, (float)0.0));
            _ppCodeMap.Add(new PpCodeMap((short)1816, "Reject Peaks(No Correction)", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1802, "Reject Peak(Auto Correct)", (float)0.0, (float)0.0));
            _ppCodeMap.Add(new PpCodeMap((short)1803, "Reject Peaks(Auto Correct)", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1804, "Force B/V", (float)0.0, (float)1.0));
            _ppCodeMap.Add(new PpCodeMap((short)1805, "Force T/L/N/NB", (float)0.0, (float)3.0));
            _ppCodeMap.Add(new PpCodeMap((short)1806, "Force B Peaks", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1807, "Force V Peaks", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1811, "Clear&Insert Peak", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1812, "Clear&Insert Peak Start", (float)-3.4e+38, (float)3.4e+38));
            _ppCodeMap.Add(new PpCodeMap((short)1813, "Clear&Insert Peak End", (float)-3.4e+38, (float)3.4e+38));
            _ppCodeMap.Add(new PpCodeMap((short)1808, "Force T Peaks", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1809, "Force L Peaks", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1810, "Force N Peaks", (float)0.0, (float)9999.9));
            _ppCodeMap.Add(new PpCodeMap((short)1814, "Reject All Peaks", (float)0.0, (float)0.0));
        }

        // コードからコマンド文字列に変換 
        internal string CodeToCommand(ushort code)
        {
            // An unknown code yields an empty string, not null.
            string retCommand = "";
            // Linear scan that stops at the first matching code. The order of the Add calls
            // therefore decides the text for any code listed more than once.
            for(int i = 0; i < _ppCodeMap.Count; i++) {
                if(code == _ppCodeMap[i].Code) {
                    retCommand = _ppCodeMap[i].Command;
                    break;
                }
            }

            return retCommand;
        }
    }
}
