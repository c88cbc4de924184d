/*
 * Exposes LC pump method and configuration settings as typed read-only properties, each computed
 * on demand from per-pump parameter dictionaries keyed by stream and parameter name. Model and
 * solenoid valve names come from the configuration stream of the matching pump's dictionary and
 * are null when that pump's device ID is NONE. Flow, concentration, curve and pressure values come
 * from the method stream of PumpA_ParamDictionary, using name fields that may be null, and are
 * null when the name or the entry is absent. Mode feeds OvenCompFlow and SolenoidValveA, and
 * SolenoidValveAName picks SolenoidValveA's lookup table. Nothing is cached, so every read repeats
 * the lookups.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
	public partial class LCPumpParam : LSSParamData
	{
		/// <summary>
		/// Picks one flow value by priority. A binary pump A wins over the mode check, so when
		/// IsPumpABinaryPump is true the result is BinaryPumpA_TotalFlow even if Mode is
		/// GS_GRADIENT. Otherwise GS_GRADIENT gives AFlow, and every other mode, UNKNOWN included,
		/// gives TotalFlow. The result is null whenever the chosen property finds no value, and no
		/// other source is tried as a fallback.
		/// </summary>
		internal float? OvenCompFlow
		{
			get
			{
				float? flow = null;
				if (IsPumpABinaryPump)
				{
					flow = BinaryPumpA_TotalFlow;
				}
				else if (Mode == PUMP_MODE.GS_GRADIENT)
				{
					flow = AFlow;
				}
				else
				{
					flow = TotalFlow;
				}

				return flow;
			}
		}

		/// <summary>
		/// Reads the raw MODE entry from the method stream of pump A, parses it as an integer and
		/// maps it through PUMP_MODE_Dictionary. A missing entry and an integer with no mapping
		/// both give UNKNOWN. For example, a stored "3" becomes 3 and returns whatever the
		/// dictionary holds for 3, or UNKNOWN if it holds nothing.
		/// </summary>
		public PUMP_MODE Mode
		{
			get
			{
				int? modevalue = 0;
				PUMP_MODE pumpmode = PUMP_MODE.UNKNOWN;
				if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, MODE), out LSSParameterValue outvalue))
				{
					// The value goes through ToString and int.Parse, so text that is not a plain
					// integer, such as "2.0", makes the getter throw instead of falling back to
					// UNKNOWN.
					modevalue = int.Parse(outvalue.paramValue.ToString());
					if (PUMP_MODE_Dictionary.TryGetValue(modevalue, out pumpmode))
					{
						return pumpmode;
					}
				}
				return PUMP_MODE.UNKNOWN;
			}
		}

		/// <summary>
		/// Returns the pump model text from the configuration stream. The NONE check comes first,
		/// so an absent pump gives null even if its dictionary still holds a model entry. A present
		/// pump without the entry also gives null.
		/// </summary>
		public string PumpA 
		{
			get
			{
				string value = null;
				if (PumpADeviceID == LC_DeviceID_Pump.NONE)
				{
					return null;
				}
				if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, PUMP_MODEL), out LSSParameterValue outvalue))
				{
					value = outvalue.paramValue.ToString();
				}
				return value;
			}
		}

		/// <summary>
		/// Same rule as PumpA, applied to pump B's device ID and dictionary.
		/// </summary>
		public string PumpB
		{
			get
			{
				string value = null;
				if (PumpBDeviceID == LC_DeviceID_Pump.NONE)
				{
					return null;
				}
				if (PumpB_ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, PUMP_MODEL), out LSSParameterValue outvalue))
				{
					value = outvalue.paramValue.ToString();
				}
				return value;
			}
		}

		/// <summary>
		/// Same rule as PumpA, applied to pump C's device ID and dictionary.
		/// </summary>
		public string PumpC
		{
			get
			{
				string value = null;
				if (PumpCDeviceID == LC_DeviceID_Pump.NONE)
				{
					return null;
				}
				if (PumpC_ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, PUMP_MODEL), out LSSParameterValue outvalue))
				{
					value = outvalue.paramValue.ToString();
				}
				return value;
			}
		}

		/// <summary>
		/// Same rule as PumpA, applied to pump D's device ID and dictionary.
		/// </summary>
		public string PumpD
		{
			get
			{
				string value = null;
				if (PumpDDeviceID == LC_DeviceID_Pump.NONE)
				{
					return null;
				}
				if (PumpD_ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, PUMP_MODEL), out LSSParameterValue outvalue))
				{
					value = outvalue.paramValue.ToString();
				}
				return value;
			}
		}

		/// <summary>
		/// Reads the method-stream entry named by _TFlowParamName. A null name skips the lookup and
		/// gives null, and so does a missing entry. The stored value goes through Convert.ToSingle,
		/// so an entry that cannot be converted to float makes the getter throw.
		/// </summary>
		public float? TotalFlow
		{
			get
			{
				float? value = null;
				if (_TFlowParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _TFlowParamName), out LSSParameterValue outValue))
				{
					value = Convert.ToSingle(outValue.paramValue);
				}
				return value;
			}
		}

		/// <summary>
		/// Same lookup and null rules as TotalFlow, keyed by _TFlow3ParamName.
		/// </summary>
		public float? TotalFlow3
		{
			get
			{
				float? value = null;
				if (_TFlow3ParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _TFlow3ParamName), out LSSParameterValue outValue))
				{
					value = Convert.ToSingle(outValue.paramValue);
				}
				return value;
			}
		}

		/// <summary>
		/// AFlow through DFlow follow the TotalFlow pattern, each with its own name field, and all
		/// of them look up PumpA_ParamDictionary. OvenCompFlow uses AFlow in GS_GRADIENT mode.
		/// </summary>
		public float? AFlow
		{
			get
			{
				float? value = null;
				if (_AFlowParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _AFlowParamName), out LSSParameterValue outValue))
				{
					value = Convert.ToSingle(outValue.paramValue);
				}
				return value;
			}
		}

		public float? BFlow
		{
			get
			{
				float? value = null;
				if (_BFlowParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _BFlowParamName), out LSSParameterValue outValue))
				{
					value = Convert.ToSingle(outValue.paramValue);
				}
				return value;
			}
		}

		public float? CFlow
		{
			get
			{
				float? value = null;
				if (_CFlowParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _CFlowParamName), out LSSParameterValue outValue))
				{
					value = Convert.ToSingle(outValue.paramValue);
				}
				return value;
			}
		}

		public float? DFlow
		{
			get
			{
				float? value = null;
				if (_DFlowParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _DFlowParamName), out LSSParameterValue outValue))
				{
					value = Convert.ToSingle(outValue.paramValue);
				}
				return value;
			}
		}

		/// <summary>
		/// BinaryPumpA_TotalFlow through BinaryPumpD_TotalFlow use the numbered name fields 1 to 4
		/// in order, with the same null rules as TotalFlow. This first one is the source
		/// OvenCompFlow uses when pump A is binary.
		/// </summary>
		public float? BinaryPumpA_TotalFlow
		{
			get
			{
				float? value = null;
				if (_BinaryPumpTFlow1ParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _BinaryPumpTFlow1ParamName), out LSSParameterValue outValue))
				{
					value = Convert.ToSingle(outValue.paramValue);
				}
				return value;
			}
		}

		public float? BinaryPumpB_TotalFlow
		{
			get
			{
				float? value = null;
				if (_BinaryPumpTFlow2ParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _BinaryPumpTFlow2ParamName), out LSSParameterValue outValue))
				{
					value = Convert.ToSingle(outValue.paramValue);
				}
				return value;
			}
		}

		public float? BinaryPumpC_TotalFlow
		{
			get
			{
				float? value = null;
				if (_BinaryPumpTFlow3ParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _BinaryPumpTFlow3ParamName), out LSSParameterValue outValue))
				{
					value = Convert.ToSingle(outValue.paramValue);
				}
				return value;
			}
		}

		public float? BinaryPumpD_TotalFlow
		{
			get
			{
				float? value = null;
				if (_BinaryPumpTFlow4ParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _BinaryPumpTFlow4ParamName), out LSSParameterValue outValue))
				{
					value = Convert.ToSingle(outValue.paramValue);
				}
				return value;
			}
		}

		/// <summary>
		/// The concentration properties, including BConc3 and the binary-pump BConc variants, use
		/// the same lookup and float conversion. Each value is returned as stored, with no unit
		/// conversion or range check.
		/// </summary>
		public float? BConc
		{
			get
			{
				float? value = null;
				if (_BConcParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _BConcParamName), out LSSParameterValue outValue))
				{
					value = Convert.ToSingle(outValue.paramValue);
				}
				return value;
			}
		}

		public float? CConc
		{
			get
			{
				float? value = null;
				if (_CConcParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _CConcParamName), out LSSParameterValue outValue))
				{
					value = Convert.ToSingle(outValue.paramValue);
				}
				return value;
			}
		}

		public float? DConc
		{
			get
			{
				float? value = null;
				if (_DConcParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _DConcParamName), out LSSParameterValue outValue))
				{
					value = Convert.ToSingle(outValue.paramValue);
				}
				return value;
			}
		}

		public float? BConc3
		{
			get
			{
				float? value = null;
				if (_BConc3ParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _BConc3ParamName), out LSSParameterValue outValue))
				{
					value = Convert.ToSingle(outValue.paramValue);
				}
				return value;
			}
		}

		/// <summary>
		/// The binary-pump concentration variants map pumps A to D onto the numbered name fields 1
		/// to 4.
		/// </summary>
		public float? BinaryPumpA_BConc
		{
			get
			{
				float? value = null;
				if (_BinaryPumpBConc1ParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _BinaryPumpBConc1ParamName), out LSSParameterValue outValue))
				{
					value = Convert.ToSingle(outValue.paramValue);
				}
				return value;
			}
		}

		public float? BinaryPumpB_BConc
		{
			get
			{
				float? value = null;
				if (_BinaryPumpBConc2ParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _BinaryPumpBConc2ParamName), out LSSParameterValue outValue))
				{
					value = Convert.ToSingle(outValue.paramValue);
				}
				return value;
			}
		}

		public float? BinaryPumpC_BConc
		{
			get
			{
				float? value = null;
				if (_BinaryPumpBConc3ParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _BinaryPumpBConc3ParamName), out LSSParameterValue outValue))
				{
					value = Convert.ToSingle(outValue.paramValue);
				}
				return value;
			}
		}

		public float? BinaryPumpD_BConc
		{
			get
			{
				float? value = null;
				if (_BinaryPumpBConc4ParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _BinaryPumpBConc4ParamName), out LSSParameterValue outValue))
				{
					value = Convert.ToSingle(outValue.paramValue);
				}
				return value;
			}
		}

		/// <summary>
		/// The curve properties, including BCurve3 and the binary-pump variants, follow the same
		/// pattern and return the stored number unchanged.
		/// </summary>
		public float? BCurve
		{
			get
			{
				float? value = null;
				if (_BCurveParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _BCurveParamName), out LSSParameterValue outValue))
				{
					value = Convert.ToSingle(outValue.paramValue);
				}
				return value;
			}
		}

		public float? CCurve
		{
			get
			{
				float? value = null;
				if (_CCurveParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _CCurveParamName), out LSSParameterValue outValue))
				{
					value = Convert.ToSingle(outValue.paramValue);
				}
				return value;
			}
		}

		public float? DCurve
		{
			get
			{
				float? value = null;
				if (_DCurveParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _DCurveParamName), out LSSParameterValue outValue))
				{
					value = Convert.ToSingle(outValue.paramValue);
				}
				return value;
			}
		}

		public float? BCurve3
		{
			get
			{
				float? value = null;
				if (_BCurve3ParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _BCurve3ParamName), out LSSParameterValue outValue))
				{
					value = Convert.ToSingle(outValue.paramValue);
				}
				return value;
			}
		}

		public float? BinaryPumpA_BCurve
		{
			get
			{
				float? value = null;
				if (_BinaryPumpBCurve1ParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _BinaryPumpBCurve1ParamName), out LSSParameterValue outValue))
				{
					value = Convert.ToSingle(outValue.paramValue);
				}
				return value;
			}
		}

		public float? BinaryPumpB_BCurve
		{
			get
			{
				float? value = null;
				if (_BinaryPumpBCurve2ParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _BinaryPumpBCurve2ParamName), out LSSParameterValue outValue))
				{
					value = Convert.ToSingle(outValue.paramValue);
				}
				return value;
			}
		}

		public float? BinaryPumpC_BCurve
		{
			get
			{
				float? value = null;
				if (_BinaryPumpBCurve3ParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _BinaryPumpBCurve3ParamName), out LSSParameterValue outValue))
				{
					value = Convert.ToSingle(outValue.paramValue);
				}
				return value;
			}
		}

		public float? BinaryPumpD_BCurve
		{
			get
			{
				float? value = null;
				if (_BinaryPumpBCurve4ParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _BinaryPumpBCurve4ParamName), out LSSParameterValue outValue))
				{
					value = Convert.ToSingle(outValue.paramValue);
				}
				return value;
			}
		}

		/// <summary>
		/// Stored pressure limits are treated as kgf/cm2 and converted to the unit in PressUnit
		/// before being returned. The same stored number therefore reads differently when PressUnit
		/// changes. The conversion works in double and the result is narrowed back to float.
		/// </summary>
		public float? PressMaxA
		{
			get
			{
				float? value = null;
				if (_PMaxAParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PMaxAParamName), out LSSParameterValue outValue))
				{
					// The raw value is first narrowed to float and then converted. A missing name
					// or entry returns null without calling the converter.
					double pvalue = ToolConverter.ConvertPressureValue(Convert.ToSingle(outValue.paramValue), SCL_PUNIT.KGF_CM2, PressUnit);
					value = Convert.ToSingle(pvalue);
				}
				return value;
			}
		}

		public float? PressMaxB
		{
			get
			{
				float? value = null;
				if (_PMaxBParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PMaxBParamName), out LSSParameterValue outValue))
				{
					double pvalue = ToolConverter.ConvertPressureValue(Convert.ToSingle(outValue.paramValue), SCL_PUNIT.KGF_CM2, PressUnit);
					value = Convert.ToSingle(pvalue);
				}
				return value;
			}
		}

		public float? PressMaxC
		{
			get
			{
				float? value = null;
				if (_PMaxCParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PMaxCParamName), out LSSParameterValue outValue))
				{
					double pvalue = ToolConverter.ConvertPressureValue(Convert.ToSingle(outValue.paramValue), SCL_PUNIT.KGF_CM2, PressUnit);
					value = Convert.ToSingle(pvalue);
				}
				return value;
			}
		}

		public float? PressMaxD
		{
			get
			{
				float? value = null;
				if (_PMaxDParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PMaxDParamName), out LSSParameterValue outValue))
				{
					double pvalue = ToolConverter.ConvertPressureValue(Convert.ToSingle(outValue.paramValue), SCL_PUNIT.KGF_CM2, PressUnit);
					value = Convert.ToSingle(pvalue);
				}
				return value;
			}
		}

		/// <summary>
		/// The minimum pressure limits use the same conversion from kgf/cm2 to PressUnit as the
		/// maximum limits.
		/// </summary>
		public float? PressMinA
		{
			get
			{
				float? value = null;
				if (_PMinAParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PMinAParamName), out LSSParameterValue outValue))
				{
					double pvalue = ToolConverter.ConvertPressureValue(Convert.ToSingle(outValue.paramValue), SCL_PUNIT.KGF_CM2, PressUnit);
					value = Convert.ToSingle(pvalue);
				}
				return value;
			}
		}

		public float? PressMinB
		{
			get
			{
				float? value = null;
				if (_PMinBParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PMinBParamName), out LSSParameterValue outValue))
				{
					double pvalue = ToolConverter.ConvertPressureValue(Convert.ToSingle(outValue.paramValue), SCL_PUNIT.KGF_CM2, PressUnit);
					value = Convert.ToSingle(pvalue);
				}
				return value;
			}
		}

		public float? PressMinC
		{
			get
			{
				float? value = null;
				if (_PMinCParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PMinCParamName), out LSSParameterValue outValue))
				{
					double pvalue = ToolConverter.ConvertPressureValue(Convert.ToSingle(outValue.paramValue), SCL_PUNIT.KGF_CM2, PressUnit);
					value = Convert.ToSingle(pvalue);
				}
				return value;
			}
		}

		public float? PressMinD
		{
			get
			{
				float? value = null;
				if (_PMinDParamName != null && PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PMinDParamName), out LSSParameterValue outValue))
				{
					double pvalue = ToolConverter.ConvertPressureValue(Convert.ToSingle(outValue.paramValue), SCL_PUNIT.KGF_CM2, PressUnit);
					value = Convert.ToSingle(pvalue);
				}
				return value;
			}
		}

		/// <summary>
		/// Returns the valve model name from the configuration stream, or null when pump A has no
		/// device or the entry is missing. SolenoidValveA switches on this exact text, so its
		/// spelling decides which lookup table applies.
		/// </summary>
		public string SolenoidValveAName
		{
			get
			{
				string value = null;
				if (PumpADeviceID == LC_DeviceID_Pump.NONE)
				{
					return null;
				}
				if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, SOLENOIDVALVENAME), out LSSParameterValue outvalue))
				{
					value = outvalue.paramValue.ToString();
				}
				return value;
			}
		}

		/// <summary>
		/// Same rule as SolenoidValveAName, applied to pump B's device ID and dictionary.
		/// </summary>
		public string SolenoidValveBName
		{
			get
			{
				string value = null;
				if (PumpBDeviceID == LC_DeviceID_Pump.NONE)
				{
					return null;
				}
				if (PumpB_ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, SOLENOIDVALVENAME), out LSSParameterValue outvalue))
				{
					value = outvalue.paramValue.ToString();
				}
				return value;
			}
		}

		/// <summary>
		/// Same rule as SolenoidValveAName, applied to pump C's device ID and dictionary.
		/// </summary>
		public string SolenoidValveCName
		{
			get
			{
				string value = null;
				if (PumpCDeviceID == LC_DeviceID_Pump.NONE)
				{
					return null;
				}
				if (PumpC_ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, SOLENOIDVALVENAME), out LSSParameterValue outvalue))
				{
					value = outvalue.paramValue.ToString();
				}
				return value;
			}
		}

		/// <summary>
		/// Same rule as SolenoidValveAName, applied to pump D's device ID and dictionary.
		/// </summary>
		public string SolenoidValveDName
		{
			get
			{
				string value = null;
				if (PumpDDeviceID == LC_DeviceID_Pump.NONE)
				{
					return null;
				}
				if (PumpD_ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, SOLENOIDVALVENAME), out LSSParameterValue outvalue))
				{
					value = outvalue.paramValue.ToString();
				}
				return value;
			}
		}

		/// <summary>
		/// Gives callers three outcomes. Null means the valve setting does not apply, UNKNOWN means
		/// it applies but could not be resolved, and any other value is the mapped state read from
		/// the method stream and translated through a table chosen by valve model.
		/// </summary>
		public PUMP_SV? SolenoidValveA
		{
			get
			{
				float? modevalue = null;
				PUMP_SV pumpsv = PUMP_SV.UNKNOWN;
				Dictionary<float?, PUMP_SV> svdic = null;
				// Low pressure gradient mode, blend mode on line A, or no pump A device each make
				// the setting not applicable. Evaluating Mode here parses the MODE entry, so a
				// non-integer MODE value throws from this getter too.
				if (Mode == PUMP_MODE.LOW_PRESSURE_GRADIENT || BlendModeA || PumpADeviceID == LC_DeviceID_Pump.NONE)
				{
					return null;
				}
				else if (InvalidItem_Device_Dictionary.ContainsKey(PumpADeviceID))
				{
					// Only a device listed in InvalidItem_Device_Dictionary can reach the lookup,
					// and if its list names SOLENOIDVALVEA the setting is left out.
					if (InvalidItem_Device_Dictionary[PumpADeviceID].Contains(SOLENOIDVALVEA))
					{
						return null;
					}
				}
				else
				{
					// A device ID with no entry in InvalidItem_Device_Dictionary also returns
					// null. A device therefore needs an entry there, even one whose list lacks
					// SOLENOIDVALVEA, before this property can return a value.
					return null;
				}

				// If the entry is missing, modevalue stays null, which later gives UNKNOWN rather
				// than null.
				if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, SOLENOIDVALVEA), out LSSParameterValue outvalue))
				{
					modevalue = Convert.ToSingle(outvalue.paramValue);
				}
				// Each known valve model selects its own table. Any other name, null included,
				// matches no case and leaves svdic null, which gives UNKNOWN. The chosen table is
				// copied into a new dictionary, so the lookup below reads the copy and leaves the
				// shared table as it is.
				switch (SolenoidValveAName)
				{
					case "FCV-11AL":
						svdic = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_11AL_Dictionary);
						break;
					case "FCV-10AL":
						svdic = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_10AL_Dictionary);
						break;
					case "FCV-10ALvp":
						svdic = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_10ALvp_Dictionary);
						break;
					case "FCV-15AL":
						svdic = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_15AL_Dictionary);
						break;
					case "FCV-11ALS":
						svdic = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_11ALS_Dictionary);
						break;
					case "FCV-7AL":
						svdic = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_7AL_Dictionary);
						break;
					case "FCV-130AL":
						svdic = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_130AL_Dictionary);
						break;
					case "FCV-230AL":
						svdic = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_230AL_Dictionary);
						break;
					case "FCV-230AL2":
						svdic = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_230AL2_Dictionary);
						break;
					case "LPGE Unit":
						svdic = new Dictionary<float?, PUMP_SV>(PUMP_SV_LPGEUnit_Dictionary);
						break;
					case "Switching Valve":
						svdic = new Dictionary<float?, PUMP_SV>(PUMP_SV_SWITCHINGVALVE_Dictionary);
						break;
				}
				// Both a table and a raw value are needed. The key is a float compared exactly, so
				// a stored 2 becomes 2.0f and matches only a key equal to 2. A value with no
				// matching key gives UNKNOWN.
				if (svdic != null && modevalue != null)
				{
					if (svdic.TryGetValue(modevalue, out pumpsv))
					{
						return pumpsv;
					}
				}
				return PUMP_SV.UNKNOWN;
			}
		}
	}
}
