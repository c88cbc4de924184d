/*
 * Turns the system-controller parameters of a GUD XML document into typed values for the
 * configuration stream, the method stream and the system time programs. The base class fills
 * ParamDictionary, and the property getters read from it on every access. SetParamData first runs
 * for the config stream to build the per-line unit layout in SystemConfigInfo. Its later
 * method-stream run reads that layout and the sibling unit objects held by the parent, and builds
 * the ready-check lists that pair each unit name with its flag. SetProgramParamData separately
 * reads the time-program and prerun-program rows into ProgramData entries, naming each device from
 * the same parent data.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Calvetix.LabSolutions.IO.LSSParameters;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
  public class GCSystemControllerParam : GCParamBase
  {
    /// <summary>
    /// Keys of the form "…#" further down are prefixes: a port or unit number is appended to them
    /// when the method-stream entries are looked up.
    /// </summary>
    private const string DEVICEID = "CFG$TP$DevID";
    private const string ROMVERSION = "CFG$TP$RomV#1";
    private const string READYCHECK_EXTERNALWAIT = "RdyChkExtWait";
    private const string AUTO_FLAME_ON = "AutoFlmOn";
    private const string AUTO_FLAME_OFF = "AutoFlmOff";
    private const string REIGNITE = "Reignite";
    private const string AUTO_ZERO_AFTER_READY = "Auto0AfterRdy";
    private const string PREPRUN_START = "PrpRunS";
    private const string RDYCHK_HEATU = "RdyChkHeatU#";
    private const string RDYCHK_DETFTD = "RdyChkDetFtd#";
    private const string RDYCHK_BLDRIFT = "RdyChkBlDrift#";
    private const string RDYCHK_INJFLOW = "RdyChkInjFl#";
    private const string RDYCHK_DETAPC = "RdyChkDetApcFl#";
    private const string RDYCHK_ADDFLOW = "RdyChkApcFl#";
    private const string RDYCHK_SCD = "RdyChkScd#";
    private const string AUTOSAMPLER_OVERLAP = "AOCOv";
    private const string AUTOSAMPLER_OVERLAPTYPE = "AOCOvTp";
    private const string AUTOSAMPLER_OVERLAPTIME = "AOCOvTim";
    private const string CFG_CRG = "crg";
    private const string GAS_PRESS_UNIT = "GasPrsU";
    private const string CFG_FAN = "fan";
    private const string TIME = "Tim";
    private const string DEVICE = "Dev";
    private const string EVENT = "Ev";
    private const string VALUE = "Val";
    /// <summary>
    /// Device IDs that IsSupported accepts, checked with a plain Contains against whatever DeviceID
    /// currently resolves to.
    /// </summary>
    private List<GC_DeviceID_SystemController> _supportedSCLList
         = new List<GC_DeviceID_SystemController>() { GC_DeviceID_SystemController.GC2010,
                                                     GC_DeviceID_SystemController.GC2014,
                                                     GC_DeviceID_SystemController.GC2025,
                                                     GC_DeviceID_SystemController.GC2030,
                                                     GC_DeviceID_SystemController.CAGC100,
                                                     GC_DeviceID_SystemController.GC2050};

    /// <summary>
    /// 親オブジェクト
    /// </summary>
    private GCParametersObject _parent;

    /// <summary>
    /// Caches the result of IsAvailableAutoFlameSettings: null means it is not computed yet. Only
    /// that method assigns it, so after the first evaluation later changes to the parent's
    /// detectors are not seen.
    /// </summary>
    private bool? _isAvailableAutoFlameSettings = null;

    #region Property
    /// <summary>
    /// 装置ID(SCL)
    /// </summary>
    public GC_DeviceID_SystemController DeviceID
    {
      // Resolves the config-stream device ID on each read. A missing key gives NoDevice, and so
      // does a value that Enum.ToObject rejects. A numeric value that is not a defined member is
      // still cast without error.
      get
      {
        GC_DeviceID_SystemController id = GC_DeviceID_SystemController.NoDevice;
        LSSParameterValue paramValue;
        if (ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, DEVICEID), out paramValue))
        {
          try
          {
            id = (GC_DeviceID_SystemController)Enum.ToObject(typeof(GC_DeviceID_SystemController), paramValue.paramValue);
          }
          catch (Exception)
          {
            id = GC_DeviceID_SystemController.NoDevice;
          }
        }
        return id;
      }
    }

    /// <summary>
    /// GC2010通信ボード(SLC)かどうか
    /// </summary>
    internal bool IsGC2010Plus
    {
      // True only when DeviceID is GC2010 and the stored version converts to a float of at least
      // 2.0. A missing key, a version below 2.0 or a conversion failure all yield false.
      get
      {
        bool flag = false;
        LSSParameterValue paramValue;
        if ((DeviceID == GC_DeviceID_SystemController.GC2010) && ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, ROMVERSION), out paramValue))
        {
          try
          {
            if (2.0 <= Convert.ToSingle(paramValue.paramValue))
            {
              flag = true;
            }
          }
          catch (Exception)
          {
            flag = false;
          }
        }
        return flag;
      }
    }
    public SCL_GAS_PUNIT GasPressUnit
    {
      // Same lookup pattern as DeviceID: UNKNOWN when the key is missing or the value cannot be
      // converted.
      get
      {
        SCL_GAS_PUNIT unit = SCL_GAS_PUNIT.UNKNOWN;
        LSSParameterValue paramValue;
        if (ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, GAS_PRESS_UNIT), out paramValue))
        {
          try
          {
            unit = (SCL_GAS_PUNIT)Enum.ToObject(typeof(SCL_GAS_PUNIT), paramValue.paramValue);
          }
          catch (Exception)
          {
            unit = SCL_GAS_PUNIT.UNKNOWN;
          }
        }
        return unit;
      }
    }
    /// <summary>
    /// The ready-check lists are created empty in the constructor and are cleared and refilled by
    /// each method-stream SetParamData call. ReadyCheckSCDList is set to null instead when the
    /// device is not IsGC2030orLater.
    /// </summary>
    public List<ReadycheckInfo> ReadyCheckHeatUnitList { get; set; }
    public List<ReadycheckInfo> ReadyCheckDetFtdList { get; set; }
    public List<ReadycheckInfo> ReadyCheckBLDriftList { get; set; }
    public List<ReadycheckInfo> ReadyCheckInjFlowList { get; set; }
    public List<ReadycheckInfo> ReadyCheckDetAPCList { get; set; }
    public List<ReadycheckInfo> ReadyCheckAddFlowList { get; set; }
    public List<ReadycheckInfo> ReadyCheckSCDList { get; set; }
    /// <summary>
    /// 外部信号による終了装置待ちをするかどうか
    /// </summary>
    public bool? ExternalWait
    {
      // Null means the key is absent from the method stream. A value that Convert.ToBoolean cannot
      // handle throws here, because this getter has no catch.
      get
      {
        bool? isWait = null;
        LSSParameterValue paramValue;
        if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, READYCHECK_EXTERNALWAIT), out paramValue))
        {
          isWait = Convert.ToBoolean(paramValue.paramValue);
        }
        return isWait;
      }
    }
    /// <summary>
    /// オートフレームオン
    /// </summary>
    public bool? AutoFlameOn
    {
      // Null both when the key is absent and when no detector on an existing line supports
      // auto-flame settings. The auto-flame check runs first, so its cached result is computed on
      // the first read of any of these three properties.
      get
      {
        bool? autoFlameOn = null;
        LSSParameterValue paramValue;
        if (IsAvailableAutoFlameSettings() && ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, AUTO_FLAME_ON), out paramValue))
        {
          autoFlameOn = Convert.ToBoolean(paramValue.paramValue);
        }
        return autoFlameOn;
      }
    }
    /// <summary>
    /// オートフレームオフ
    /// </summary>
    public bool? AutoFlameOff
    {
      get
      {
        bool? autoFlameOff = null;
        LSSParameterValue paramValue;
        if (IsAvailableAutoFlameSettings() && ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, AUTO_FLAME_OFF), out paramValue))
        {
          autoFlameOff = Convert.ToBoolean(paramValue.paramValue);
        }
        return autoFlameOff;
      }
    }
    /// <summary>
    /// Reignite
    /// </summary>
    public bool? Reignite
    {
      // Shares the auto-flame gate with AutoFlameOn and AutoFlameOff.
      get
      {
        bool? reignite = null;
        LSSParameterValue paramValue;
        if (IsAvailableAutoFlameSettings() && ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, REIGNITE), out paramValue))
        {
          reignite = Convert.ToBoolean(paramValue.paramValue);
        }
        return reignite;
      }
    }
    /// <summary>
    /// レディチェック成立後のゼロ点チェック
    /// </summary>
    public bool? AutoZeroAfterReady
    {
      // Null when the key is absent; otherwise the stored value converted with Convert.ToBoolean.
      get
      {
        bool? autoZero = null;
        LSSParameterValue paramValue;
        if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, AUTO_ZERO_AFTER_READY), out paramValue))
        {
          autoZero = Convert.ToBoolean(paramValue.paramValue);
        }
        return autoZero;
      }
    }
    /// <summary>
    /// プレランの方式
    /// </summary>
    public GEN_PREPRUNSTART? PreprunStart
    {
      // Null when the device is not IsGC2030orLater or the key is missing. UNKNOWN marks a value
      // that is present but cannot be converted, so callers can tell an absent value from an
      // unreadable one.
      get
      {
        GEN_PREPRUNSTART? preprunStart = null;
        LSSParameterValue paramValue;
        if (IsGC2030orLater && ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, PREPRUN_START), out paramValue))
        {
          try
          {
            preprunStart = (GEN_PREPRUNSTART)Enum.ToObject(typeof(GEN_PREPRUNSTART), paramValue.paramValue);
          }
          catch (Exception)
          {
            preprunStart = GEN_PREPRUNSTART.UNKNOWN;
          }
        }
        return preprunStart;
      }
    }

    /// <summary>
    /// 注入口オーバーラップ実施
    /// </summary>
    internal bool? AocActivateOverlap
    {
      // Raw nullable flag. The overlap type and time below are read only when this is exactly
      // true.
      get
      {
        bool? autoSampler = null;
        LSSParameterValue paramValue;
        if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, AUTOSAMPLER_OVERLAP), out paramValue))
        {
          autoSampler = Convert.ToBoolean(paramValue.paramValue);
        }
        return autoSampler;
      }
    }
    /// <summary>
    /// 注入口オーバーラップの方式
    /// </summary>
    internal GCAutosamplerParam.AOC_OverlapType? AocOverlapType
    {
      // Null unless overlap is active and the type key exists. UNKNOWN when the stored value
      // cannot be converted.
      get
      {
        GCAutosamplerParam.AOC_OverlapType? overlapType = null;
        if (AocActivateOverlap == true)
        {
          LSSParameterValue paramValue;
          if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, AUTOSAMPLER_OVERLAPTYPE), out paramValue))
          {
            try
            {
              overlapType = (GCAutosamplerParam.AOC_OverlapType)Enum.ToObject(typeof(GCAutosamplerParam.AOC_OverlapType), paramValue.paramValue);
            }
            catch (Exception)
            {
              overlapType = GCAutosamplerParam.AOC_OverlapType.UNKNOWN;
            }
          }
        }
        return overlapType;
      }
    }
    /// <summary>
    /// 注入口オーバーラップの時間
    /// </summary>
    internal float? AocOverlapTime
    {
      get
      {
        float? overlapTime = null;
        // A null overlap type also passes the Immediate test, because null compares unequal to
        // Immediate. In that case the time is still read when its key exists.
        if ((AocActivateOverlap == true) && (AocOverlapType != GCAutosamplerParam.AOC_OverlapType.Immediate))
        {
          LSSParameterValue paramValue;
          if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, AUTOSAMPLER_OVERLAPTIME), out paramValue))
          {
            overlapTime = Convert.ToSingle(paramValue.paramValue);
          }
        }
        return overlapTime;
      }
    }
    /// <summary>
    /// システムコントローラ構成情報
    /// </summary>
    internal GCSystemConfInfo SystemConfigInfo { get; set; }
    /// <summary>
    /// 制御がサポートしている装置かどうか
    /// </summary>
    internal bool IsSupported { get { return _supportedSCLList.Contains(DeviceID); } }
    internal bool IsCAGC { get { return (DeviceID == GC_DeviceID_SystemController.CAGC100); } }
    /// <summary>
    /// Compares the numeric value of DeviceID against 4102, so every ID whose value is 4102 or
    /// above counts.
    /// </summary>
    internal bool IsGC2030orLater { get { return ((uint)DeviceID >= 4102u); } }
    internal bool IsExistOvnCrg
    {
      // Tests bit 0 of the config value. For example, a stored 3 sets both this flag and
      // IsExistInjCrg, and a stored 2 sets only the injection one.
      get
      {
        bool flag = false;
        LSSParameterValue paramValue;
        if (ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, CFG_CRG), out paramValue))
        {
          if ((Convert.ToUInt16(paramValue.paramValue) & 1) == 1)
          {
            flag = true;
          }
        }
        return flag;
      }
    }
    internal bool IsExistInjCrg
    {
      // Tests bit 1 (mask 2) of the same config value that IsExistOvnCrg reads.
      get
      {
        bool flag = false;
        LSSParameterValue paramValue;
        if (ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, CFG_CRG), out paramValue))
        {
          if ((Convert.ToUInt16(paramValue.paramValue) & 2) == 2)
          {
            flag = true;
          }
        }
        return flag;
      }
    }
    internal bool IsExistFanForOCIPTV
    {
      // Tests bit 0 of the fan config value.
      get
      {
        bool flag = false;
        LSSParameterValue paramValue;
        if (ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, CFG_FAN), out paramValue))
        {
          if ((Convert.ToUInt16(paramValue.paramValue) & 1) == 1)
          {
            flag = true;
          }
        }
        return flag;
      }
    }

    /// <summary>
    /// Rows are appended by SetProgramParamData and never cleared there, so a second call adds its
    /// rows after the existing ones.
    /// </summary>
    public List<ProgramData> PrerunProgramList { get; }
    public List<ProgramData> TimeProgramList { get; }

    /// <summary>
    /// Scratch map holding the parameters of one program row at a time. It must be empty before
    /// each row, because Add throws on a key already present.
    /// </summary>
    private Dictionary<LSSParameterKey, LSSParameterValue> TimeProgramParamDictionary;

    #endregion

    #region Constructor
    /// <summary>
    /// コンストラクタ
    /// </summary>
    internal GCSystemControllerParam(GCParametersObject parent)
    {
      // All collections are created here so that SetParamData and SetProgramParamData can Clear or
      // Add on them without null checks.
      this._parent = parent;
      this.SystemConfigInfo = new GCSystemConfInfo();
      //構成系のデータ設定。システムコントローラはUI1固定
      this.ConfigUPName = "SYSTEM";
      this.ConfigLineNo = 0;
      this.ConfigUnitNo = 1;
      //メソッド系のデータ設定。システムコントローラはUI1-1固定
      this.MethodUPName = "SYSTEM";
      this.MethodLineNo = 1;
      this.MethodUnitNo = 1;
      this.TimeProgramList = new List<ProgramData>();
      this.PrerunProgramList = new List<ProgramData>();
      this.TimeProgramParamDictionary = new Dictionary<LSSParameterKey, LSSParameterValue>();
      this.ReadyCheckHeatUnitList = new List<ReadycheckInfo>();
      this.ReadyCheckDetFtdList = new List<ReadycheckInfo>();
      this.ReadyCheckBLDriftList = new List<ReadycheckInfo>();
      this.ReadyCheckInjFlowList = new List<ReadycheckInfo>();
      this.ReadyCheckDetAPCList = new List<ReadycheckInfo>();
      this.ReadyCheckAddFlowList = new List<ReadycheckInfo>();
      this.ReadyCheckSCDList = new List<ReadycheckInfo>();
    }
    #endregion

    #region Method
    /// <summary>
    /// 渡されたエレメントを使ってパラメータのセットをします
    /// </summary>
    /// <param name="xmlDoc">GUDファイルのデータ</param>
    internal override void SetParamData(XmlDocument xmlDoc, string streamType)
    {
      //親クラスの処理呼び出し
      base.SetParamData(xmlDoc, streamType);
      // Shared out variable, reused by every TryGetValue in both branches.
      LSSParameterValue paramValue;

      // The config branch must run before any method-stream call. The method branch indexes
      // LineInfoList[0] and [1] through the parent, and those entries exist only after this branch
      // has added them.
      if (CONFIGSTREAM == streamType)
      {
        //一度にUIの2系列分設定する
        for (int lineNo = 1; lineNo <= 2; lineNo++)
        {
          // Each pass appends a new GCLineConfInfo without clearing first, so running the config
          // branch twice leaves four entries, and lookups by index keep reading the first two.
          GCLineConfInfo lInfo = new GCLineConfInfo();
          if (ParamDictionary.TryGetValue(new LSSParameterKey(streamType, String.Format("LNI$LN$LnExst#{0}", lineNo)), out paramValue))
          {
            lInfo.IsExistLine = Convert.ToBoolean(paramValue.paramValue);
          }
          if (ParamDictionary.TryGetValue(new LSSParameterKey(streamType, String.Format("LNI$LN$Aoc#{0}", lineNo)), out paramValue))
          {
            lInfo.AutosamplerUnitInfo.UnitNo = Convert.ToInt32(paramValue.paramValue);
          }
          if (ParamDictionary.TryGetValue(new LSSParameterKey(streamType, String.Format("LNI$LN$Inj#{0}", lineNo)), out paramValue))
          {
            lInfo.InjectionPortUnitInfo.UnitNo = Convert.ToInt32(paramValue.paramValue);
          }
          // Up to four detector slots per line. Missing or non-positive unit numbers are skipped,
          // so DetectorUnitInfoList holds only the assigned detectors, in slot order.
          for (int detNo = 1; detNo <= 4; detNo++)
          {
            LSSParameterKey key = new LSSParameterKey(streamType, String.Format("LNI$LN{0}$Det#{1}", lineNo, detNo));
            int detUnitNo = 0;
            if (ParamDictionary.TryGetValue(key, out paramValue))
            {
              detUnitNo = Convert.ToInt32(ParamDictionary[key].paramValue);
            }
            if (0 < detUnitNo)
            {
              //コンストラクタで初期化されているのでAddしていきます
              GCUnitConfInfo unitInfo = new GCUnitConfInfo();
              unitInfo.UnitNo = detUnitNo;
              lInfo.DetectorUnitInfoList.Add(unitInfo);
            }
          }
          if (ParamDictionary.TryGetValue(new LSSParameterKey(streamType, String.Format("LNI$LN$Aft#{0}", lineNo)), out paramValue))
          {
            lInfo.AFTUnitInfo.UnitNo = Convert.ToInt32(paramValue.paramValue);
          }
          this.SystemConfigInfo.LineInfoList.Add(lInfo);
        }

        // Heater slots 1–8 and flow slots 1–18 are handled the same way: only positive unit
        // numbers are added, so the lists can be shorter than the slot count.
        for (int heatNo = 1; heatNo <= 8; heatNo++)
        {
          LSSParameterKey key = new LSSParameterKey(streamType, String.Format("LNI$Htr#{0}", heatNo));
          if (ParamDictionary.TryGetValue(key, out paramValue))
          {
            int heatUnitNo = Convert.ToInt32(paramValue.paramValue);
            if (0 < heatUnitNo)
            {
              //コンストラクタで初期化されているのでAddしていきます
              GCUnitConfInfo unitInfo = new GCUnitConfInfo();
              unitInfo.UnitNo = heatUnitNo;
              this.SystemConfigInfo.AddHtrUnitInfoList.Add(unitInfo);
            }
          }
        }
        for (int flowNo = 1; flowNo <= 18; flowNo++)
        {
          LSSParameterKey key = new LSSParameterKey(streamType, String.Format("LNI$AddFl#{0}", flowNo));
          if (ParamDictionary.TryGetValue(key, out paramValue))
          {
            int flowUnitNo = Convert.ToInt32(paramValue.paramValue);
            if (0 < flowUnitNo)
            {
              //コンストラクタで初期化されているのでAddしていきます
              GCUnitConfInfo unitInfo = new GCUnitConfInfo();
              unitInfo.UnitNo = flowUnitNo;
              this.SystemConfigInfo.AddFlwUnitInfoList.Add(unitInfo);
            }
          }
        }
      }
      else
      {
        // The oven entry is always first. It uses the fixed port-1 key and defaults to false when
        // that key is missing.
        this.ReadyCheckHeatUnitList.Clear();
        ReadycheckInfo readyInfo;
        //オーブン
        readyInfo = new ReadycheckInfo();
        readyInfo.UnitName = "Column";
        string key = "RdyChkHeatU#1";
        if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, key), out paramValue))
        {
          readyInfo.DoReadyCheck = Convert.ToBoolean(paramValue.paramValue);
        }
        else
        {
          readyInfo.DoReadyCheck = false;
        }
        this.ReadyCheckHeatUnitList.Add(readyInfo);


        for (int HeaterPort = 2; HeaterPort <= 9; HeaterPort++)
        {
          // Resetting to null per port is needed because the null tests below decide whether a
          // match was found.
          readyInfo = null;
          //オーブン以外
          for (int lineNo = 1; lineNo <= 2; lineNo++)
          {
            //系列存在チェック
            if (true == _parent.GCSystemControllerParamData.SystemConfigInfo.LineInfoList[lineNo - 1].IsExistLine)
            {
              //注入口チェック
              if (_parent.GCInjectionPortParamDataDic.ContainsKey(lineNo))
              {
                if (HeaterPort == _parent.GCInjectionPortParamDataDic[lineNo].HeaterPort)
                {
                  readyInfo = new ReadycheckInfo();
                  readyInfo.UnitName = _parent.GCInjectionPortParamDataDic[lineNo].Name;
                  // This break leaves the line loop directly. A break inside the detector foreach
                  // only leaves that foreach, which is why the null check below breaks the line
                  // loop as well.
                  break;
                }
              }
              //検出器はリスト
              if (_parent.GCDetectorParamDataListDic.ContainsKey(lineNo))
              {
                foreach (GCDetectorParam detParam in _parent.GCDetectorParamDataListDic[lineNo])
                {
                  if (HeaterPort == detParam.HeaterPort)
                  {
                    readyInfo = new ReadycheckInfo();
                    readyInfo.UnitName = detParam.Name;
                    break;
                  }
                }
              }
              if (null != readyInfo)
              {
                break;
              }
            }
          }
          //追加ヒータ
          if (null == readyInfo)
          {
            foreach (GCAdditionalHeaterParam addParam in _parent.GCAdditionalHeaterParamDataList)
            {
              if (HeaterPort == addParam.Port)
              {
                readyInfo = new ReadycheckInfo();
                readyInfo.UnitName = addParam.Name;
                break;
              }
            }
          }
          if (null != readyInfo)
          {
            // For example, heater port 5 reads the method key "RdyChkHeatU#5". A missing key
            // records the unit with DoReadyCheck false rather than leaving it out.
            key = RDYCHK_HEATU + HeaterPort.ToString();
            if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, key), out paramValue))
            {
              readyInfo.DoReadyCheck = Convert.ToBoolean(paramValue.paramValue);
            }
            else
            {
              readyInfo.DoReadyCheck = false;
            }
            this.ReadyCheckHeatUnitList.Add(readyInfo);
          }
        }
        this.ReadyCheckDetFtdList.Clear();
        // Lists every FTD-or-BID detector, as judged by InstTool, on existing lines. Each one is
        // keyed by its config unit number, so a detector with ConfigUnitNo 2 reads
        // "RdyChkDetFtd#2".
        for (int lineNo = 1; lineNo <= 2; lineNo++)
        {
          if (true == this._parent.GCSystemControllerParamData.SystemConfigInfo.LineInfoList[lineNo - 1].IsExistLine)
          {
            //検出器はリスト
            if (_parent.GCDetectorParamDataListDic.ContainsKey(lineNo))
            {
              foreach (GCDetectorParam detParam in _parent.GCDetectorParamDataListDic[lineNo])
              {
                if (_parent.InstTool.IsFTDorBID(detParam.DetType))
                {
                  readyInfo = new ReadycheckInfo();
                  readyInfo.UnitName = detParam.Name;
                  key = RDYCHK_DETFTD + detParam.ConfigUnitNo.ToString();
                  if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, key), out paramValue))
                  {
                    readyInfo.DoReadyCheck = Convert.ToBoolean(paramValue.paramValue);
                  }
                  else
                  {
                    readyInfo.DoReadyCheck = false;
                  }
                  this.ReadyCheckDetFtdList.Add(readyInfo);
                }
              }
            }
          }
        }

        this.ReadyCheckBLDriftList.Clear();
        // Same walk as the FTD list, but every detector whose type is not NoDevice is included.
        for (int lineNo = 1; lineNo <= 2; lineNo++)
        {
          if (true == this._parent.GCSystemControllerParamData.SystemConfigInfo.LineInfoList[lineNo - 1].IsExistLine)
          {
            //検出器はリスト
            if (_parent.GCDetectorParamDataListDic.ContainsKey(lineNo))
            {
              foreach (GCDetectorParam detParam in _parent.GCDetectorParamDataListDic[lineNo])
              {
                if (GC_DetectorType.NoDevice != detParam.DetType)
                {
                  readyInfo = new ReadycheckInfo();
                  readyInfo.UnitName = detParam.Name;
                  key = RDYCHK_BLDRIFT + detParam.ConfigUnitNo.ToString();
                  if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, key), out paramValue))
                  {
                    readyInfo.DoReadyCheck = Convert.ToBoolean(paramValue.paramValue);
                  }
                  else
                  {
                    readyInfo.DoReadyCheck = false;
                  }
                  this.ReadyCheckBLDriftList.Add(readyInfo);
                }
              }
            }
          }
        }

        this.ReadyCheckInjFlowList.Clear();
        // Carrier and purge entries are added only when InstTool reports that gas on the injection
        // port's flow unit.
        for (int lineNo = 1; lineNo <= 2; lineNo++)
        {
          if (true == this._parent.GCSystemControllerParamData.SystemConfigInfo.LineInfoList[lineNo - 1].IsExistLine)
          {
            //注入口
            if (_parent.GCInjectionPortParamDataDic.ContainsKey(lineNo))
            {
              GCInjectionPortParam injParam = _parent.GCInjectionPortParamDataDic[lineNo];
              if (_parent.InstTool.IsExistCarrierOnFlowUnit(injParam.FlowType))
              {
                readyInfo = new ReadycheckInfo();
                readyInfo.UnitName = injParam.Name + " Carrier";
                int configUnitNo;
                // On IsGC2030orLater each injection port owns two consecutive numbers, carrier
                // then purge: port 2 gives 3 and 4. Older devices use the unit number for carrier
                // and the unit number plus 3 for purge: port 2 gives 2 and 5.
                if (IsGC2030orLater)
                {
                  configUnitNo = (injParam.ConfigUnitNo - 1) * 2 + 1;
                }
                else
                {
                  configUnitNo = injParam.ConfigUnitNo;
                }
                key = RDYCHK_INJFLOW + configUnitNo.ToString();
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, key), out paramValue))
                {
                  readyInfo.DoReadyCheck = Convert.ToBoolean(paramValue.paramValue);
                }
                else
                {
                  readyInfo.DoReadyCheck = false;
                }
                this.ReadyCheckInjFlowList.Add(readyInfo);
              }
              if (_parent.InstTool.IsExistPurgeOnFlowUnit(injParam.InjType, injParam.FlowType))
              {
                readyInfo = new ReadycheckInfo();
                readyInfo.UnitName = injParam.Name + " Purge";
                int configUnitNo;
                if (IsGC2030orLater)
                {
                  configUnitNo = (injParam.ConfigUnitNo - 1) * 2 + 2;
                }
                else
                {
                  configUnitNo = injParam.ConfigUnitNo + 3;
                }
                key = RDYCHK_INJFLOW + configUnitNo.ToString();
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, key), out paramValue))
                {
                  readyInfo.DoReadyCheck = Convert.ToBoolean(paramValue.paramValue);
                }
                else
                {
                  readyInfo.DoReadyCheck = false;
                }
                this.ReadyCheckInjFlowList.Add(readyInfo);
              }
            }
          }
        }

        this.ReadyCheckDetAPCList.Clear();
        for (int lineNo = 1; lineNo <= 2; lineNo++)
        {
          if (true == this._parent.GCSystemControllerParamData.SystemConfigInfo.LineInfoList[lineNo - 1].IsExistLine)
          {
            //検出器はリスト
            if (_parent.GCDetectorParamDataListDic.ContainsKey(lineNo))
            {
              foreach (GCDetectorParam detParam in _parent.GCDetectorParamDataListDic[lineNo])
              {
                //メイクアップ
                bool isMake = _parent.InstTool.IsExistMakeupGasOnDetector(detParam.DetType, detParam.APCType);
                //水素
                bool isHydro = _parent.InstTool.IsExistH2OnDetector(detParam.DetType, detParam.APCType);
                //空気
                bool isAir = _parent.InstTool.IsExistAirOnDetector(detParam.DetType, detParam.APCType);
                //リフレンスガス
                bool isRef = _parent.InstTool.IsExistReferenceGasOnDetector(detParam.DetType, detParam.APCType);
                //ディスチャージガス
                bool isDisc = _parent.InstTool.IsExistDischargedGasOnDetector(detParam.DetType, detParam.APCType);
                //ECDガス
                bool isECD = _parent.InstTool.IsExistEcdGasOnDetector(detParam.DetType, detParam.APCType, detParam.HeaterType);
                // Each detector owns three consecutive APC slots, (n-1)*3+1 to +3; detector 2 uses
                // 4, 5 and 6. Slot 1 holds ECD gas, or makeup if there is no ECD gas. Slot 2 holds
                // discharge, else reference, else H2. Slot 3 holds air.
                readyInfo = null;
                //ECD
                if (true == isECD)
                {
                  readyInfo = new ReadycheckInfo();
                  readyInfo.UnitName = detParam.Name + " ECD Gas";
                }
                //メイク
                else if (true == isMake)
                {
                  readyInfo = new ReadycheckInfo();
                  readyInfo.UnitName = detParam.Name + " Makeup";
                }
                if (null != readyInfo)
                {
                  int configUnitNo = (detParam.ConfigUnitNo - 1) * 3 + 1;
                  key = RDYCHK_DETAPC + configUnitNo.ToString();
                  if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, key), out paramValue))
                  {
                    readyInfo.DoReadyCheck = Convert.ToBoolean(paramValue.paramValue);
                  }
                  else
                  {
                    readyInfo.DoReadyCheck = false;
                  }
                  this.ReadyCheckDetAPCList.Add(readyInfo);
                }

                //ディスチャージ
                readyInfo = null;
                if (true == isDisc)
                {
                  readyInfo = new ReadycheckInfo();
                  readyInfo.UnitName = detParam.Name + " Discharge Gas";
                }
                //リフレンス
                else if (true == isRef)
                {
                  readyInfo = new ReadycheckInfo();
                  readyInfo.UnitName = detParam.Name + " Reference Gas";
                }
                //水素
                else if (true == isHydro)
                {
                  readyInfo = new ReadycheckInfo();
                  readyInfo.UnitName = detParam.Name + " H2";
                }
                if (null != readyInfo)
                {
                  int configUnitNo = (detParam.ConfigUnitNo - 1) * 3 + 2;
                  key = RDYCHK_DETAPC + configUnitNo.ToString();
                  if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, key), out paramValue))
                  {
                    readyInfo.DoReadyCheck = Convert.ToBoolean(paramValue.paramValue);
                  }
                  else
                  {
                    readyInfo.DoReadyCheck = false;
                  }
                  this.ReadyCheckDetAPCList.Add(readyInfo);
                }

                //空気
                if (true == isAir)
                {
                  // Air is independent of the other gases and uses its own slot, so a detector can
                  // add up to three entries here.
                  readyInfo = new ReadycheckInfo();
                  readyInfo.UnitName = detParam.Name + " Air";
                  int configUnitNo = (detParam.ConfigUnitNo - 1) * 3 + 3;
                  key = RDYCHK_DETAPC + configUnitNo.ToString();
                  if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, key), out paramValue))
                  {
                    readyInfo.DoReadyCheck = Convert.ToBoolean(paramValue.paramValue);
                  }
                  else
                  {
                    readyInfo.DoReadyCheck = false;
                  }
                  this.ReadyCheckDetAPCList.Add(readyInfo);
                }

              }
            }
          }
        }
        this.ReadyCheckAddFlowList.Clear();
        // Flow ports 1–18 are named from the AFT units first, then from additional flows. Ports
        // with no owner add no entry, so as with heaters the list position is not the port number.
        for (int FlowPort = 1; FlowPort <= 18; FlowPort++)
        {
          readyInfo = null;
          foreach (GCAFTParam aftParam in _parent.GCAFTParamDataDic.Values)
          {
            if (FlowPort == aftParam.FlowPort)
            {
              readyInfo = new ReadycheckInfo();
              readyInfo.UnitName = aftParam.Name;
              break;
            }
          }
          if (null == readyInfo)
          {
            foreach (GCAdditionalFlowParam addFlowParam in _parent.GCAdditionalFlowParamDataList)
            {
              if (FlowPort == addFlowParam.Port)
              {
                readyInfo = new ReadycheckInfo();
                readyInfo.UnitName = addFlowParam.Name;
                break;
              }
            }
          }
          if (null != readyInfo)
          {
            key = RDYCHK_ADDFLOW + FlowPort.ToString();
            if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, key), out paramValue))
            {
              readyInfo.DoReadyCheck = Convert.ToBoolean(paramValue.paramValue);
            }
            else
            {
              readyInfo.DoReadyCheck = false;
            }
            this.ReadyCheckAddFlowList.Add(readyInfo);
          }
        }

        // The SCD list exists only on IsGC2030orLater devices. Otherwise it is replaced with null,
        // so callers must test for null rather than for an empty list.
        if (true == IsGC2030orLater)
        {
          this.ReadyCheckSCDList.Clear();
          for (int lineNo = 1; lineNo <= 2; lineNo++)
          {
            if (true == this._parent.GCSystemControllerParamData.SystemConfigInfo.LineInfoList[lineNo - 1].IsExistLine)
            {
              //検出器はリスト
              if (_parent.GCDetectorParamDataListDic.ContainsKey(lineNo))
              {
                foreach (GCDetectorParam detParam in _parent.GCDetectorParamDataListDic[lineNo])
                {
                  if (GC_DetectorType.SCD == detParam.DetType)
                  {
                    readyInfo = new ReadycheckInfo();
                    readyInfo.UnitName = detParam.Name + " H2";
                    int configUnitNo = ((lineNo - 1) * 2) + ((detParam.ConfigUnitNo - 1) * 7) + 1;
                    key = RDYCHK_SCD + configUnitNo.ToString();
                    if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, key), out paramValue))
                    {
                      readyInfo.DoReadyCheck = Convert.ToBoolean(paramValue.paramValue);
                    }
                    else
                    {
                      readyInfo.DoReadyCheck = false;
                    }
                    this.ReadyCheckSCDList.Add(readyInfo);

                    readyInfo = new ReadycheckInfo();
                    readyInfo.UnitName = detParam.Name + " N2";
                    // Each following item increments the number before building its key, so the
                    // seven keys stay contiguous.
                    configUnitNo++;
                    key = RDYCHK_SCD + configUnitNo.ToString();
                    if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, key), out paramValue))
                    {
                      readyInfo.DoReadyCheck = Convert.ToBoolean(paramValue.paramValue);
                    }
                    else
                    {
                      readyInfo.DoReadyCheck = false;
                    }
                    this.ReadyCheckSCDList.Add(readyInfo);

                    readyInfo = new ReadycheckInfo();
                    readyInfo.UnitName = detParam.Name + " O2";
                    configUnitNo++;
                    key = RDYCHK_SCD + configUnitNo.ToString();
                    if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, key), out paramValue))
                    {
                      readyInfo.DoReadyCheck = Convert.ToBoolean(paramValue.paramValue);
                    }
                    else
                    {
                      readyInfo.DoReadyCheck = false;
                    }
                    this.ReadyCheckSCDList.Add(readyInfo);

                    readyInfo = new ReadycheckInfo();
                    readyInfo.UnitName = detParam.Name + " O3";
                    configUnitNo++;
                    key = RDYCHK_SCD + configUnitNo.ToString();
                    if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, key), out paramValue))
                    {
                      readyInfo.DoReadyCheck = Convert.ToBoolean(paramValue.paramValue);
                    }
                    else
                    {
                      readyInfo.DoReadyCheck = false;
                    }
                    this.ReadyCheckSCDList.Add(readyInfo);

                    readyInfo = new ReadycheckInfo();
                    readyInfo.UnitName = detParam.Name + " Furnace Temp.";
                    configUnitNo++;
                    key = RDYCHK_SCD + configUnitNo.ToString();
                    if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, key), out paramValue))
                    {
                      readyInfo.DoReadyCheck = Convert.ToBoolean(paramValue.paramValue);
                    }
                    else
                    {
                      readyInfo.DoReadyCheck = false;
                    }
                    this.ReadyCheckSCDList.Add(readyInfo);

                    readyInfo = new ReadycheckInfo();
                    readyInfo.UnitName = detParam.Name + " System Pres.";
                    configUnitNo++;
                    key = RDYCHK_SCD + configUnitNo.ToString();
                    if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, key), out paramValue))
                    {
                      readyInfo.DoReadyCheck = Convert.ToBoolean(paramValue.paramValue);
                    }
                    else
                    {
                      readyInfo.DoReadyCheck = false;
                    }
                    this.ReadyCheckSCDList.Add(readyInfo);

                    readyInfo = new ReadycheckInfo();
                    readyInfo.UnitName = detParam.Name + " Ozonizer";
                    configUnitNo++;
                    key = RDYCHK_SCD + configUnitNo.ToString();
                    if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, key), out paramValue))
                    {
                      readyInfo.DoReadyCheck = Convert.ToBoolean(paramValue.paramValue);
                    }
                    else
                    {
                      readyInfo.DoReadyCheck = false;
                    }
                    this.ReadyCheckSCDList.Add(readyInfo);

                  }
                }
              }
            }
          }
        }
        else
        {
          this.ReadyCheckSCDList = null;
        }
      }
    }

    /// <summary>
    /// Reads the time-program and prerun-program nodes of the system unit into TimeProgramList and
    /// PrerunProgramList. Parameter values are resolved through GetParamValue from the base class.
    /// </summary>
    internal void SetProgramParamData(XmlDocument xmlDoc, string streamType)
    {
      List<string> TargetID = new List<string>();

      // The XPath matches a TP node by the method unit and line numbers, the fixed unit name
      // SYSTEM and the program name. The second entry differs only in the program name.
      TargetID.Add("/GUD/TP" +
                   "[@UI=" + MethodUnitNo.ToString() + " and @LI=" + MethodLineNo.ToString() + " and @UN='" + "SYSTEM" + "' and @PgN='" + "TimPg" + "']");
      TargetID.Add("/GUD/TP" +
                   "[@UI=" + MethodUnitNo.ToString() + " and @LI=" + MethodLineNo.ToString() + " and @UN='" + "SYSTEM" + "' and @PgN='" + "PrerunPg" + "']");
      foreach (string id in TargetID)
      {
        // SelectSingleNode returns only the first match, and a program whose node is missing is
        // simply skipped.
        XmlNode node = xmlDoc.SelectSingleNode(id);   //該当するノードを取得
        if (node != null)
        {
          // Each child is one program row, and its own children are the row's parameters, keyed by
          // their ID attribute.
          foreach (XmlNode Program in node.ChildNodes)          //PGの子ノードを走査
          {
            foreach (XmlNode row in Program.ChildNodes)         //子パラメータの走査
            {
              //パラメータIDをキーにして保持
              TimeProgramParamDictionary.Add(new LSSParameterKey(streamType, row.Attributes["ID"].InnerText), GetParamValue(row));
            }

            //項目毎に全ての型を文字列型で取得してくるので、対象データ型に合わせて変換する
            object timeObject = TimeProgramParamDictionary[new LSSParameterKey(streamType, TIME)].paramValue;
            float time = 0;
            if (null != timeObject)
            {
              time = Convert.ToSingle(timeObject);
            }
            else
            {
              // A row without a time is dropped. The scratch map is cleared before continue so
              // that the next row can Add the same IDs.
              TimeProgramParamDictionary.Clear();
              continue;
            }
            object deviceObject = TimeProgramParamDictionary[new LSSParameterKey(streamType, DEVICE)].paramValue;
            int deviceCode = 0;
            if (null != timeObject)
            {
              deviceCode = Convert.ToInt32(deviceObject);
            }
            else
            {
              TimeProgramParamDictionary.Clear();
              continue;
            }
            // The low byte is a unit number and the high byte a device class. For example, code
            // 0x0201 gives class 2 and unit 1, which names the detector whose ConfigUnitNo is 1.
            // Code 0 gives "Other", and an unmatched class leaves the name as an empty string.
            byte device1 = (byte)(deviceCode & 0xff);
            byte device2 = (byte)((ushort)((deviceCode & 0xff00)) >> 8);
            string device = "";
            if (0 == deviceCode)
            {
              device = "Other";
            }
            if ((1 == device2) && (0 < device1))
            {
              for (int UILineNo = 1; UILineNo <= 2; UILineNo++)
              {
                if ((_parent.GCInjectionPortParamDataDic.ContainsKey(UILineNo)) && (_parent.GCInjectionPortParamDataDic[UILineNo].ConfigUnitNo == device1))
                {
                  device = _parent.GCInjectionPortParamDataDic[UILineNo].Name;
                  break;
                }
              }
            }
            if ((2 == device2) && (0 < device1))
            {
              for (int UILineNo = 1; UILineNo <= 2; UILineNo++)
              {
                if (_parent.GCDetectorParamDataListDic.ContainsKey(UILineNo))
                {
                  foreach (GCDetectorParam param in _parent.GCDetectorParamDataListDic[UILineNo])
                  {
                    if (param.ConfigUnitNo == device1)
                    {
                      device = param.Name;
                      break;
                    }
                  }
                }
              }
            }
            if ((4 == device2) && (0 < device1))
            {
              foreach (GCAdditionalHeaterParam param in _parent.GCAdditionalHeaterParamDataList)
              {
                if (param.ConfigUnitNo == device1)
                {
                  device = param.Name;
                }
              }
            }
            // Class 6 is always named "Relay", whatever the unit byte holds.
            if (6 == device2)
            {
              device = "Relay";
            }

            object eventObject = TimeProgramParamDictionary[new LSSParameterKey(streamType, EVENT)].paramValue;
            TP_CODE? event_code = null;
            if (null != eventObject)
            {
              // Enum.ToObject accepts any integer, so an event code with no matching TP_CODE
              // member is kept as its raw numeric value.
              event_code = (TP_CODE)Enum.ToObject(typeof(TP_CODE), Convert.ToInt32(eventObject));
            }
            else
            {
              TimeProgramParamDictionary.Clear();
              continue;
            }

            object valueObject = TimeProgramParamDictionary[new LSSParameterKey(streamType, VALUE)].paramValue;
            float? value;
            if (null != timeObject)
            {
              value = Convert.ToSingle(valueObject);
            }
            else
            {
              TimeProgramParamDictionary.Clear();
              continue;
            }

            // The XPath string tells the two programs apart: only the time-program path contains
            // "TimPg".
            if (id.Contains("TimPg"))
            {
              TimeProgramList.Add(new ProgramData(time, device, event_code, value));
            }
            else
            {
              PrerunProgramList.Add(new ProgramData(time, device, event_code, value));
            }
            // Clearing after each row keeps the scratch map empty for the next row's Adds.
            TimeProgramParamDictionary.Clear();
          }
        }
      }
    }

    /// <summary>
    /// True if InstTool accepts the type and APC type of any detector on an existing line. The scan
    /// stops at the first match. The result is cached in the field, so the config stream and the
    /// parent's detector data must be ready before the first auto-flame property is read.
    /// </summary>
    private bool IsAvailableAutoFlameSettings()
    {
      if (this._isAvailableAutoFlameSettings == null)
      {
        this._isAvailableAutoFlameSettings = false;
        for (int lineNo = 1; lineNo <= 2; lineNo++)  //系列
        {
          if (true == this._parent.GCSystemControllerParamData.SystemConfigInfo.LineInfoList[lineNo - 1].IsExistLine)    //系列が存在する場合のみ
          {
            if (this._parent.GCDetectorParamDataListDic.ContainsKey(lineNo))
            {
              foreach(var det in this._parent.GCDetectorParamDataListDic[lineNo])
              {
                if (this._parent.InstTool.IsAvailableAutoFlameSettings(det.DetType, det.APCType))
                {
                  this._isAvailableAutoFlameSettings = true;
                  return this._isAvailableAutoFlameSettings.Value;
                }
              }
            }
          }
        }
      }
      return this._isAvailableAutoFlameSettings.Value;
    }
    #endregion
    #region Enumeration
    /// <summary>
    /// One row of the time or prerun program: the time as a float, the resolved device name, the
    /// event code and the value.
    /// </summary>
    public struct ProgramData
    {
      public float Time { get; }
      public string Device { get; }
      public TP_CODE? Event { get; }
      public float? Value { get; }

      internal ProgramData(float time, string device, TP_CODE? event_code, float? value)
      {
        this.Time = time;
        this.Device = device;
        this.Event = event_code;
        this.Value = value;
      }
    }
    //ReadyCheck
    public class ReadycheckInfo
    {
      /// <summary>
      /// Display name of the checked unit; some entries have a gas or item suffix, such as "
      /// Carrier" or " H2".
      /// </summary>
      public string UnitName { get; set; }
      /// <summary>
      /// False both when the method stream says false and when its key is absent.
      /// </summary>
      public bool DoReadyCheck { get; set; }
      public ReadycheckInfo() { }
    }

    public enum GEN_PREPRUNSTART
    {
      /// <summary>
      /// UNKNOWN is set only when a stored value cannot be converted. Absence is reported as null
      /// by PreprunStart.
      /// </summary>
      UNKNOWN = -1,
      Auto = 0,
      External = 0x01,
    };
    /// <summary>
    /// The high byte groups the codes: 0x01 injector, 0x02 detector, 0x04 additional heater and
    /// 0x06 relay. This follows the high byte that SetProgramParamData uses to name devices.
    /// </summary>
    public enum TP_CODE
    {
      // Unknown code
      UNKNOWN = -1,
      // Not defined
      NOTDEFINE = 0x0000,

      // Injector
      INJTEMPERATURE = 0x0101,
      INJ2NDTEMPERATURE = 0x0102,

      // Detctor
      DETTEMPERATURE = 0x0201,
      DETPOLARITY = 0x0202,
      DETCURRENT = 0x0203,
      DETPRETEMPERATURE = 0x0204,
      DETRANGE = 0x0205,

      // AddHeater
      ADDHEATERTEMPERATURE = 0x0401,

      // Relay
      RELAYBASECODE = 0x0600,
      /// <summary>
      /// RELAY1–RELAY16 are 0x0601–0x0610, so the low byte is the relay number.
      /// </summary>
      RELAY1 = 0x0601,
      RELAY2 = 0x0602,
      RELAY3 = 0x0603,
      RELAY4 = 0x0604,
      RELAY5 = 0x0605,
      RELAY6 = 0x0606,
      RELAY7 = 0x0607,
      RELAY8 = 0x0608,
      RELAY9 = 0x0609,
      RELAY10 = 0x060A,
      RELAY11 = 0x060B,
      RELAY12 = 0x060C,
      RELAY13 = 0x060D,
      RELAY14 = 0x060E,
      RELAY15 = 0x060F,
      RELAY16 = 0x0610,

      //Relay 拡張
      RELAY91 = 0x065B,
      RELAY92 = 0x065C,
      RELAY93 = 0x065D,
      RELAY94 = 0x065E,

      // イベント
      EVENT = 0x0016,
      STOP = 0x0003,
      START = 0x0004,
    }
    #endregion
  }
}
