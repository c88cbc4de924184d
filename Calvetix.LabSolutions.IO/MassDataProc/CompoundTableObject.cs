/*
 * Holds a compound table, one MassCompoundTable per compound keyed by its ID number, and converts
 * it to and from binary streams. The LCMS path reads and writes a fixed-record stream and a
 * length-prefixed variable stream through COM IStream objects. The GCMS path reads whichever main
 * stream a storage holds and merges it with its extension stream into S_COMPTBL records. It turns
 * each of those into a MassCompoundTable_forGCMS, and on save writes the main, Ex1 and older
 * layouts. Accessors hand out clones, except the Ref methods and GetMassCompoundTblMapRef, which
 * expose live objects. The variable-stream load fills records that the fixed-stream load created,
 * so it must run second.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using System.IO;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// Management of the MassCompoundTable in Mass module
    /// </summary>
    internal class CompoundTableObject
    {
        #region Private Members

        /// <summary>
        /// Compound records keyed by IdNo. The map stays null until a load, SetCompTblLocal or
        /// CopyFrom creates it, and IsLoading reports exactly that. Adding a record under an
        /// existing ID replaces the earlier one.
        /// </summary>
        private Dictionary<Int16, MassCompoundTable> _massCompundTableMap;
        /// <summary>
        /// Mass type handed to Tool.ConvertToInstPrecisionMass by ConvertMZsTo2dps. Changing it
        /// leaves stored display masses as they are until that method runs again.
        /// </summary>
        private MassType _massType;
        /// <summary>
        /// Code page handed to Tool.BytesToString when the main GCMS stream, the Ex1 descriptions
        /// and the LCMS strings are decoded. The older-layout reader decodes without it.
        /// </summary>
        private UInt32 _codePage;

        // Define
        private const int COMPTBL_VERSION_NO_MRM = 2;
        /// <summary>
        /// Name of the main GCMS stream. Its presence selects the first branch of
        /// ReadCompTblParamToStream, and SaveComptblParam writes it.
        /// </summary>
        private const string STMN_COMPOUNDTABLE = "Compound Table2";			            //圧縮ファイル用 2004.07.07
        /// <summary>
        /// Older main stream, read by LoadComptblParamOld and written by SaveComptblParamOld in the
        /// 472-byte record layout.
        /// </summary>
        private const string STMN_COMPOUNDTABLE_V270 = "Compound Table";			        //圧縮ファイル用 2004.07.07
        /// <summary>
        /// Extension stream of the older layout, holding the noise start and end times per record.
        /// LoadComptblParamExOld reads it.
        /// </summary>
        private const string STMN_COMPOUNDTABLE_EX = "Compound Table Ex";		       //圧縮ファイル用 2009.07.21
        /// <summary>
        /// Extension stream paired with the main stream, holding one 128-byte description per
        /// record.
        /// </summary>
        private const string STMN_COMPOUNDTABLE_EX1 = "Compound Table2 Ex1";       //圧縮ファイル用 2004.07.07

        //ｺﾝﾎﾟｳﾝﾄﾞ情報のバージョン情報
        private const short COMPTBL_VERSION = 4;
        /// <summary>
        /// Written as nVersion into the Ex1 header that CreateS_COMPTBL_EX1_inFILE builds for
        /// saving.
        /// </summary>
        private const short COMPTBL_EX1_HEADER_VERSION = 1;

        /// <summary>
        /// Weighting codes as stored in GCMS streams. ConvertFromGcmsWeightedToLssWeighted and its
        /// inverse map them to internal codes, swapping the pairs 2/3 and 4/5.
        /// </summary>
        private const short GCMS_WEIGHTED_REG_DEFAULT = 0;	// default
        private const short GCMS_WEIGHTED_REG_NONE = 1;	    // no weighted
        private const short GCMS_WEIGHTED_REG_C = 2;	    // 1/C
        private const short GCMS_WEIGHTED_REG_C2 = 3;		// 1/C*C
        private const short GCMS_WEIGHTED_REG_A = 4;		// 1/Y
        private const short GCMS_WEIGHTED_REG_A2 = 5;		// 1/Y*Y

        #region Key Identifild Mod 2010.02.22

        private const short CURVE_DEFAULT = 0;    // default
		private const short CURVE_SQUERE = 1;
		private const short CURVE_MULTI = 2;
		private const short CURVE_2NDORDER = 3;
		private const short CURVE_3RDORDER = 4;
		private const short CURVE_SPLINE = 5;
		private const short CURVE_AVE_RFF = 6;
		private const short CURVE_EPA_CLP = 16;    
		
		#endregion

        /// <summary>
        /// Version written into the LCMS fixed-stream header. IsReadable accepts any header version
        /// up to this value, and LoadCompoundTbl_forLCMS reads the extra record trailer for every
        /// version other than 0.
        /// </summary>
        private const int STREAMINFO_VERSION = 1;
        /// <summary>
        /// The only variable-stream version that IsReadableVariable accepts.
        /// SaveCompoundTblVariable_forLCMS writes a local constant with the same value.
        /// </summary>
        private const short COMP_VARIABLE_VERSION = 1;

		#endregion

		#region Member

		/// <summary>
		/// Version read from the main GCMS data by LoadCompoundTbl_forGCMS.
		/// ConvertFromMassCompoundTable writes it back unchanged, so a save with no prior GCMS load
		/// writes 0.
		/// </summary>
		private Int16 S_COMPTBL_PARAM_version;

        /// <summary>
        /// Version from the LCMS fixed-stream header, set by both IsReadable and
        /// LoadCompoundTbl_forLCMS; -1 means no header has been read. The loader uses it to decide
        /// whether each record carries the QMethod/Threshold trailer.
        /// </summary>
        private Int16 _streamVersion = -1;
        /// <summary>
        /// Version read from the variable stream by IsReadableVariable; it stays -1 until then.
        /// </summary>
        private Int16 _streamVersionVariable = -1;

        /// <summary>
        /// Returns True if there are some unsaved modification already.
        /// </summary>
        internal Boolean IsModified { get; private set; }

        /// <summary>
        /// Returns True if data of this object is setup.
        /// </summary>
        internal Boolean IsLoading
        {
            get
            {
                // An allocated but empty map still counts as loaded, so a load of a null or empty
                // stream reports true here.
                if (_massCompundTableMap == null) return false;

                return true;
            }
        }

        /// <summary>
        /// Returns/sets loading mode for standard spectrum or not
        /// </summary>
        internal Boolean IsLoadingStandardSpectrum { get; set; }

        #endregion

        #region Construction

        internal CompoundTableObject(MassType massType = MassType.None, UInt32 codePage = 0)
        {
            // The map is left null, so IsLoading stays false until a load, a set call or CopyFrom.
            IsLoadingStandardSpectrum = false;
            _massType = massType;
            _codePage = codePage;
        }

        #endregion

        #region public API

        /// <summary>
        /// This method changes the value of a member variable.
        /// </summary>
        /// <param name="massType">Changed class type</param>
        internal void SetMassType(MassType massType)
        {
            _massType = massType;
        }
        /// <summary>
        /// This method changes the value of a member variable.
        /// </summary>
        /// <param name="codePage">Changed code page</param>
        internal void SetCodePage(UInt32 codePage)
        {
            _codePage = codePage;
        }
        /// <summary>
        /// This method sets a modified flag for saving a file.
        /// </summary>
        internal void SetModifiedFlag()
        {
            // Nothing else in this class sets the flag. Callers must mark their changes, or
            // SaveComptblParam_forGCMS writes nothing.
            IsModified = true;
        }
        /// <summary>
        /// This method resets a modified flag after saving a file.
        /// </summary>
        internal void ClearModifiedFlag()
        {
            // SaveComptblParam_forGCMS leaves the flag set after writing, so the caller clears it
            // here once a save is done.
            IsModified = false;
        }

        /// <summary>
        /// This method clears the internal data.
        /// </summary>
        internal IoModuleResult ClearContents()
        {
            // Dropping the map returns IsLoading to false. IsModified keeps its value.
            if (_massCompundTableMap != null)
            {
                _massCompundTableMap = null;
            }

            // Standard-spectrum loading mode also goes back to its constructor default of false.
            IsLoadingStandardSpectrum = false;

            return IoModuleResult.S_OK;
        }
        /// <summary>
        /// This method loads Compound Table parameters.
        /// </summary>
        /// <param name="stream">Loaded stream of the CompoundTable.</param>
        internal IoModuleResult LoadCompoundTbl(IStream stream)
        {
            // The generic load and save entry points below all route to the LCMS readers and
            // writers. GCMS data goes through the _forGCMS methods, which take a storage object
            // instead of a stream.
            return LoadCompoundTbl_forLCMS(stream);
        }
        internal IoModuleResult LoadCompoundTblVariable(IStream stream)
        {
            return LoadCompoundTblVariable_forLCMS(stream);
        }
        /// <summary>
        /// Saves use the map directly. When it is null, the exception raised inside
        /// SaveCompoundTbl_forLCMS is caught there and E_FAIL is returned.
        /// </summary>
        internal IoModuleResult SaveCompoundTbl(IStream stream)
        {
            return SaveCompoundTbl_forLCMS(stream);
        }
        internal IoModuleResult SaveCompoundTblVariable(IStream stream)
        {
            return SaveCompoundTblVariable_forLCMS(stream);
        }
        /// <summary>
        /// This method gets a compound table object.
        /// </summary>
        /// <param name="compTblList">Compound table object list</param>
        /// <param name="compId">Compound ID</param>
        /// <param name="compNum">Getting compound number</param>
        /// <returns>Processing result</returns>
        internal IoModuleResult GetCompTable(out List<MassCompoundTable> compTblList, Int16 compId = 1, Int16 compNum = -1)
        {
            IoModuleResult rslt = IoModuleResult.S_OK;
            compTblList = new List<MassCompoundTable>();

            // Fetches compNum consecutive IDs starting at compId, each as a clone; absent IDs are
            // skipped, so the list can hold fewer than compNum entries. With 5 stored tables,
            // compId 1 and compNum -1, compNum becomes 5 and IDs 1 to 5 are tried.
            Int16 total = this.GetCompTblCount();

            // An empty map, or a compNum below -1, gives an empty list with S_OK. A compNum of 0
            // also gives an empty list.
            if (total > 0 && compNum >= -1)
            {
                if (compNum == -1)
                {
                    compNum = total;
                }

                MassCompoundTable compTbl;
                for (Int16 i = 0; i < compNum; i++)
                {
                    // The sum is cast back to Int16 to match the dictionary key type.
                    if (GetCompTblLocal((Int16)(compId + i), out compTbl))
                    {
                        compTblList.Add(compTbl);
                    }
                }
            }

            return rslt;
        }
        internal IoModuleResult SetCompTblLocal(Int32 compId, MassCompoundTable compTbl)
        {
            // Always returns S_OK (the 0 cast to IoModuleResult). The input is cloned, so later
            // edits by the caller do not reach the map. The clone's IdNo is overwritten with
            // compId, so the key and the stored IdNo agree.
            Int32 lRslt = 0;

            // Create copy object to cut a relationship.
            MassCompoundTable wCompoundTable = compTbl.Clone();

            // Set comp ID.
            wCompoundTable.IdNo = (Int16)compId;

            // Setting a table on an unloaded object creates the map, which makes IsLoading true.
            if (_massCompundTableMap == null)
            {
                _massCompundTableMap = new Dictionary<Int16, MassCompoundTable>();
            }

            // Add/Replace.
            _massCompundTableMap[wCompoundTable.IdNo] = wCompoundTable;

            return (IoModuleResult)lRslt;
        }
        internal Int16 GetCompTblCount()
        {
            // A null map counts as zero. Callers treat this count as the highest valid ID, which
            // matches the stored keys only when IDs run from 1 without gaps.
            Int16 RetVal = 0;

            if (_massCompundTableMap != null)
            {
                // 2015/11/30 Change System Int casting, from (int).
                RetVal = (Int16)_massCompundTableMap.Count;
            }
            
            return RetVal;
        }
        internal IoModuleResult GetCompTblOne(out MassCompoundTable compTbl, Int16 compId)
        {
            IoModuleResult lRslt = IoModuleResult.S_OK;
            compTbl = null;

            // Accepts IDs from 1 up to the current count. A table stored under an ID above the
            // count is rejected with E_INVALIDARG, and the table returned is a clone.
            if (GetCompTblCount() >= compId && compId >= 1)
            {
                if (GetCompTblLocal(compId, out compTbl) == false)
                {
                    lRslt = IoModuleResult.E_INVALIDARG;
                }
            }
            else
            {
                lRslt = IoModuleResult.E_INVALIDARG;
            }

            return lRslt;
        }
        internal IoModuleResult GetCompTblOneRef(out MassCompoundTable compTbl, Int16 compId)
        {
            IoModuleResult lRslt = IoModuleResult.S_OK;
            compTbl = null;

            // Same range rule as GetCompTblOne, but returns the stored object itself, so edits
            // made through it change the map directly.
            if (GetCompTblCount() >= compId && compId >= 1)
            {
                if (_massCompundTableMap.ContainsKey(compId))
                {
                    compTbl = _massCompundTableMap[compId];
                }
                else
                {
                    lRslt = IoModuleResult.E_INVALIDARG;
                }
            }
            else
            {
                lRslt = IoModuleResult.E_INVALIDARG;
            }

            return lRslt;
        }
        internal IoModuleResult SetCompTblOne(MassCompoundTable compTbl, Int16 compId)
        {
            // Goes through SetCompTblLocal, so the stored object is a clone carrying compId as its
            // IdNo.
            return this.SetCompTblLocal(compId, compTbl);
        }
        internal Boolean DeleteCompTblLocalAll()
        {
            Boolean RetVal = false;

            // Returns false both when no map exists and when it is already empty. The map object
            // itself is kept, so IsLoading stays true.
            if (_massCompundTableMap != null && _massCompundTableMap.Count > 0)
            {
                _massCompundTableMap.Clear();
                RetVal = true;
            }

            return RetVal;
        }
        internal Boolean GetCompTblLocal(Int16 compId, out MassCompoundTable compTbl)
        {
            compTbl = null;

            // The clone keeps callers from changing the stored record; GetCompTblOneRef is the
            // shared-object variant.
            if (_massCompundTableMap != null && _massCompundTableMap.ContainsKey(compId))
            {
                compTbl = _massCompundTableMap[compId].Clone();
                return true;
            }

            return false;
        }
        internal IoModuleResult GetCompTbl_GcmsNoiseTime(out Int32 lNoiseStart, out Int32 lNoiseEnd, Int16 compId)
        {
            IoModuleResult lRslt = IoModuleResult.S_OK;
            lNoiseStart = 0;
            lNoiseEnd = 0;

            // Reads the noise window of one GCMS record using the same ID range rule. The cast
            // needs the stored object to be a MassCompoundTable_forGCMS, as
            // LoadCompoundTbl_forGCMS stores; any other type throws InvalidCastException. Both
            // outputs stay 0 on an error result.
            if (GetCompTblCount() >= compId && compId >= 1)
            {
                if (_massCompundTableMap.ContainsKey(compId))
                {
                    var tbl = (MassCompoundTable_forGCMS)_massCompundTableMap[compId];
                    lNoiseStart = tbl.lNoiseStartTime;
                    lNoiseEnd = tbl.lNoiseEndTime;
                }
                else
                {
                    lRslt = IoModuleResult.E_INVALIDARG;
                }
            }
            else
            {
                lRslt = IoModuleResult.E_INVALIDARG;
            }
            return lRslt;
        }
        internal IoModuleResult GetCompTbl_GcmsIntegParam(out float Slope, out float Width, out float Drift, Int16 compId)
        {
            IoModuleResult lRslt = IoModuleResult.S_OK;
            Slope = 0;
            Width = 0;
            Drift = 0;

            // Peak integration parameters of one GCMS record, with the same range check and cast
            // requirement as GetCompTbl_GcmsNoiseTime. All three outputs stay 0 on an error
            // result.
            if (GetCompTblCount() >= compId && compId >= 1)
            {
                if (_massCompundTableMap.ContainsKey(compId))
                {
                    var tbl = (MassCompoundTable_forGCMS)_massCompundTableMap[compId];
                    Slope = tbl.pk_slope;
                    Width = tbl.pk_width;
                    Drift = tbl.bs_drift;
                }
                else
                {
                    lRslt = IoModuleResult.E_INVALIDARG;
                }
            }
            else
            {
                lRslt = IoModuleResult.E_INVALIDARG;
            }
            return lRslt;
        }

        /// <summary>
        /// This method sets IdNoIs after group assignment.
        /// </summary>
        internal void SetISTD()
        {
            // For every internal standard (Is or IsRef), writes its IdNo into IdNoIs of each
            // record whose GrNoIs matches, the standard itself included. Example: standard 3 in
            // group 2 sets IdNoIs to 3 on every group-2 record. If two standards share a group,
            // the one the dictionary enumerates last wins.
            if (GetCompTblCount() <= 0 || _massCompundTableMap == null)
            {
                return;
            }

            foreach (var isCompTbl in _massCompundTableMap)
            {
                if (PeakTypes.Is == isCompTbl.Value.Type ||
                    PeakTypes.IsRef == isCompTbl.Value.Type)
                {
                    foreach (var nCompTbl in _massCompundTableMap)
                    {
                        if (isCompTbl.Value.GrNoIs == nCompTbl.Value.GrNoIs)
                        {
                            // Changing a property of a value during enumeration is allowed,
                            // because no dictionary entry is added, removed or replaced.
                            nCompTbl.Value.IdNoIs = isCompTbl.Value.IdNo;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds a separate map of clones, so the two objects share no records. A source with no
        /// map leaves this object's map as it was. IsModified, mass type, code page and the stored
        /// versions are not copied.
        /// </summary>
        internal IoModuleResult CopyFrom(CompoundTableObject fromObj)
        {
            // Create copy map to cut a relationship.
            if (fromObj._massCompundTableMap != null)
            {
                Dictionary<Int16, MassCompoundTable> tempMap = new Dictionary<Int16, MassCompoundTable>();

                foreach (var item in fromObj._massCompundTableMap)
                {
                    tempMap[item.Key] = item.Value.Clone();
                }
                
                _massCompundTableMap = tempMap;
            }

            return IoModuleResult.S_OK;
        }
        /// <summary>
        /// Returns true when the two objects differ, not when they match. Both without a map gives
        /// false; only one without a map gives true. MassCompoundTable.Compare is read the same
        /// way, with false meaning equal records.
        /// </summary>
        internal Boolean Compare(CompoundTableObject srcObj)
        {
            if (srcObj._massCompundTableMap == null && _massCompundTableMap == null)
            {
                return false;
            }
            if(srcObj._massCompundTableMap == null || _massCompundTableMap == null)
            {
                return true;
            }
            // Every key here must exist in the source with an equal record, and the second loop
            // catches keys that only the source has. Example: keys {1,2} against {1} stop on key 2
            // and return true.
            foreach (var item in _massCompundTableMap)
            {
                // Check compound table to another object.
                MassCompoundTable srcVal;
                if (srcObj._massCompundTableMap.TryGetValue(item.Key,out srcVal))
                {
                    if (!item.Value.Compare(srcVal))
                    {
                        continue;
                    }
                }
                return true;
            }
            foreach (var item in srcObj._massCompundTableMap)
            {
                // Check compound table to another object.
                MassCompoundTable srcVal;
                if (_massCompundTableMap.TryGetValue(item.Key, out srcVal))
                {
                    if (!item.Value.Compare(srcVal))
                    {
                        continue;
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// This method sets a new linkage key to the tables with an empty linkage key.
        /// </summary>
        internal void SetLinkageKeyForEmptyKey()
        {
            // Each call to GetNewLinkageKey rescans the map, so a key just assigned counts as used
            // and several unlinked tables get distinct keys. With existing keys {1,3} and two
            // tables at 0, they receive 2 and then 4.
            if (_massCompundTableMap != null)
            {
                foreach (var item in _massCompundTableMap)
                {
                    if (item.Value.LinkageKey == 0)
                    {
                        item.Value.LinkageKey = this.GetNewLinkageKey();
                    }
                }
            }
        }
        /// <summary>
        /// This method gets a new linkage key. The key must be able to split each compounds correctly.
        /// </summary>
        /// <returns></returns>
        internal UInt32 GetNewLinkageKey()
        {
            // If LinkageKey is 0, the table could not been linked.
            UInt32 ret = 1;

            if (_massCompundTableMap != null)
            {
                HashSet<UInt32> usedLinkageKeySet = new HashSet<uint>();
                foreach (var item in _massCompundTableMap.Where(x => x.Value.LinkageKey != 0))
                {
                    usedLinkageKeySet.Add(item.Value.LinkageKey);
                }
                // Linear search for the smallest positive key no record uses; 0 is excluded
                // because it marks an unlinked table. Keys {1,2,4} give 3, and an empty or null
                // map gives 1.
                for (UInt32 i = 1; i < UInt32.MaxValue; i++)
                {
                    if (usedLinkageKeySet.Contains(i) == false)
                    {
                        ret = i;
                        break;
                    }
                }
            }

            return ret;
        }

        #endregion

        /// <summary>
        /// Returns the live map, possibly null. Changes made through it skip the cloning and the
        /// IdNo-equals-key rule that SetCompTblLocal applies.
        /// </summary>
        internal Dictionary<Int16, MassCompoundTable> GetMassCompoundTblMapRef()
        {
            return _massCompundTableMap;
        }

        #region Only for GCMS

        internal IoModuleResult LoadCompoundTbl_forGCMS(LssStgObject stg, CalibrationObject calibObj)
        {
            // Replaces the map with records read from a GCMS storage. It reads and merges the
            // streams, keeps the file version for the later save, and converts each record. Curve
            // coefficients are taken from the calibration object when it has a curve for that ID.
            IoModuleResult lRslt = IoModuleResult.S_OK;

            // 2012.08.14 Mod when object deleted, sometimes not released.
            DeleteCompTblLocalAll();
            // A fresh map is created before reading, so after a failed read IsLoading is true and
            // the table is empty.
            _massCompundTableMap = new Dictionary<Int16, MassCompoundTable>();

            // ｽﾄﾘｰﾑからｺﾝﾎﾟｳﾝﾄﾞﾃｰﾌﾞﾙを取得する
            S_COMPTBL_PARAM pCompTblParam;
            lRslt = ReadCompTblParamToStream(stg, out pCompTblParam);
            // Returns on failure, or when no merged parameter set came back, leaving the map
            // empty.
            if (!lRslt.Succeeded() || pCompTblParam == null)
            {
                return lRslt;
			}

            S_COMPTBL_PARAM_version = pCompTblParam.version;


            // Records are keyed by their stored IdNo, so two records with the same ID keep only
            // the later one.
            for (Int32 i = 0; i < pCompTblParam.id_max; i++)
            {
                // ロードした構造をMassコンポの構造体に変換
                MassCompoundTable_forGCMS massCompTbl;
                Convert_S_COMPTBL_PARAM_to_MassCompoundTable(pCompTblParam.comp_tbl[i], out massCompTbl);

                // Calibration
                //外部変更を受けてキャリブレーションを優先する
                CalibCurve calibCurve = new CalibCurve();
                // Convert_S_COMPTBL_PARAM_to_MassCompoundTable sets F3 to F0 to 0. A record
                // without a curve in calibObj therefore keeps all four at 0.
                if (calibObj.GetCalCurve(calibCurve, massCompTbl.IdNo) == true)
                {
                    massCompTbl.F3 = calibCurve.F3;
                    massCompTbl.F2 = calibCurve.F2;
                    massCompTbl.F1 = calibCurve.F1;
                    massCompTbl.F0 = calibCurve.F0;
                }
                _massCompundTableMap[massCompTbl.IdNo] = massCompTbl;
            }

            return lRslt;
        }

        /// <summary>
        /// This method loads Gcms version CompoundTable param stream and converts it to CompoundTableObject class.
        /// </summary>
        private IoModuleResult ReadCompTblParamToStream(LssStgObject stg, out S_COMPTBL_PARAM pCompTblParam)
        {
            pCompTblParam = null;
            IoModuleResult lRslt = IoModuleResult.S_OK;

            // Picks the reader by checking which stream exists, in this order: the main stream
            // with its Ex1 extension, then the older stream with its noise extension, then the
            // last branch. A failure code from any step is returned as it is.
            if (stg.IsStreamExist(STMN_COMPOUNDTABLE)) // Load version2.8b~
            {
                GcmsCompoundTableParam oldItem;
                lRslt = LoadComptblParam(stg, out oldItem);

                if (lRslt.Succeeded())
                {
                    // Main-stream versions up to COMPTBL_VERSION_NO_MRM are refused with
                    // E_INVALIDARG before any merge.
                    if (oldItem.Version <= COMPTBL_VERSION_NO_MRM)
                    {
                        // MRM情報のないis_grnoを1で表示してしまう障害が発生してしまうので、バージョンが古い場合はエラーとする
                        lRslt = IoModuleResult.E_INVALIDARG;
                        return lRslt;
                    }
                }

                S_COMPTBL_EX1_HEADER_inFile expandInfo;
                // A missing or unreadable Ex1 stream returns its failure code, and no merged table
                // is built.
                lRslt = LoadComptblParamEx(stg, out expandInfo);

                if (lRslt.Succeeded())
                {
                    lRslt = MergeToS_COMPTBL_PARAM(out pCompTblParam, oldItem, expandInfo);
                }
            }
            else if (stg.IsStreamExist(STMN_COMPOUNDTABLE_V270)) // Load version or ver2.74a2~2.75
            {
                S_COMPTBL_PARAM_OLD pCompTblParamOld;
                // The noise extension is read only after the older main stream has loaded.
                lRslt = LoadComptblParamOld(stg, out pCompTblParamOld);
                S_COMPTBL_PARAM_EX_OLD pCompTblParamExOld = null;

                if (lRslt.Succeeded())
                {
                    lRslt = LoadComptblParamExOld(stg, out pCompTblParamExOld);
                }

                if (lRslt.Succeeded())
                {
                    // This merge stamps COMPTBL_VERSION as the version, so the clearing step below
                    // skips these records and the merge's own zeroing applies instead.
                    lRslt = MergeToS_COMPTBL_PARAM(out pCompTblParam, pCompTblParamOld, pCompTblParamExOld);
                }
            }
            else // Load Ver.2.8RC~2.9RC
            {
                S_COMPTBL_PARAM_OLD pCompTblParamOld;
                lRslt = LoadComptblParamOld(stg, out pCompTblParamOld);

                if (lRslt.Succeeded())
                {
                    S_COMPTBL_EX1_HEADER_inFile expandInfo;
                    lRslt = LoadComptblParamEx(stg, out expandInfo);
                }
            }

            // Convert S_COMPTBL_PARAM struct
            if (pCompTblParam != null && pCompTblParam.version < COMPTBL_VERSION)
            {
                // For versions below COMPTBL_VERSION, such as a version-3 main stream, the display
                // flag, specific-compound flag, threshold and description are reset to 0 or empty,
                // whatever the file held.
                for (int i = 0; i < pCompTblParam.id_max; i++)
                {
                    S_COMPTBL compTble = pCompTblParam.comp_tbl[i];

                    compTble.byDisplay = 0;
                    compTble.bySpecificComp = 0;
                    compTble.dThreshold = 0;
                    compTble.szDescription = "";
                }
            }

            return lRslt;
        }

        #region Load

        /// <summary>
        /// GCMS Compound table param loader.
        /// </summary>
        private IoModuleResult LoadComptblParam(LssStgObject stg, out GcmsCompoundTableParam result)
        {
            result = null;
            IStream subStream = null;
            try
            {
                // Returns the storage's result unchanged when the stream cannot be opened. The
                // finally block closes the stream whenever it was obtained, whether on success,
                // early return or exception.
                IoModuleResult lRslt = stg.GetStream(STMN_COMPOUNDTABLE, out subStream);
                if (lRslt != IoModuleResult.S_OK)
                {
                    return lRslt;
                }

                // The whole stream is copied into memory first. Layout: Int16 count, Int16 version
                // and 28 skipped bytes, a 32-byte header, then count records of 512 bytes each.
                // Ten records therefore make 5152 bytes.
                using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(subStream))))
                {
                    result = new GcmsCompoundTableParam();
                    result.IdMax = reader.ReadInt16();
                    result.Version = reader.ReadInt16();
                    reader.ReadBytes(28);
                    result.CompTbl = new GcmsCompoundTable[result.IdMax];

                    for (int i = 0; i < result.IdMax; i++)
                    {
                        GcmsCompoundTable table = new GcmsCompoundTable();

                        table.IdNo = reader.ReadInt16();
                        table.Type = reader.ReadInt16();
                        table.IsGroupNo = reader.ReadInt16();
                        table.IsIdNo = reader.ReadInt16();
                        table.GroupNo = reader.ReadInt16();
                        table.Mass = reader.ReadUInt16();
                        table.RetentionTime = reader.ReadInt32();
                        table.StartProcessingTime = reader.ReadInt32();
                        table.EndProcessingTime = reader.ReadInt32();
                        table.PeakWidth = reader.ReadSingle();
                        table.BaseDrift = reader.ReadSingle();
                        table.PeakSlope = reader.ReadSingle();
                        table.TimeProgramUseFlag = reader.ReadInt16();
                        table.WindowBandFlag = reader.ReadInt16();
                        table.MultiPeakIdentify = reader.ReadInt16();
                        table.MinSimilarityIndex = reader.ReadInt16();
                        table.Band = reader.ReadInt32();
                        table.CalcBy = reader.ReadInt16();
                        table.Function = reader.ReadInt16();
                        // The weighting code is converted from the file code to the internal code
                        // here and back again in SaveComptblParam. A file value of 2 is held as 3
                        // and written as 2 again.
                        table.WeightedRegression = ConvertFromGcmsWeightedToLssWeighted(reader.ReadInt16());
                        table.ZeroThrough = reader.ReadInt16();
                        table.RecoveryBlankConc = reader.ReadDouble();
                        // Name and unit are fixed 128- and 8-byte fields, decoded with _codePage.
                        table.CompoundName = Tool.BytesToString(reader.ReadBytes(128), _codePage);
                        table.Unit = Tool.BytesToString(reader.ReadBytes(8), _codePage);
                        table.Conc = new float[64];
                        for (int j = 0; j < table.Conc.Length; j++)
                        {
                            table.Conc[j] = reader.ReadSingle();
                        }
                        table.Additive = reader.ReadSingle();
                        table.ConcContinuing = reader.ReadSingle();
                        table.EventNo = reader.ReadInt16();
                        // Two skipped bytes after EventNo put RetentionIndex at offset 468 of the
                        // record.
                        reader.ReadBytes(2);
                        table.RetentionIndex = reader.ReadSingle();
                        table.NoiseStartTime = reader.ReadInt32();
                        table.NoiseEndTime = reader.ReadInt32();
                        table.KeyId = reader.ReadUInt32();
                        table.MRMPrecursorMass = reader.ReadUInt16();
                        table.StdID = reader.ReadInt16();
                        table.PeakCoeff = reader.ReadDouble();
                        // With this 4-byte skip, PeakCoeff sits at offset 488 and, after two flag
                        // bytes and two skipped bytes, Threshold sits at 504. Both are multiples
                        // of 8, and the record ends at 512.
                        reader.ReadBytes(4);
                        table.ByDisplay = reader.ReadByte();
                        table.BySpecificComp = reader.ReadByte();
                        reader.ReadBytes(2);
                        table.Threshold = reader.ReadDouble();

                        result.CompTbl[i] = table;
                    }
                }

                // Event numbers below 1 are raised to 1, matching the rule
                // ChangeCOMPTBLOldMemberAccordingVersion applies to the older layout.
                if (lRslt.Succeeded())
                {
                    for (int i = 0; i < result.IdMax; i++)
                    {
                        if (result.CompTbl[i].EventNo < 1)
                        {
                            result.CompTbl[i].EventNo = 1;
                        }
                    }
                }

                return lRslt;
            }
            finally
            {
                if (subStream != null)
                {
                    stg.CloseStream(subStream);
                }
            }
        }

        /// <summary>
        /// GCMS S_COMPTBL_EX1_HEADER_inFile param loader.
        /// </summary>
        private IoModuleResult LoadComptblParamEx(LssStgObject stg, out S_COMPTBL_EX1_HEADER_inFile result)
        {
            result = null;
            IStream subStream = null;
            try
            {
                IoModuleResult lRslt = stg.GetStream(STMN_COMPOUNDTABLE_EX1, out subStream);
                if (lRslt != IoModuleResult.S_OK)
                {
                    return lRslt;
                }

                // Layout: Int16 version, Int16 record count and 12 skipped bytes, a 16-byte
                // header. Each record is a 128-byte description followed by 64 skipped bytes, 192
                // bytes in all.
                using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(subStream))))
                {
                    result = new S_COMPTBL_EX1_HEADER_inFile();
                    result.nVersion = reader.ReadInt16();
                    result.nDataNumber = reader.ReadInt16();
                    reader.ReadBytes(12);
                    // nDataNumber can differ from the main stream's count. The merge takes a
                    // description only for indexes below nDataNumber.
                    result.ex1 = new S_COMPTBL_EX1_inFile[result.nDataNumber];

                    for (int i = 0; i < result.nDataNumber; i++)
                    {
                        S_COMPTBL_EX1_inFile table = new S_COMPTBL_EX1_inFile();
                        table.szDescription = Tool.BytesToString(reader.ReadBytes(128), _codePage);
                        reader.ReadBytes(64);
                        result.ex1[i] = table;
                    }
                }

                return lRslt;
            }
            finally
            {
                if (subStream != null)
                {
                    stg.CloseStream(subStream);
                }
            }
        }

        /// <summary>
        /// GCMS Compound table old param loader. ver.2.6～
        /// </summary>
        private IoModuleResult LoadComptblParamOld(LssStgObject stg, out S_COMPTBL_PARAM_OLD result)
        {
            result = null;
            IStream subStream = null;
            try
            {
                IoModuleResult lRslt = stg.GetStream(STMN_COMPOUNDTABLE_V270, out subStream);
                if (lRslt != IoModuleResult.S_OK)
                {
                    return lRslt;
                }

                // Same 32-byte header as the main stream. Each record is the first 472 bytes of
                // the main layout, ending at RetentionIndex, with no noise, key, MRM, coefficient
                // or threshold fields.
                using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(subStream))))
                {
                    result = new S_COMPTBL_PARAM_OLD();
                    result.id_max = reader.ReadInt16();
                    result.version = reader.ReadInt16();
                    reader.ReadBytes(28);
                    result.comp_tbl = new S_COMPTBL_OLD[result.id_max];

                    for (int i = 0; i < result.id_max; i++)
                    {
                        S_COMPTBL_OLD table = new S_COMPTBL_OLD();

                        table.id_no = reader.ReadInt16();
                        table.type = reader.ReadInt16();
                        table.is_grno = reader.ReadInt16();
                        table.is_idno = reader.ReadInt16();
                        table.group_no = reader.ReadInt16();
                        table.mass = reader.ReadUInt16();
                        table.rt = reader.ReadInt32();
                        table.start_ptime = reader.ReadInt32();
                        table.end_ptime = reader.ReadInt32();
                        table.pk_width = reader.ReadSingle();
                        table.bs_drift = reader.ReadSingle();
                        table.pk_slope = reader.ReadSingle();
                        table.tp_flag = reader.ReadInt16();
                        table.wb_flag = reader.ReadInt16();
                        table.multi_peak_identify = reader.ReadInt16();
                        table.min_si = reader.ReadInt16();
                        table.band = reader.ReadInt32();
                        table.calc_by = reader.ReadInt16();
                        table.function = reader.ReadInt16();
                        table.weighted_regression = reader.ReadInt16();
                        table.zero_through = reader.ReadInt16();
                        table.recovery_blank_conc = reader.ReadDouble();
                        // Name and unit are decoded with the default of Tool.BytesToString, not
                        // with _codePage.
                        table.name = Tool.BytesToString(reader.ReadBytes(128));
                        table.unit = Tool.BytesToString(reader.ReadBytes(8));
                        table.conc = new float[64];
                        for (int j = 0; j < table.conc.Length; j++)
                        {
                            table.conc[j] = reader.ReadSingle();
                        }
                        table.additive = reader.ReadSingle();
                        table.conc_cont = reader.ReadSingle();
                        table.nEvent = reader.ReadInt16();
                        reader.ReadBytes(2);
                        table.fRetIndex = reader.ReadSingle();

                        result.comp_tbl[i] = table;
                    }
                }

                // Version fix-ups run on the raw records before the merge sees them.
                ChangeCOMPTBLOldMemberAccordingVersion(result.comp_tbl, result.id_max, result.version);

                return lRslt;
            }
            finally
            {
                if (subStream != null)
                {
                    stg.CloseStream(subStream);
                }
            }
        }

        /// <summary>
        /// This method corrects the members of the legacy structures according to their version.
        /// </summary>
        private void ChangeCOMPTBLOldMemberAccordingVersion(S_COMPTBL_OLD[] pCompTbl, Int16 nMaxId, Int16 nVersion)
        {
            // Version 0: a drift of 0 or below becomes -1. Versions 0 and 1: every event number
            // becomes 1. Any version: event numbers below 1 become 1. A version-0 record with
            // drift 0 and event 5 ends with drift -1 and event 1.
            if (nVersion == 0)
            {
                for (int i = 0; i < nMaxId; i++)
                {
                    if (pCompTbl[i].bs_drift <= 0)
                    {
                        pCompTbl[i].bs_drift = -1;
                    }
                }
            }

            if (nVersion <= 1)
            {
                for (int i = 0; i < nMaxId; i++)
                {
                    pCompTbl[i].nEvent = 1;
                }
            }

            for (int i = 0; i < nMaxId; i++)
            {
                if (pCompTbl[i].nEvent < 1)
                {
                    pCompTbl[i].nEvent = 1;
                }
            }
        }

        /// <summary>
        /// GCMS Compound table old expanded param loader.
        /// </summary>
        private IoModuleResult LoadComptblParamExOld(LssStgObject stg, out S_COMPTBL_PARAM_EX_OLD result)
        {
            result = null;
            IStream subStream = null;
            try
            {
                IoModuleResult lRslt = stg.GetStream(STMN_COMPOUNDTABLE_EX, out subStream);
                if (lRslt != IoModuleResult.S_OK)
                {
                    return lRslt;
                }

                // The header is an Int16 count plus 66 skipped bytes, 68 in all. Each 140-byte
                // record holds the ID, 2 skipped bytes, noise start and end times and 128 skipped
                // bytes. The merge pairs these records with the main ones by index, not by the
                // stored ID.
                using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(subStream))))
                {
                    result = new S_COMPTBL_PARAM_EX_OLD();
                    result.id_max = reader.ReadInt16();
                    reader.ReadBytes(64);
                    reader.ReadBytes(2);
                    result.comp_tbl_ex = new S_COMPTBL_EX_OLD[result.id_max];

                    for (int i = 0; i < result.id_max; i++)
                    {
                        S_COMPTBL_EX_OLD table = new S_COMPTBL_EX_OLD();
                        table.id_no = reader.ReadInt16();
                        reader.ReadBytes(2);
                        table.lNoiseStartTime = reader.ReadInt32();
                        table.lNoiseEndTime = reader.ReadInt32();
                        reader.ReadBytes(128);
                        result.comp_tbl_ex[i] = table;
                    }
                }

                return lRslt;
            }
            finally
            {
                if (subStream != null)
                {
                    stg.CloseStream(subStream);
                }
            }
        }

        #endregion

        #region New structures

        /// <summary>
        /// Merged in-memory form that every GCMS reader converges on and that the save path starts
        /// from. id_max gives the number of entries used in comp_tbl.
        /// </summary>
        private class S_COMPTBL_PARAM
        {
            public Int16 id_max;
            public Int16 version;
            public S_COMPTBL[] comp_tbl = null;		//ｺﾝﾎﾟｳﾝﾄﾞﾃｰﾌﾞﾙ情報
        }

        /// <summary>
        /// Union of the main-stream record, the older extension's noise times and the Ex1
        /// description. Fields that an input layout lacks are set to 0 or empty by the merge.
        /// </summary>
        private class S_COMPTBL
        {
            public Int16 id_no;						//ID No
            public Int16 type;						//ﾋﾟｰｸ情報
            public Int16 is_grno;					//内部標準のｸﾞﾙｰﾌﾟ番号
            public Int16 is_idno;					//内部標準のID No
            public Int16 group_no;					//ｸﾞﾙｰﾌﾟ番号
            public UInt16 mass;						//質量
            public Int32 rt;						//Rt=リテンションタイム
            public Int32 start_ptime;			//start processing time
            public Int32 end_ptime;				//end processing time
            public float pk_width;				//ピーク幅
            public float bs_drift;				//ドリフト角度
            public float pk_slope;				//ピーク傾き
            public Int16 tp_flag;					//Time Progr
            public Int16 wb_flag;					//wb band
            public Int16 multi_peak_identify;	// Multi Peak...
            public Int16 min_si;					//ピーク識別:SI
            public Int32 band;					//ピーク識別:Band
            public Int16 calc_by;					//Calc By
            public Int16 function;				//fnc overlap
            public Int16 weighted_regression;	// weighted
            public Int16 zero_through;			//Zero Thought
            public double recovery_blank_conc;	//Recovery Std Blk.Conc.
            public string name;					//化合物名
            public string unit;					//濃度単位
            public float[] conc;					//Std.Conc./Response Factor
            public float additive;				//Add.factor
            public float conc_cont;				// 含量
            public Int16 nEvent;					// Event No
            public float fRetIndex;				//RetentionIndex
            public Int32 lNoiseStartTime;		// ＮＯＩＳＥモード設定の処理開始時間  (ms単位)
            public Int32 lNoiseEndTime;		// ＮＯＩＳＥモード設定の処理終了時間   (ms単位）
            public uint key_id;					//キー化合物ID
            public UInt16 wMRMPrecursorMass;		// プレカーサ親イオン質量
            public Int16 stdID;					// 標準試料ID
            public double peakCoeff;				// ピーク強度重み付け
            public Byte byDisplay;				// 計算出力を行うか否か  (0:No Set 1:No Display 2:Display)
            public Byte bySpecificComp;			// 特定化合物に指定されているかどうか (0:off 1;on)
            public double dThreshold;				// 選択検出/SIM検出閾値


            public string szDescription;				// 説明

        }

        /// <summary>
        /// In-memory form of the Ex1 stream. ex1 holds nDataNumber descriptions in record order.
        /// </summary>
        private class S_COMPTBL_EX1_HEADER_inFile
        {
            public Int16 nVersion;					//このヘッダ構造体のバージョン、今のところ1
            public Int16 nDataNumber;				//ex1の要素数
            public S_COMPTBL_EX1_inFile[] ex1 = null;
        }

        private class S_COMPTBL_EX1_inFile
        {
            public string szDescription;				//説明
        }

        #region Old structures

        /// <summary>
        /// Contents of the older main stream. Its version drives
        /// ChangeCOMPTBLOldMemberAccordingVersion.
        /// </summary>
        private class S_COMPTBL_PARAM_OLD
        {
            public Int16 id_max;	//作成数
            public Int16 version;	//基本構造バージョン
            public S_COMPTBL_OLD[] comp_tbl = null;		//ｺﾝﾎﾟｳﾝﾄﾞﾃｰﾌﾞﾙ情報
        }

        private class S_COMPTBL_OLD
        {
            public Int16 id_no;						//ID No,ﾃｰﾌﾞﾙﾛｰﾀﾞで保存される
            public Int16 type;						//ﾋﾟｰｸ情報
            public Int16 is_grno;							//内部標準のｸﾞﾙｰﾌﾟ番号
            public Int16 is_idno;							//内部標準のID No
            public Int16 group_no;						//ｸﾞﾙｰﾌﾟ番号
            public UInt16 mass;						// 質量
            public Int32 rt;							// Rt
            public Int32 start_ptime;					// start processing time
            public Int32 end_ptime;					// end processing time
            public float pk_width;						// ピーク幅
            public float bs_drift;						// ドリフト角度
            public float pk_slope;						// ピーク傾き
            public Int16 tp_flag;						// Time Progr
            public Int16 wb_flag;						// wb band
            public Int16 multi_peak_identify;				// Multi Peak...
            public Int16 min_si;						// ﾋﾟｰｸ識別:SI
            public Int32 band;							// ﾋﾟｰｸ識別:Band
            public Int16 calc_by;						// Calc By
            public Int16 function;						// fnc overlap
            public Int16 weighted_regression;				// weighted
            public Int16 zero_through;						//Zero Thought
            public double recovery_blank_conc;				//Recovery Std Blk.Conc.
            public string name;						//化合物名
            public string unit;						//濃度単位
            public float[] conc;                       //Std.Conc./Response Factor
            public float additive;						// Add.factor
            public float conc_cont;					// 含量
            public Int16 nEvent;						// Event No
            public float fRetIndex;					//RetentionIndex
        }

        /// <summary>
        /// Noise extension of the older layout. comp_tbl_ex is paired with the older comp_tbl by
        /// index.
        /// </summary>
        private class S_COMPTBL_PARAM_EX_OLD
        {
            public Int16 id_max;
            public S_COMPTBL_EX_OLD[] comp_tbl_ex = null;
        }

        private class S_COMPTBL_EX_OLD
        {
            public Int16 id_no;					//ID No
            public Int32 lNoiseStartTime;			//   ＮＯＩＳＥモード設定の処理開始時間  (ms単位)
            public Int32 lNoiseEndTime;			//   ＮＯＩＳＥモード設定の処理終了時間  (ms単位）
        }

        #endregion

        #endregion

        /// <summary>
        /// GCMS variant of MassCompoundTable that keeps the fields the base record has no place
        /// for, so a load followed by a save writes them back. Its overrides report byDisplay and
        /// bySpecificComp to the base class.
        /// </summary>
        internal class MassCompoundTable_forGCMS : MassCompoundTable
        {
            public float pk_width;						// ピーク幅
            public float bs_drift;						// ドリフト角度
            public float pk_slope;						// ピーク傾き
            public Int16 tp_flag;						// Time Progr
            public Int16 multi_peak_identify;				// Multi Peak...
            public Int32 lNoiseStartTime;			// ＮＯＩＳＥモード設定の処理開始時間  (ms単位)
            public Int32 lNoiseEndTime;			// ＮＯＩＳＥモード設定の処理終了時間  (ms単位）
            public Byte byDisplay;					// 計算出力を行うか否か  (0:No Set 1:No Disp 2:Output)
            public Byte bySpecificComp;				// 特定化合物に指定されているかどうか (0:off 1;on)

            protected override byte GetDisplayOnAcquisition()
            {
                return byDisplay;
            }

            protected override byte GetSpecificCompound()
            {
                return bySpecificComp;
            }
        }

        #region Save



        /// <summary>
        /// GCMS Compound table param saver.
        /// </summary>
        private IoModuleResult SaveComptblParam(LssStgObject stg, GcmsCompoundTableParam param)
        {
            // Writes the same 32-byte header and 512-byte records that LoadComptblParam reads.
            // Each Write must keep the type the reader expects for that field, since BinaryWriter
            // picks the byte count from the argument's static type.
            IoModuleResult lRslt = IoModuleResult.S_OK;
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(ms))
            {
                // Save
                writer.Write(param.IdMax);
                writer.Write(param.Version);
                writer.Write(new byte[28]);

                for (int i = 0; i < param.IdMax; i++)
                {
                    GcmsCompoundTable table = param.CompTbl[i];

                    writer.Write(table.IdNo);
                    writer.Write(table.Type);
                    writer.Write(table.IsGroupNo);
                    writer.Write(table.IsIdNo);
                    writer.Write(table.GroupNo);
                    writer.Write(table.Mass);
                    writer.Write(table.RetentionTime);
                    writer.Write(table.StartProcessingTime);
                    writer.Write(table.EndProcessingTime);
                    writer.Write(table.PeakWidth);
                    writer.Write(table.BaseDrift);
                    writer.Write(table.PeakSlope);
                    writer.Write(table.TimeProgramUseFlag);
                    writer.Write(table.WindowBandFlag);
                    writer.Write(table.MultiPeakIdentify);
                    writer.Write(table.MinSimilarityIndex);
                    writer.Write(table.Band);
                    writer.Write(table.CalcBy);
                    writer.Write(table.Function);
                    writer.Write(ConvertFromLssWeightedToGcmsWeighted(table.WeightedRegression));
                    writer.Write(table.ZeroThrough);
                    writer.Write(table.RecoveryBlankConc);
                    // Name and unit are written into fixed 128- and 8-byte fields by
                    // Tool.StringToBytes.
                    writer.Write(Tool.StringToBytes(table.CompoundName,128));
                    writer.Write(Tool.StringToBytes(table.Unit,8));
                    // The reader consumes exactly 64 floats here, so Conc must hold 64 values for
                    // the record to stay 512 bytes.
                    for (int j = 0; j < table.Conc.Length; j++)
                    {
                        writer.Write(table.Conc[j]);
                    }
                    writer.Write(table.Additive);
                    writer.Write(table.ConcContinuing);
                    writer.Write(table.EventNo);
                    writer.Write(new byte[2]);
                    writer.Write(table.RetentionIndex);
                    writer.Write(table.NoiseStartTime);
                    writer.Write(table.NoiseEndTime);
                    writer.Write(table.KeyId);
                    writer.Write(table.MRMPrecursorMass);
                    writer.Write(table.StdID);
                    writer.Write(table.PeakCoeff);
                    writer.Write(new byte[4]);
                    writer.Write(table.ByDisplay);
                    writer.Write(table.BySpecificComp);
                    writer.Write(new byte[2]);
                    writer.Write(table.Threshold);
                }
                byte[] Data = ms.ToArray();
                // The stream is opened for saving and overwritten, then cut to Data.Length, so
                // bytes from a longer earlier write do not remain after the new data.
                stg.GetStreamSave(STMN_COMPOUNDTABLE, out IStream subStream);
                CompoundFile.WriteStream(subStream, Data);
                subStream.SetSize(Data.Length);
                stg.CloseStream(subStream);
            }
            return lRslt;
        }



        /// <summary>
        /// ver2.7 検量線重み付け値をver2.8に変更 2009.07.15
        /// </summary>
        private Int16 ConvertFromGcmsWeightedToLssWeighted(Int16 GcmsWeighted)
        {
            // Maps the file code to the internal code: 0 and 1 pass through, 2 and 3 swap, 4 and 5
            // swap, and anything else becomes 0. ConvertFromLssWeightedToGcmsWeighted is the exact
            // inverse for 0 to 5.
            switch(GcmsWeighted)
            {
                case GCMS_WEIGHTED_REG_DEFAULT:
                    return 0;
                case GCMS_WEIGHTED_REG_NONE:
                    return 1;
                case GCMS_WEIGHTED_REG_C:
                    return 3;
                case GCMS_WEIGHTED_REG_C2:
                    return 2;
                case GCMS_WEIGHTED_REG_A:
                    return 5;
                case GCMS_WEIGHTED_REG_A2:
                    return 4;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// ver2.8   検量線重み付け値をver2.8→v1 に変更 2009.07.20
        /// </summary>
        private Int16 ConvertFromLssWeightedToGcmsWeighted(Int16 LssWeighted)
        {
            // Inverse of the mapping above. Unknown internal codes are written as
            // GCMS_WEIGHTED_REG_DEFAULT.
            switch(LssWeighted)
            {
                case 0:
                    return GCMS_WEIGHTED_REG_DEFAULT;
                case 1:
                    return GCMS_WEIGHTED_REG_NONE;
                case 3:
                    return GCMS_WEIGHTED_REG_C;
                case 2:
                    return GCMS_WEIGHTED_REG_C2;
                case 5:
                    return GCMS_WEIGHTED_REG_A;
                case 4:
                    return GCMS_WEIGHTED_REG_A2;
                default:
                    return GCMS_WEIGHTED_REG_DEFAULT;

            }
        }

        /// <summary>
        /// GCMS S_COMPTBL_EX1_HEADER_inFile param saver.
        /// </summary>
        private IoModuleResult SaveComptblParamEx(LssStgObject stg, S_COMPTBL_EX1_HEADER_inFile param)
        {
            // Writes the 16-byte Ex1 header and one 192-byte block per description, the layout
            // LoadComptblParamEx reads. The 64 trailing bytes of each block are zeros.
            IoModuleResult lRslt = IoModuleResult.S_OK;
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(ms))
            {
                // Save
                writer.Write(param.nVersion);
                writer.Write(param.nDataNumber);
                writer.Write(new byte[12]);
                for (int i = 0; i < param.nDataNumber; i++)
                {
                    S_COMPTBL_EX1_inFile table = param.ex1[i];
                    writer.Write(Tool.StringToBytes(table.szDescription, 128));
                    writer.Write(new byte[64]);
                }
                byte[] Data = ms.ToArray();
                stg.GetStreamSave(STMN_COMPOUNDTABLE_EX1, out IStream subStream);
                CompoundFile.WriteStream(subStream, Data);
                subStream.SetSize(Data.Length);
                stg.CloseStream(subStream);
            }

            return lRslt;
        }

        /// <summary>
        /// GCMS Compound table old param saver. ver.2.6～
        /// </summary>
        private IoModuleResult SaveComptblParamOld(LssStgObject stg, S_COMPTBL_PARAM_OLD param)
        {
            // Writes the older 32-byte header and 472-byte records that LoadComptblParamOld reads.
            // Name and unit go through the default encoding of Tool.StringToBytes.
            IoModuleResult lRslt = IoModuleResult.S_OK;
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(ms))
            {
                // Save
                writer.Write(param.id_max);
                writer.Write(param.version);
                writer.Write(new byte[28]);

                for (int i = 0; i < param.id_max; i++)
                {
                    S_COMPTBL_OLD table = param.comp_tbl[i];

                    writer.Write(table.id_no);
                    writer.Write(table.type);
                    writer.Write(table.is_grno);
                    writer.Write(table.is_idno);
                    writer.Write(table.group_no);
                    writer.Write(table.mass);
                    writer.Write(table.rt);
                    writer.Write(table.start_ptime);
                    writer.Write(table.end_ptime);
                    writer.Write(table.pk_width);
                    writer.Write(table.bs_drift);
                    writer.Write(table.pk_slope);
                    writer.Write(table.tp_flag);
                    writer.Write(table.wb_flag);
                    writer.Write(table.multi_peak_identify);
                    writer.Write(table.min_si);
                    writer.Write(table.band);
                    writer.Write(table.calc_by);
                    writer.Write(table.function);
                    writer.Write(table.weighted_regression);
                    writer.Write(table.zero_through);
                    writer.Write(table.recovery_blank_conc);
                    writer.Write(Tool.StringToBytes(table.name, 128));
                    writer.Write(Tool.StringToBytes(table.unit, 8));
                    // Assigning a fresh 64-element array fixes this block at 64 floats, whatever
                    // length the record's array had.
                    table.conc = new float[64]; // 2016/07/20 このコードがないと配列領域外アクセスをすることがある。
                    for (int j = 0; j < table.conc.Length; j++)
                    {
                        writer.Write(table.conc[j]);
                    }
                    writer.Write(table.additive);
                    writer.Write(table.conc_cont);
                    writer.Write(table.nEvent);
                    writer.Write(new byte[2]);
                    writer.Write(table.fRetIndex);
                }
                byte[] Data = ms.ToArray();
                stg.GetStreamSave(STMN_COMPOUNDTABLE_V270, out IStream subStream);
                CompoundFile.WriteStream(subStream, Data);
                subStream.SetSize(Data.Length);
                stg.CloseStream(subStream);
            }
            return lRslt;
        }

        #endregion



        /// <summary>
        /// This method merges from 2 legacy class to new class.
        /// </summary>
        private IoModuleResult MergeToS_COMPTBL_PARAM(out S_COMPTBL_PARAM pCompTblParam, GcmsCompoundTableParam pCompTblParamInFile, S_COMPTBL_EX1_HEADER_inFile pCompTblEx1HeaderInFile)
        {
            pCompTblParam = null;
            IoModuleResult lRslt = IoModuleResult.S_OK;

            // Copies every main-stream record field by field into S_COMPTBL and attaches the Ex1
            // description of the same index when there is one. The file version is kept, and Conc
            // is shared by reference, not copied.
            pCompTblParam = new S_COMPTBL_PARAM();
            pCompTblParam.comp_tbl = new S_COMPTBL[pCompTblParamInFile.IdMax];
            pCompTblParam.version = pCompTblParamInFile.Version;
            pCompTblParam.id_max = pCompTblParamInFile.IdMax;

            for (int table_num = 0; table_num < pCompTblParamInFile.IdMax; table_num++)
            {
                S_COMPTBL structInFile = new S_COMPTBL();
                GcmsCompoundTable commonTable = pCompTblParamInFile.CompTbl[table_num];
                S_COMPTBL_EX1_inFile ex1TableSpecial = null;
                // A null Ex1 header, or a description list shorter than the record list, leaves
                // szDescription null for the remaining records.
                if (pCompTblEx1HeaderInFile != null && table_num < pCompTblEx1HeaderInFile.nDataNumber)
                {
                    ex1TableSpecial = pCompTblEx1HeaderInFile.ex1[table_num];
                }

                structInFile.id_no = commonTable.IdNo;
                structInFile.type = commonTable.Type;
                structInFile.is_grno = commonTable.IsGroupNo;
                structInFile.is_idno = commonTable.IsIdNo;
                structInFile.group_no = commonTable.GroupNo;
                structInFile.mass = commonTable.Mass;
                structInFile.rt = commonTable.RetentionTime;
                structInFile.start_ptime = commonTable.StartProcessingTime;
                structInFile.end_ptime = commonTable.EndProcessingTime;
                structInFile.pk_width = commonTable.PeakWidth;
                structInFile.bs_drift = commonTable.BaseDrift;
                structInFile.pk_slope = commonTable.PeakSlope;
                structInFile.tp_flag = commonTable.TimeProgramUseFlag;
                structInFile.wb_flag = commonTable.WindowBandFlag;
                structInFile.multi_peak_identify = commonTable.MultiPeakIdentify;
                structInFile.min_si = commonTable.MinSimilarityIndex;
                structInFile.band = commonTable.Band;
                structInFile.calc_by = commonTable.CalcBy;
                structInFile.function = commonTable.Function;
                structInFile.weighted_regression = commonTable.WeightedRegression;
                structInFile.zero_through = commonTable.ZeroThrough;
                structInFile.recovery_blank_conc = commonTable.RecoveryBlankConc;
                structInFile.name = commonTable.CompoundName;
                structInFile.unit = commonTable.Unit;
                structInFile.conc = commonTable.Conc;
                structInFile.additive = commonTable.Additive;
                structInFile.conc_cont = commonTable.ConcContinuing;
                structInFile.nEvent = commonTable.EventNo;
                structInFile.fRetIndex = commonTable.RetentionIndex;
                structInFile.lNoiseStartTime = commonTable.NoiseStartTime;
                structInFile.lNoiseEndTime = commonTable.NoiseEndTime;
                structInFile.key_id = commonTable.KeyId;
                structInFile.wMRMPrecursorMass = commonTable.MRMPrecursorMass;
                structInFile.stdID = commonTable.StdID;
                structInFile.peakCoeff = commonTable.PeakCoeff;
                structInFile.byDisplay = commonTable.ByDisplay;
                structInFile.bySpecificComp = commonTable.BySpecificComp;
                structInFile.dThreshold = commonTable.Threshold;

                pCompTblParam.comp_tbl[table_num] = structInFile;

                // The record is already in the array, so setting the description afterwards still
                // reaches it.
                if(ex1TableSpecial!= null)
                {
                    structInFile.szDescription = ex1TableSpecial.szDescription;
                }
            }
            return lRslt;
        }

        /// <summary>
        /// This method merges from 2 legacy class to new class.
        /// </summary>
        private IoModuleResult MergeToS_COMPTBL_PARAM(out S_COMPTBL_PARAM ppComptblParam, S_COMPTBL_PARAM_OLD pComptblParamOld, S_COMPTBL_PARAM_EX_OLD pComptblParamExOld)
        {
            // Builds S_COMPTBL records from the older layout and its noise extension, pairing them
            // by index. It stamps COMPTBL_VERSION as the version and sets the fields the older
            // layout lacks to 0 or empty. A null old parameter returns E_INVALIDARG together with
            // an empty parameter object.
            ppComptblParam = new S_COMPTBL_PARAM();
            if (pComptblParamOld == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            ppComptblParam.id_max = pComptblParamOld.id_max;
            ppComptblParam.version = COMPTBL_VERSION;
            ppComptblParam.comp_tbl = new S_COMPTBL[ppComptblParam.id_max];

            for (Int16 i = 0; i < pComptblParamOld.id_max; i++)
            {
                ppComptblParam.comp_tbl[i] = new S_COMPTBL();

                ppComptblParam.comp_tbl[i].id_no = pComptblParamOld.comp_tbl[i].id_no;
                ppComptblParam.comp_tbl[i].type = pComptblParamOld.comp_tbl[i].type;
                ppComptblParam.comp_tbl[i].is_grno = pComptblParamOld.comp_tbl[i].is_grno;
                ppComptblParam.comp_tbl[i].is_idno = pComptblParamOld.comp_tbl[i].is_idno;
                ppComptblParam.comp_tbl[i].group_no = pComptblParamOld.comp_tbl[i].group_no;
                ppComptblParam.comp_tbl[i].mass = pComptblParamOld.comp_tbl[i].mass;
                ppComptblParam.comp_tbl[i].rt = pComptblParamOld.comp_tbl[i].rt;
                ppComptblParam.comp_tbl[i].start_ptime = pComptblParamOld.comp_tbl[i].start_ptime;
                ppComptblParam.comp_tbl[i].end_ptime = pComptblParamOld.comp_tbl[i].end_ptime;
                ppComptblParam.comp_tbl[i].pk_width = pComptblParamOld.comp_tbl[i].pk_width;
                ppComptblParam.comp_tbl[i].bs_drift = pComptblParamOld.comp_tbl[i].bs_drift;
                ppComptblParam.comp_tbl[i].pk_slope = pComptblParamOld.comp_tbl[i].pk_slope;
                ppComptblParam.comp_tbl[i].tp_flag = pComptblParamOld.comp_tbl[i].tp_flag;
                ppComptblParam.comp_tbl[i].wb_flag = pComptblParamOld.comp_tbl[i].wb_flag;
                ppComptblParam.comp_tbl[i].multi_peak_identify = pComptblParamOld.comp_tbl[i].multi_peak_identify;
                ppComptblParam.comp_tbl[i].min_si = pComptblParamOld.comp_tbl[i].min_si;
                ppComptblParam.comp_tbl[i].band = pComptblParamOld.comp_tbl[i].band;
                ppComptblParam.comp_tbl[i].calc_by = pComptblParamOld.comp_tbl[i].calc_by;
                ppComptblParam.comp_tbl[i].function = pComptblParamOld.comp_tbl[i].function;
                ppComptblParam.comp_tbl[i].zero_through = pComptblParamOld.comp_tbl[i].zero_through;
                ppComptblParam.comp_tbl[i].weighted_regression = pComptblParamOld.comp_tbl[i].weighted_regression;
                ppComptblParam.comp_tbl[i].recovery_blank_conc = pComptblParamOld.comp_tbl[i].recovery_blank_conc;
                ppComptblParam.comp_tbl[i].name = pComptblParamOld.comp_tbl[i].name;
                ppComptblParam.comp_tbl[i].unit = pComptblParamOld.comp_tbl[i].unit;
                ppComptblParam.comp_tbl[i].conc = pComptblParamOld.comp_tbl[i].conc;
                ppComptblParam.comp_tbl[i].additive = pComptblParamOld.comp_tbl[i].additive;
                ppComptblParam.comp_tbl[i].conc_cont = pComptblParamOld.comp_tbl[i].conc_cont;
                ppComptblParam.comp_tbl[i].nEvent = pComptblParamOld.comp_tbl[i].nEvent;
                ppComptblParam.comp_tbl[i].fRetIndex = pComptblParamOld.comp_tbl[i].fRetIndex;
                // Noise times come from the extension only for indexes below its count. Records
                // beyond it, or all records when the extension is null, keep 0.
                if (pComptblParamExOld != null && i < pComptblParamExOld.id_max)
                {
                    ppComptblParam.comp_tbl[i].lNoiseStartTime = pComptblParamExOld.comp_tbl_ex[i].lNoiseStartTime;
                    ppComptblParam.comp_tbl[i].lNoiseEndTime = pComptblParamExOld.comp_tbl_ex[i].lNoiseEndTime;
                }
                // stdID and peakCoeff are left at their default of 0. The converter later turns a
                // peakCoeff of 0 into 1.0.
                ppComptblParam.comp_tbl[i].key_id = 0;
                ppComptblParam.comp_tbl[i].wMRMPrecursorMass = 0;
                ppComptblParam.comp_tbl[i].byDisplay = 0;
                ppComptblParam.comp_tbl[i].bySpecificComp = 0;
                ppComptblParam.comp_tbl[i].szDescription = "";
                ppComptblParam.comp_tbl[i].dThreshold = 0;
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// This method converts the merged gc-ms structure to the inner compound table class.
        /// </summary>
        private IoModuleResult Convert_S_COMPTBL_PARAM_to_MassCompoundTable(CompoundTableObject.S_COMPTBL comp_tbl, out MassCompoundTable_forGCMS result)
        {
            // Maps one merged record onto a MassCompoundTable_forGCMS, normalising some values on
            // the way and resetting the fields that the GCMS layout does not carry.
            result = null;
            result = new MassCompoundTable_forGCMS();
            result.IdNo = comp_tbl.id_no;
			result.Type = (PeakTypes)comp_tbl.type;
            result.GrNoIs = comp_tbl.is_grno;
            result.IdNoIs = comp_tbl.is_idno;
            result.GroupNo = comp_tbl.group_no;
            result.EventNo = comp_tbl.nEvent;
            result.Rt = comp_tbl.rt;
            result.StartPTime = comp_tbl.start_ptime;
			result.EndPTime = comp_tbl.end_ptime;
            // With an MRM precursor, StartMass holds the converted precursor and EndMass the
            // converted product mass negated; otherwise StartMass is the converted mass and
            // EndMass is 0. ConvertFromMassCompoundTable reverses this by testing EndMass for
            // nonzero.
            result.StartMass = comp_tbl.wMRMPrecursorMass != 0 ? Tool.ConvertAmuUnitFromGCMS(comp_tbl.wMRMPrecursorMass) : Tool.ConvertAmuUnitFromGCMS(comp_tbl.mass);
			result.EndMass = comp_tbl.wMRMPrecursorMass != 0 ? Tool.ConvertAmuUnitFromGCMS(comp_tbl.mass) * -1 : 0;
			result.StartMassRaw = result.StartMass;
			result.EndMassRaw = result.EndMass;
            result.RetIndex = comp_tbl.fRetIndex;
            result.WbFlag = comp_tbl.wb_flag;
            result.PeakSelect = 0;
            result.MinSi = comp_tbl.min_si;
            // A negative similarity index or band is clamped to 0. The save path writes 0 as -1,
            // so a -5 read in goes out as -1.
            if (0 > result.MinSi) result.MinSi = 0;
            result.Band = comp_tbl.band;
            if (0 > result.Band) result.Band = 0;
            result.CalcBy = comp_tbl.calc_by;
            result.Function = comp_tbl.function;
            // Function 6 is held as 5 here, and ConvertFromMassCompoundTable writes it as 6 again.
            if (6 == result.Function) result.Function = 5;  // マニュアルに書いてある値によれば6と5は同じことを示している。
            result.WeightedRegression = comp_tbl.weighted_regression;
            result.ZeroThrough = comp_tbl.zero_through;
            result.RecoveryBlankConc = comp_tbl.recovery_blank_conc;
            result.Name = comp_tbl.name;
            result.Unit = comp_tbl.unit;
            result.Conc = comp_tbl.conc;
            result.Additive = comp_tbl.additive;
            result.StdId = comp_tbl.stdID;

			// A stored coefficient of 0.0 is held as 1.0, and that 1.0 is what a later save
			// writes.
			if (comp_tbl.peakCoeff == 0.0)  // 0.0 が入っている場合は重み付けをしない状態を示す 1.0 として内部処理しよう。
			{
				result.PeakCoeff = 1.0;
			}
			else
			{
				result.PeakCoeff = comp_tbl.peakCoeff;
			}
			// The curve coefficients start at 0, and LoadCompoundTbl_forGCMS overwrites them from
			// the calibration object when it has a curve.
			result.FactorK = 1.0;
			result.F3 = 0.0;
			result.F2 = 0.0;
            result.F1 = 0.0;
            result.F0 = 0.0;
            result.KeyId = comp_tbl.key_id;
			result.ConcCont = comp_tbl.conc_cont;
			result.CompoundComment = comp_tbl.szDescription;
			result.Threshold = comp_tbl.dThreshold;

			// 各GCMSパラメータの初期化
			result.CasNo = "";
			result.MolForm = "";
			result.UsedStructForm = MsdbStructForms.None;
			result.ImageArray = new byte[0];
			result.TheoryMw = 0;
			result.QMethod = 0;
			result.Comment1 = "";
			result.Comment2 = "";
            // LinkageKey 0 marks the record as unlinked until SetLinkageKeyForEmptyKey assigns a
            // key.
            result.LinkageKey = 0;

            // GCMS-only values go into the derived fields so that a save can write them back.
            result.pk_width = comp_tbl.pk_width;
            result.bs_drift = comp_tbl.bs_drift;
            result.pk_slope = comp_tbl.pk_slope;
            result.tp_flag = comp_tbl.tp_flag;
            result.multi_peak_identify = comp_tbl.multi_peak_identify;
            result.lNoiseStartTime = comp_tbl.lNoiseStartTime;
            result.lNoiseEndTime = comp_tbl.lNoiseEndTime;
            result.byDisplay = comp_tbl.byDisplay;
            result.bySpecificComp = comp_tbl.bySpecificComp;
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// This method converts legacy class to new class mergin gc-ms structures.
        /// </summary>
        private IoModuleResult CreateS_COMPTBL_PARAM_inFile(CompoundTableObject.S_COMPTBL_PARAM pCompTblParam, out GcmsCompoundTableParam pData)
        {
            pData = null;
            IoModuleResult lRslt = IoModuleResult.S_OK;
            if (pCompTblParam == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            // Turns merged records into the GcmsCompoundTable form that SaveComptblParam writes
            // and LoadGcmsCompoundTableParam hands out. A null input gives E_INVALIDARG. The array
            // takes comp_tbl's length, while the loop runs to id_max.
            pData = new GcmsCompoundTableParam();
            pData.IdMax = pCompTblParam.id_max;
            pData.Version = pCompTblParam.version;
            pData.CompTbl = new GcmsCompoundTable[pCompTblParam.comp_tbl.Length];

            for (int i = 0; i < pCompTblParam.id_max; i++)
            {
                GcmsCompoundTable commonTable = new GcmsCompoundTable();
                S_COMPTBL structInFile = pCompTblParam.comp_tbl[i];

                commonTable.IdNo  = structInFile.id_no;
                commonTable.Type = structInFile.type;
                commonTable.IsGroupNo = structInFile.is_grno;
                commonTable.IsIdNo = structInFile.is_idno;
                commonTable.GroupNo = structInFile.group_no;
                commonTable.Mass = structInFile.mass;
                commonTable.RetentionTime = structInFile.rt;
                commonTable.StartProcessingTime = structInFile.start_ptime;
                commonTable.EndProcessingTime = structInFile.end_ptime;
                commonTable.PeakWidth = structInFile.pk_width;
                commonTable.BaseDrift = structInFile.bs_drift;
                commonTable.PeakSlope = structInFile.pk_slope;
                commonTable.TimeProgramUseFlag = structInFile.tp_flag;
                commonTable.WindowBandFlag = structInFile.wb_flag;
                commonTable.MultiPeakIdentify = structInFile.multi_peak_identify;
                // A similarity index or band of 0 is written as -1; other values pass unchanged.
                commonTable.MinSimilarityIndex = structInFile.min_si == 0 ? (Int16)(-1) : structInFile.min_si;
                commonTable.Band = structInFile.band == 0 ? -1 : structInFile.band;
                commonTable.CalcBy = structInFile.calc_by;
                commonTable.Function = structInFile.function;
                commonTable.WeightedRegression = structInFile.weighted_regression;
                commonTable.ZeroThrough = structInFile.zero_through;
                commonTable.RecoveryBlankConc = structInFile.recovery_blank_conc;
                commonTable.CompoundName = structInFile.name;
                commonTable.Unit = structInFile.unit;
                commonTable.Conc = structInFile.conc;
                commonTable.Additive = structInFile.additive;
                commonTable.ConcContinuing = structInFile.conc_cont;
                commonTable.EventNo = structInFile.nEvent;
                commonTable.RetentionIndex = structInFile.fRetIndex;
                commonTable.NoiseStartTime = structInFile.lNoiseStartTime;
                commonTable.NoiseEndTime = structInFile.lNoiseEndTime;
                commonTable.KeyId = structInFile.key_id;
                commonTable.MRMPrecursorMass = structInFile.wMRMPrecursorMass;
                commonTable.StdID = structInFile.stdID;
                commonTable.PeakCoeff = structInFile.peakCoeff;
                commonTable.ByDisplay = structInFile.byDisplay;
                commonTable.BySpecificComp = structInFile.bySpecificComp;
                commonTable.Threshold = structInFile.dThreshold;

                pData.CompTbl[i] = commonTable;
            }

            return lRslt;
        }

        /// <summary>
        /// This method converts legacy class to new class mergin gc-ms structures.
        /// </summary>
        private IoModuleResult CreateS_COMPTBL_EX1_inFILE(CompoundTableObject.S_COMPTBL_PARAM pCompTblParam, out S_COMPTBL_EX1_HEADER_inFile Header)
        {
            Header = null;
            IoModuleResult lRslt = IoModuleResult.S_OK; 
            if(pCompTblParam == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            // Builds one description entry per record, in record order. For zero records it
            // returns S_FALSE with an empty array before the loop runs.
            Header = new S_COMPTBL_EX1_HEADER_inFile();
            Header.nVersion = COMPTBL_EX1_HEADER_VERSION;
            Header.nDataNumber = pCompTblParam.id_max;
            Header.ex1 = new S_COMPTBL_EX1_inFile[pCompTblParam.id_max];
            if (pCompTblParam.id_max == 0)
            {
                return IoModuleResult.S_FALSE;
            }
            for(int i=0;i<pCompTblParam.id_max;i++)
            {
                S_COMPTBL_EX1_inFile ex1 = new S_COMPTBL_EX1_inFile();
                S_COMPTBL structInFile = pCompTblParam.comp_tbl[i];

                ex1.szDescription = structInFile.szDescription;

                Header.ex1[i] = ex1;
            }

            return lRslt;
        }

        /// <summary>
        /// This method converts new class object to legacy 2.6～ version structures.
        /// </summary>
        private IoModuleResult ConvertComptblParamNewToOld(S_COMPTBL_PARAM pComptblParam, out S_COMPTBL_PARAM_OLD ppComptblParamOld)
        {
            // Copies the fields that the older layout holds and stamps version 2, so a reload
            // skips the version-0 and version-1 fix-ups. Noise times, key ID, MRM mass, standard
            // ID, coefficient, flags, threshold and description have no place in this layout. Conc
            // is shared by reference.
            ppComptblParamOld = new S_COMPTBL_PARAM_OLD();
            ppComptblParamOld.id_max = pComptblParam.id_max;
            ppComptblParamOld.version = 2;
            ppComptblParamOld.comp_tbl = new S_COMPTBL_OLD[pComptblParam.id_max];

            for (Int16 i = 0; i < pComptblParam.id_max; i++)
            {
                ppComptblParamOld.comp_tbl[i] = new S_COMPTBL_OLD();

                ppComptblParamOld.comp_tbl[i].id_no = pComptblParam.comp_tbl[i].id_no;
                ppComptblParamOld.comp_tbl[i].type = pComptblParam.comp_tbl[i].type;
                ppComptblParamOld.comp_tbl[i].is_grno = pComptblParam.comp_tbl[i].is_grno;
                ppComptblParamOld.comp_tbl[i].is_idno = pComptblParam.comp_tbl[i].is_idno;
                ppComptblParamOld.comp_tbl[i].group_no = pComptblParam.comp_tbl[i].group_no;
                ppComptblParamOld.comp_tbl[i].mass = pComptblParam.comp_tbl[i].mass;
                ppComptblParamOld.comp_tbl[i].rt = pComptblParam.comp_tbl[i].rt;
                ppComptblParamOld.comp_tbl[i].start_ptime = pComptblParam.comp_tbl[i].start_ptime;
                ppComptblParamOld.comp_tbl[i].end_ptime = pComptblParam.comp_tbl[i].end_ptime;
                ppComptblParamOld.comp_tbl[i].pk_width = pComptblParam.comp_tbl[i].pk_width;
                ppComptblParamOld.comp_tbl[i].bs_drift = pComptblParam.comp_tbl[i].bs_drift;
                ppComptblParamOld.comp_tbl[i].pk_slope = pComptblParam.comp_tbl[i].pk_slope;
                ppComptblParamOld.comp_tbl[i].tp_flag = pComptblParam.comp_tbl[i].tp_flag;
                ppComptblParamOld.comp_tbl[i].wb_flag = pComptblParam.comp_tbl[i].wb_flag;
                ppComptblParamOld.comp_tbl[i].multi_peak_identify = pComptblParam.comp_tbl[i].multi_peak_identify;
                ppComptblParamOld.comp_tbl[i].min_si = pComptblParam.comp_tbl[i].min_si;
                ppComptblParamOld.comp_tbl[i].band = pComptblParam.comp_tbl[i].band;
                ppComptblParamOld.comp_tbl[i].calc_by = pComptblParam.comp_tbl[i].calc_by;
                ppComptblParamOld.comp_tbl[i].function = pComptblParam.comp_tbl[i].function;
                ppComptblParamOld.comp_tbl[i].zero_through = pComptblParam.comp_tbl[i].zero_through;
                ppComptblParamOld.comp_tbl[i].weighted_regression = pComptblParam.comp_tbl[i].weighted_regression;
                ppComptblParamOld.comp_tbl[i].recovery_blank_conc = pComptblParam.comp_tbl[i].recovery_blank_conc;
                ppComptblParamOld.comp_tbl[i].name = pComptblParam.comp_tbl[i].name;
                ppComptblParamOld.comp_tbl[i].unit = pComptblParam.comp_tbl[i].unit;
                ppComptblParamOld.comp_tbl[i].conc = pComptblParam.comp_tbl[i].conc;
                ppComptblParamOld.comp_tbl[i].additive = pComptblParam.comp_tbl[i].additive;
                ppComptblParamOld.comp_tbl[i].conc_cont = pComptblParam.comp_tbl[i].conc_cont;
                ppComptblParamOld.comp_tbl[i].nEvent = pComptblParam.comp_tbl[i].nEvent;
                ppComptblParamOld.comp_tbl[i].fRetIndex = pComptblParam.comp_tbl[i].fRetIndex;
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// This method saves Compound Table parameters.
        /// </summary>
        internal IoModuleResult SaveComptblParam_forGCMS(LssStgObject stg)
        {
            IoModuleResult lRslt = IoModuleResult.S_OK;
            // Does nothing and returns S_OK unless IsModified is set. Otherwise each step runs
            // only if the previous one succeeded: convert the map, write the main stream, build
            // and write Ex1, then convert to and write the older layout. One storage therefore
            // carries all three forms.
            if (IsModified)
            {
                S_COMPTBL_PARAM structCompTbl;
                // Needs a loaded map whose records are MassCompoundTable_forGCMS; any other type
                // makes the cast inside throw.
                lRslt = ConvertFromMassCompoundTable(_massCompundTableMap, out structCompTbl);
                GcmsCompoundTableParam compTble = null;
				if (lRslt.Succeeded())
				{
                    lRslt = CreateS_COMPTBL_PARAM_inFile(structCompTbl, out compTble);
                }
                if (lRslt.Succeeded())
                {
                    lRslt = SaveComptblParam(stg, compTble);
                }
                S_COMPTBL_EX1_HEADER_inFile Header = null;
                if (lRslt.Succeeded())
                {
                    lRslt = CreateS_COMPTBL_EX1_inFILE(structCompTbl, out Header);
                }
                if (lRslt.Succeeded())
                {
                    lRslt = SaveComptblParamEx(stg, Header);
                }
                S_COMPTBL_PARAM_OLD structComptblOld = null;
                if (lRslt.Succeeded())
                {
                    lRslt = ConvertComptblParamNewToOld(structCompTbl, out structComptblOld);
                }
                if (lRslt.Succeeded())
                {
                    lRslt = SaveComptblParamOld(stg, structComptblOld);
                }
            }

            return lRslt;
        }

        /// <summary>
        /// This method Converts inner data structure to legacy structure.
        /// </summary>
        /// <param name="_massCompundTableMap">inner data structure</param>
        /// <param name="result">outputs structure</param>
        /// <returns>Results</returns>
        private IoModuleResult ConvertFromMassCompoundTable(Dictionary<Int16, MassCompoundTable> _massCompundTableMap, out S_COMPTBL_PARAM result)
        {
            IoModuleResult lRslt = IoModuleResult.S_OK;

            // Records go out in dictionary enumeration order, not sorted by ID, and id_max is the
            // map's count.
            result = new S_COMPTBL_PARAM();
            result.id_max = (Int16)_massCompundTableMap.Count;
            //GCMS表現上のバージョンはロードした時のままで保存
            result.version = S_COMPTBL_PARAM_version;
            result.comp_tbl = new S_COMPTBL[_massCompundTableMap.Count];
            int dst = 0;

            foreach (var item in _massCompundTableMap)
            {
                MassCompoundTable_forGCMS t = (MassCompoundTable_forGCMS)item.Value;
                S_COMPTBL d = new S_COMPTBL();
                d.id_no = t.IdNo;
                d.type = (short)t.Type;
                d.is_grno = t.GrNoIs;
                d.is_idno = t.IdNoIs;
                d.group_no = t.GroupNo;
                // Inverse of the mass mapping on load. A nonzero EndMass marks an MRM record,
                // whose product mass is -EndMass and whose precursor is StartMass.
                d.mass = t.EndMass != 0 ? Tool.ConvertAmuUnitToGCMS(t.EndMass * -1) : Tool.ConvertAmuUnitToGCMS(t.StartMass);
                d.rt = t.Rt;
                d.start_ptime = t.StartPTime;
                d.end_ptime = t.EndPTime;
                d.pk_width = t.pk_width;
                d.bs_drift = t.bs_drift;
                d.pk_slope = t.pk_slope;
                d.tp_flag = t.tp_flag;
                d.wb_flag = t.WbFlag;
                d.multi_peak_identify = t.multi_peak_identify;
                d.min_si = t.MinSi;
                d.band = t.Band;
                d.calc_by = t.CalcBy;
                // Functions 0 to 4 pass through, 5 becomes 6, and any other value is written as 1.
                switch (t.Function)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        d.function = t.Function;
                        break;
                    case 5:
                        d.function = 6;
                        break;
                    default:
                        d.function = 1;
                        break;
                }
                d.weighted_regression = t.WeightedRegression;
                d.zero_through = t.ZeroThrough;
                d.recovery_blank_conc = t.RecoveryBlankConc;
                d.name = t.Name;
                d.unit = t.Unit;
                d.conc = t.Conc;
                d.additive = t.Additive;
                d.conc_cont = t.ConcCont;
                d.nEvent = t.EventNo;
                d.fRetIndex = t.RetIndex;
                d.lNoiseStartTime = t.lNoiseStartTime;
                d.lNoiseEndTime = t.lNoiseEndTime;
                d.key_id = t.KeyId;
                d.wMRMPrecursorMass = t.EndMass != 0 ? Tool.ConvertAmuUnitToGCMS(t.StartMass) : (UInt16)0;
                d.stdID = t.StdId;
                d.peakCoeff = t.PeakCoeff;
                d.byDisplay = t.byDisplay;
                d.bySpecificComp = t.bySpecificComp;
                d.dThreshold = t.Threshold;
                // The description reaches the Ex1 stream through CreateS_COMPTBL_EX1_inFILE.
                d.szDescription = t.CompoundComment;

                result.comp_tbl[dst] = d;
                dst++;
            }
            return lRslt;
        }

        internal bool IsReadableComptblParam_forGCMS(LssStgObject stg)
        {
            // True when either main stream exists. The extension streams are not looked at here.
            bool valGCMS = stg.IsStreamExist(STMN_COMPOUNDTABLE);
            bool verOld = stg.IsStreamExist(STMN_COMPOUNDTABLE_V270);

            return valGCMS || verOld;
        }

        internal IoModuleResult LoadGcmsCompoundTableParam(LssStgObject stg, out GcmsCompoundTableParam compoundTableParam)
        {
            compoundTableParam = null;

            // Reads the same streams as LoadCompoundTbl_forGCMS but returns the file-level
            // records. Neither the map nor the stored version is touched.
            if (stg == null)
                return IoModuleResult.E_INVALIDARG;

            IoModuleResult lRslt;

            S_COMPTBL_PARAM pCompTblParam;
            lRslt = ReadCompTblParamToStream(stg, out pCompTblParam);

            if (lRslt.Succeeded())
            {
                lRslt = CreateS_COMPTBL_PARAM_inFile(pCompTblParam, out compoundTableParam);
            }

            return lRslt;
        }
        internal IoModuleResult SaveGcmsCompoundTableParam(LssStgObject stg, GcmsCompoundTableParam compoundTableParam)
        {
            // Writes only the main stream, with no Ex1 or older-layout copy, and does not look at
            // IsModified.
            if (stg == null || compoundTableParam == null)
                return IoModuleResult.E_INVALIDARG;

            return SaveComptblParam(stg, compoundTableParam);
        }
        #endregion

        #region Only for LCMS

        internal IoModuleResult LoadCompoundTbl_forLCMS(IStream stream)
        {
            IoModuleResult lRslt = IoModuleResult.S_OK;

            // 2012.08.14 Mod when object deleted, sometimes not released.
            DeleteCompTblLocalAll();
            // The map is replaced before reading, so a null stream leaves an empty table with
            // S_OK.
            _massCompundTableMap = new Dictionary<Int16, MassCompoundTable>();

            if (stream != null)
            {
                try
                {
                    // Layout: Int16 count, Int16 version and 28 skipped bytes, then the record
                    // fields below in order. Version-0 records end after TheoryMw; later versions
                    // add QMethod, 30 skipped bytes and Threshold.
                    using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                    {
                        Int16 id_max = reader.ReadInt16();
                        _streamVersion = reader.ReadInt16();
                        reader.ReadBytes(28);

                        for (var i = 0; i < id_max; i++)
                        {
                            MassCompoundTable table = new MassCompoundTable();

                            table.IdNo = reader.ReadInt16();
                            table.Type = (PeakTypes)reader.ReadInt16();
                            table.GrNoIs = reader.ReadInt16();
                            // Group 0 is read as group 1.
                            if (table.GrNoIs == 0) table.GrNoIs = 1;
                            table.IdNoIs = reader.ReadInt16();
                            table.GroupNo = reader.ReadInt16();
                            table.EventNo = reader.ReadInt16();
                            table.Rt = reader.ReadInt32();
                            table.StartPTime = reader.ReadInt32();
                            table.EndPTime = reader.ReadInt32();
                            table.StartMassRaw = reader.ReadInt32();
                            table.EndMassRaw = reader.ReadInt32();
                            // Raw masses are kept exactly as read. StartMass and EndMass equal
                            // them until ConvertMZsTo2dps rescales them.
                            table.StartMass = table.StartMassRaw;
                            table.EndMass = table.EndMassRaw;
                            table.RetIndex = reader.ReadSingle();
                            table.PpmType = reader.ReadInt16();
                            table.WbFlag = reader.ReadInt16();
                            table.PeakSelect = reader.ReadInt16();
                            table.MinSi = reader.ReadInt16();
                            // A negative similarity index or band is clamped to 0.
                            if (table.MinSi < 0) table.MinSi = 0;
                            table.Band = reader.ReadInt32();
                            if (table.Band < 0) table.Band = 0;
                            table.CalcBy = reader.ReadInt16();
                            table.Function = reader.ReadInt16();
                            table.WeightedRegression = reader.ReadInt16();
                            table.ZeroThrough = reader.ReadInt16();
                            table.RecoveryBlankConc = reader.ReadDouble();
                            table.Name = Tool.BytesToString(reader.ReadBytes(128),_codePage);
                            table.Unit = Tool.BytesToString(reader.ReadBytes(8),_codePage);
                            // The number of concentrations read is the length of the Conc array
                            // that a new MassCompoundTable starts with. It has to match the count
                            // SaveCompoundTbl_forLCMS writes.
                            for (var j = 0; j < table.Conc.Length; j++)
                            {
                                table.Conc[j] = reader.ReadSingle();
                            }
                            table.Additive = reader.ReadSingle();
                            table.StdId = reader.ReadInt16();
                            table.Ppm = reader.ReadInt16();
                            table.PeakCoeff = reader.ReadDouble();
                            table.FactorK = reader.ReadDouble();
                            table.F3 = reader.ReadDouble();
                            table.F2 = reader.ReadDouble();
                            table.F1 = reader.ReadDouble();
                            table.F0 = reader.ReadDouble();
                            table.KeyId = reader.ReadUInt32();
                            table.LinkageKey = reader.ReadUInt32();
                            table.TheoryMw = reader.ReadInt64();
                            switch (_streamVersion)
                            {
                                case 0:
                                    // Version-0 records have no trailer, so QMethod is 0 and
                                    // Threshold keeps its default.
                                    table.QMethod = 0;
                                    //テーブルバージョン0はThreshould未対応のため取り込まない
                                    break;
                                default:
                                    table.QMethod = reader.ReadInt16();
                                    reader.ReadBytes(30);
                                    table.Threshold = reader.ReadDouble();
                                    break;
                            }

                            // Duplicate IDs keep the last record read.
                            _massCompundTableMap[table.IdNo] = table;
                        }
                    }
                    // If reading throws partway through, the catch sets lRslt to E_FAIL and
                    // leaves the map holding only the records read so far.
                    lRslt = IoModuleResult.S_OK;
                }
                catch
                {
                    lRslt = IoModuleResult.E_FAIL;
                }
            }

            return lRslt;
        }

        internal void ConvertMZsTo2dps()
        {
            // Recomputes the display masses from the raw ones with the current _massType. The raw
            // values are untouched, so repeated calls give the same result. Call it after a load
            // or after SetMassType.
            if (_massCompundTableMap != null)
            {
                foreach (KeyValuePair<Int16, MassCompoundTable> item in _massCompundTableMap)
                {
                    item.Value.StartMass = (Int32)(Tool.ConvertToInstPrecisionMass(item.Value.StartMassRaw, _massType));
                    item.Value.EndMass = (Int32)(Tool.ConvertToInstPrecisionMass(item.Value.EndMassRaw, _massType));
                }
            }
        }

        internal IoModuleResult LoadCompoundTblVariable_forLCMS(IStream stream)
        {
            // Fills the variable fields of records that the fixed-stream load created, matching by
            // ID. After an Int16 version, records run until the stream ends: Int16 ID, CAS and
            // formula strings, Int16 image type, Int32-prefixed image bytes and two comment
            // strings. Each string carries an Int16 byte-length prefix.
            IoModuleResult lRslt = IoModuleResult.S_OK;

            if (stream != null)
            {
                try
                {
                    using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                    {
                        // The version was checked by IsReadableVariable and is skipped here.
                        reader.ReadInt16();

                        while (reader.BaseStream.Position < reader.BaseStream.Length)
                        {
                            Int16 id_no = reader.ReadInt16();
                            MassCompoundTable table = null;
                            if (_massCompundTableMap.ContainsKey(id_no))
                            {
                                table = _massCompundTableMap[id_no];
                            }

                            String buffer = "";
                            lRslt = LoadCompoundTblVariableString(reader, ref buffer);
                            if (lRslt.Succeeded())
                            {
                                // The CAS number is normalised to plain digits by ParseCasNo.
                                table.CasNo = ParseCasNo(buffer);
                            }
                            lRslt = LoadCompoundTblVariableString(reader, ref buffer);
                            if (lRslt.Succeeded())
                            {
                                table.MolForm = buffer;
                            }

                            table.UsedStructForm = MsdbStructForms.None;
                            Int16 imgType = reader.ReadInt16();
                            // Image types 1, 2 and 3 select Mol, Bmp and Wmf; any other value
                            // leaves None, and the image bytes are read either way.
                            switch (imgType)
                            {
                                case 1:
                                    table.UsedStructForm = MsdbStructForms.Mol;
                                    break;
                                case 2:
                                    table.UsedStructForm = MsdbStructForms.Bmp;
                                    break;
                                case 3:
                                    table.UsedStructForm = MsdbStructForms.Wmf;
                                    break;
                            }
                            byte[] imgbuf;
                            lRslt = LoadCompoundTblVariableChars(reader, out imgbuf);
                            if (lRslt.Succeeded())
                            {
                                table.ImageArray = imgbuf;
                            }

                            lRslt = LoadCompoundTblVariableString(reader, ref buffer);
                            if (lRslt.Succeeded())
                            {
                                table.Comment1 = buffer;
                            }
                            lRslt = LoadCompoundTblVariableString(reader, ref buffer);
                            if (lRslt.Succeeded())
                            {
                                table.Comment2 = buffer;
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            // An exception from a short or malformed stream is caught. The result is then the one
            // from the last field read, and records filled before the exception keep their values.
            return lRslt;
        }

        /// <summary>
        /// This method converts string of Cas number to Format different with registry format
        /// </summary>
        /// <param name="inputCasNo">input Cas number</param>        
        /// <returns>converted Cas number</returns>
        private string ParseCasNo(string inputCasNo)
        {
            // Produces the CAS number as plain digits: the leading part, then two middle digits,
            // then the check digit. Input must be one integer or three hyphen-separated integers.
            // Anything else returns an empty string and is logged.
            string[] buffer = inputCasNo.Split('-');
            string outCasNo;

            if (buffer.Length == 1)
            {
                if (buffer[0] == "")
                {
                    outCasNo = "";
                }
                else
                {
                    long numLong;
                    if (Int64.TryParse(buffer[0], out numLong))
                    {
                        // Input longer than 10 digits keeps its last 10. Input of up to 3 digits
                        // is multiplied by 1000, so "123" becomes 123000 and is output as 123000.
                        if (buffer[0].Length > 10)
                        {
                            numLong = numLong % 10000000000;
                        }
                        else if(buffer[0].Length <= 3)
                        {
                            IoModuleLogger.Verbose("The length of Cas number should be larger than 3.");
                            numLong = numLong * 1000;
                        }
                        // Splits numLong into its leading digits, two middle digits and the check
                        // digit. For example, 123456 gives 123, 45 and 6 and is written as 123456.
                        outCasNo = string.Format("{0}{1:00}{2}", numLong / 1000, (numLong / 10) % 100, numLong % 10);
                    }
                    else
                    {
                        IoModuleLogger.Verbose("Cas number has to be an integer.");
                        outCasNo = "";
                    }
                }
            }
            else if (buffer.Length == 3)
            {
                // An input such as "1--2" splits into three parts with an empty middle and returns
                // an empty string.
                if (buffer[0] == "" || buffer[1] == "" || buffer[2] == "")
                {
                    IoModuleLogger.Verbose("Null values are included in the Cas number.");
                    outCasNo = "";
                }
                else
                {
                    int numLeft, numCenter, numRight;
                    if (Int32.TryParse(buffer[0], out numLeft) && Int32.TryParse(buffer[1], out numCenter) && Int32.TryParse(buffer[2], out numRight))
                    {
                        // Overlong parts are cut to their last 7, 2 or 1 digits. "123-45-6"
                        // becomes 123456, and "123-5-6" becomes 123056 because the middle part is
                        // padded to two digits.
                        if (buffer[0].Length > 7)
                        {
                            IoModuleLogger.Verbose("Right number in the Cas number has to be up to 7 digits.");
                            numLeft = numLeft % 10000000;
                        }
                        if (buffer[1].Length > 2)
                        {
                            IoModuleLogger.Verbose("Middle number in the Cas number has to be up to 2 digits.");
                            numCenter = numCenter % 100;
                        }
                        if (buffer[2].Length > 1)
                        {
                            IoModuleLogger.Verbose("Check digit in the Cas number has to be 1 digit.");
                            numRight = numRight % 10;
                        }
                        outCasNo = string.Format("{0}{1:00}{2}", numLeft, numCenter, numRight);
                    }
                    else
                    {
                        IoModuleLogger.Verbose("Cas number has to be an integer.");
                        outCasNo = "";
                    }
                }
            }
            else
            {
                IoModuleLogger.Verbose("The Cas number has wrong number of hyphens.");
                outCasNo = "";
            }

            return outCasNo;
        }

        private IoModuleResult SaveCompoundTbl_forLCMS(IStream stream)
        {
            // A null stream counts as success, with nothing written.
            if (stream == null)
                return IoModuleResult.S_OK;

            // Starts as E_FAIL, and any exception leaves it there. Only a completed write takes
            // its result from CompoundFile.WriteStream.
            IoModuleResult lRslt = IoModuleResult.E_FAIL;

            try
            {
                using (MemoryStream compoundBuf = new MemoryStream())
                using (BinaryWriter writer = new BinaryWriter(compoundBuf))
                {
                    // Always writes STREAMINFO_VERSION, so every record carries the
                    // QMethod/Threshold trailer that LoadCompoundTbl_forLCMS reads for versions
                    // other than 0.
                    writer.Write((short)_massCompundTableMap.Count);
                    writer.Write((short)STREAMINFO_VERSION);
                    writer.Write(new byte[28]);

                    foreach (var item in _massCompundTableMap)
                    {
                        MassCompoundTable Param = item.Value;
                        // Each write must match the type the loader reads for that field, because
                        // BinaryWriter picks the byte count from the value's static type.
                        writer.Write(Param.IdNo);
                        writer.Write((Int16)Param.Type);
                        writer.Write(Param.GrNoIs);
                        writer.Write(Param.IdNoIs);
                        writer.Write(Param.GroupNo);
                        writer.Write(Param.EventNo);
                        writer.Write(Param.Rt);
                        writer.Write(Param.StartPTime);
                        writer.Write(Param.EndPTime);
                        // The raw masses are written, not the rescaled StartMass and EndMass, so
                        // ConvertMZsTo2dps does not change what is saved.
                        writer.Write(Param.StartMassRaw);
                        writer.Write(Param.EndMassRaw);
                        writer.Write(Param.RetIndex);
                        writer.Write(Param.PpmType);
                        writer.Write(Param.WbFlag);
                        writer.Write(Param.PeakSelect);
                        writer.Write(Param.MinSi);
                        writer.Write(Param.Band);
                        writer.Write(Param.CalcBy);
                        writer.Write(Param.Function);
                        writer.Write(Param.WeightedRegression);
                        writer.Write(Param.ZeroThrough);
                        writer.Write(Param.RecoveryBlankConc);
                        writer.Write(Tool.StringToBytes(Param.Name,128));
                        writer.Write(Tool.StringToBytes(Param.Unit,8));
                        for (int i = 0; i < Param.Conc.Length; i++)
                        {
                            writer.Write(Param.Conc[i]);
                        }
                        writer.Write(Param.Additive);
                        writer.Write(Param.StdId);
                        writer.Write(Param.Ppm);
                        writer.Write(Param.PeakCoeff);
                        writer.Write(Param.FactorK);
                        writer.Write(Param.F3);
                        writer.Write(Param.F2);
                        writer.Write(Param.F1);
                        writer.Write(Param.F0);
                        writer.Write(Param.KeyId);
                        writer.Write(Param.LinkageKey);
                        writer.Write(Param.TheoryMw);
                        writer.Write(Param.QMethod);
                        writer.Write(new byte[30]);
                        writer.Write(Param.Threshold);
                    }

                    lRslt = CompoundFile.WriteStream(stream, compoundBuf.ToArray());
                }
            }
            catch
            {
            }

            return lRslt;
        }
        internal IoModuleResult SaveCompoundTblVariable_forLCMS(IStream stream)
        {
            if (stream == null)
                return IoModuleResult.S_OK;

            // Mirrors LoadCompoundTblVariable_forLCMS. It writes version 1, then for each record
            // in map order the ID, CAS, formula, image type, image bytes and the two comments. Any
            // exception leaves the result at E_FAIL.
            IoModuleResult lRslt = IoModuleResult.E_FAIL;

            try
            {
                using (MemoryStream compoundBuf = new MemoryStream())
                using (BinaryWriter writer = new BinaryWriter(compoundBuf))
                {
                    const Int16 COMPTBL_VERSION_VARIABLE = 1;
                    writer.Write(COMPTBL_VERSION_VARIABLE);

                    foreach (var item in _massCompundTableMap)
                    {
                        MassCompoundTable Param = item.Value;
                        writer.Write(Param.IdNo);
                        SaveCompoundTblVariableString(writer, Param.CasNo);
                        SaveCompoundTblVariableString(writer, Param.MolForm);
                        Int16 usedStructformType = 0;
                        // The enum value is written as an Int16. The loader turns 1, 2 and 3 into
                        // Mol, Bmp and Wmf, and any other value into None.
                        usedStructformType = (Int16)Param.UsedStructForm;
                        writer.Write(usedStructformType);
                        SaveCompoundTblVariableChars(writer, Param.ImageArray);
                        SaveCompoundTblVariableString(writer, Param.Comment1);
                        SaveCompoundTblVariableString(writer, Param.Comment2);
                    }

                    lRslt = CompoundFile.WriteStream(stream, compoundBuf.ToArray());
                }
            }
            catch
            {
            }

            return lRslt;
        }

        internal bool IsReadable(IStream stream)
        {
            // Accepts a fixed stream whose header version is at most STREAMINFO_VERSION, storing
            // that version in _streamVersion as it reads. A null stream counts as readable. A
            // stream too short for the header, or any other exception, counts as unreadable.
            bool isReadable = false;

            if (stream != null)
            {
                try
                {
                    using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                    {
                        reader.ReadInt16();
                        _streamVersion = reader.ReadInt16();

                        if (STREAMINFO_VERSION >= _streamVersion)
                        {
                            isReadable = true;
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
                isReadable = true;
            }

            return isReadable;
        }
        internal bool IsReadableVariable(IStream stream)
        {
            // Only the exact COMP_VARIABLE_VERSION is accepted. A null stream counts as readable,
            // and any read error as unreadable.
            bool isReadable = false;

            if (stream != null)
            {
                try
                {
                    using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                    {
                        _streamVersionVariable = reader.ReadInt16();

                        if (COMP_VARIABLE_VERSION == _streamVersionVariable)
                        {
                            isReadable = true;
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
                isReadable = true;
            }

            return isReadable;
        }

        private IoModuleResult LoadCompoundTblVariableString(BinaryReader reader, ref String outBuffer)
        {
            // Reads an Int16 byte count and then that many bytes, decoded with _codePage. A count
            // of 0 or below gives an empty string and reads nothing more.
            outBuffer = "";

            Int16 dataSize = reader.ReadInt16();
            if (0 < dataSize)
            {
                outBuffer = Tool.BytesToString(reader.ReadBytes(dataSize),_codePage);
            }

            return IoModuleResult.S_OK;
        }
        private IoModuleResult LoadCompoundTblVariableChars(BinaryReader reader, out Byte[] outImageBuffer)
        {
            outImageBuffer = null;
            // Reads an Int32 byte count, and the read is capped at the bytes left: a count of 1000
            // with 600 bytes remaining returns 600 bytes. A count of 0 or below gives an empty
            // array.
            Int32 dataSize = reader.ReadInt32();
            if (0 < dataSize)
            {
                long remaining = reader.BaseStream.Length - reader.BaseStream.Position;
                outImageBuffer = reader.ReadBytes((Int32)Math.Min(dataSize, remaining));
            }
            else
            {
                outImageBuffer = new byte[0];
            }

            return IoModuleResult.S_OK;
        }
        private IoModuleResult SaveCompoundTblVariableString(BinaryWriter writer, String buffer)
        {
            // Writes an Int16 byte count followed by the bytes from Tool.StringToBytes. An empty
            // result writes only the count 0.
            byte[] bufferBuffer = Tool.StringToBytes(buffer);
            Int16 dataSize = (Int16)bufferBuffer.Length;
            writer.Write(dataSize);
            if (0 < dataSize)
            {
                writer.Write(bufferBuffer);
            }

            return IoModuleResult.S_OK;
        }
        private IoModuleResult SaveCompoundTblVariableChars(BinaryWriter writer, Byte[] image)
        {
            // A null image is written as length 0, which the loader reads back as an empty array
            // rather than null.
            int dataSize = 0;
            if (null != image)
            {
                dataSize = image.Length;
            }
            writer.Write(dataSize);
            if (0 < dataSize)
            {
                writer.Write(image);
            }

            return IoModuleResult.S_OK;
        }
        #endregion
    }
}
