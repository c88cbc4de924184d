/*
 * Turns an autosampler's parameter nodes from XML into typed values that depend on the instrument
 * model. SetParamData stores each child node's value in ParamDictionary under its stream name and
 * ID. The read-only properties look those values up by fixed IDs and convert them to floats,
 * tri-state flags or enum members through lookup tables the constructor builds. Before reading,
 * each public property checks an exclusion table keyed by the model read from the config stream.
 * Except for RinseType itself, it also checks a second table keyed by the rinse type read from the
 * method stream, and an excluded item, an unregistered model or an absent entry all come back as
 * null. SetParamData has to load both the config and method streams before any public property can
 * return something other than null.
 */
namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    using System;
    using System.Collections.Generic;
    using System.Xml;

    /// <summary>
    /// Construction is internal, so instances are created inside this assembly. The constructor
    /// fills the lookup and exclusion tables once, and the shown members only read them afterwards.
    /// ParamDictionary is the one collection that grows, through SetParamData.
    /// </summary>
    public class LCAutosamplerParam : LSSParamData
    {
        /// <summary>
        /// Parameter IDs exactly as they appear in each node's ID attribute. DevID, Top, DevN and
        /// RinseP are looked up under CONFIGSTREAM and every other ID under METHODSTREAM. The same
        /// strings are the entries of the exclusion lists, so renaming one changes both the lookup
        /// and the exclusion match at once.
        /// </summary>
        private const string DEVICEID                           = "DevID";
        private const string THERMOOPTION                       = "Top";
        private const string AUTOSAMPLERMODEL                   = "DevN";
        private const string ENABLEAUTOSAMPLER                  = "SIL$use";
        private const string RINSEPUMPOPTION                    = "RinseP";
        private const string RINSETYPE                          = "SIL_IRNSMOD";
        private const string SAMPLERACK                         = "SIL$rack";
        private const string RINSINGVOLUME                      = "SIL$rnsvol";
        private const string NEEDLESTROKE                       = "SIL$ndlstk";
        private const string CONTROLVIALNEEDLESTROKE            = "SIL$ndlstk_vial";
        private const string RINSINGSPEED                       = "SIL$rnsspd";
        private const string SAMPLINGSPEED                      = "SIL$smpspd";
        private const string MEASURINGLINEPURGETIME             = "SIL_PRGTR0ML_ACTIVE";
        private const string RINSEPORTR0PURGETIME               = "SIL_PRGTRP";
        private const string RINSEPORTR1PURGETIME               = "SIL_PRGTR1";
        private const string RINSEPORTR2PURGETIME               = "SIL_PRGTR2";
        private const string RINSEMODE                          = "SIL$rnsmode";
        private const string RINSEDIPTIME                       = "SIL$rnsdip";
        private const string COOLERTEMPLATURE                   = "SIL$cltemp";
        private const string MEASURINGLINEPURGEVOLUME           = "SIL_MLPUGV";
        private const string AIRGAPVOLUME                       = "SIL_AIR_GAP";
        private const string RINSEMETHOD                        = "SIL$rnsmode_rnspump";
        private const string RINSETIME                          = "SIL$pmaxt_rnspump";
        private const string PURGETIME                          = "SIL$pmaxt";
        private const string ALLPARAMETERBUTTONS                = "SIL_DISP_ALL";
        private const string SAMPLECOOLERTEMPERATURECHECK       = "SIL$usecltemp";
        private const string RACKPLATELTEMPERATURECHECK         = "SIL_SILOVEN_L";
        private const string RACKPLATEMTEMPERATURECHECK         = "SIL_SILOVEN_M";
        private const string RACKPLATERTEMPERATURECHECK         = "SIL_SILOVEN_R";
        private const string AIRGAPQUANTITYCHECK                = "SIL_AIR_GAP_SW";

        /// <summary>
        /// Raw values keyed by stream name plus ID, filled only by SetParamData. Every property
        /// builds a fresh LSSParameterKey for its lookup, so a hit depends on that key type
        /// comparing equal by content rather than by reference.
        /// </summary>
        private Dictionary<LSSParameterKey, LSSParameterValue> ParamDictionary;

        /// <summary>
        /// Rinse type as decoded by RinseType. Members 0 to 3 equal the raw codes they are mapped
        /// from. UNKNOWN marks a missing entry or an unmapped code and, unlike null, is still a key
        /// of the rinse-type exclusion table, where it has an empty list.
        /// </summary>
        public enum SIL_IRNSMOD : int
        {
            UNKNOWN                 = -1,
            NOWASHING               = 0,
            NEEDLEOUTSIDEWWASHING   = 1,
            NEEDLEINSIDEANDOUT      = 2,
            HIGHSPEED               = 3
        }

        /// <summary>
        /// Maps raw Int16 rinse codes 0 to 3 to members; any other code has no entry, so RinseType
        /// falls back to UNKNOWN.
        /// </summary>
        private Dictionary<Int16?, SIL_IRNSMOD> IRNSMOD_Dictionary;

        /// <summary>
        /// Rack types returned by SampleRack. Member values run 0 to 64 in sequence and are not the
        /// codes stored in the parameter, so a raw code must go through RACK_Dictionary rather than
        /// a cast: raw 18 means LCRACKID_RACK_1, whereas casting 18 would give LCRACKID_RACK_15.
        /// </summary>
        public enum SIL_RACK : int
        {
            UNKNOWN                     = -1,
            LCRACKID_S_VIALS            = 0,
            LCRACKID_L_VIALS            = 1,
            LCRACKID_S_PELTIER          = 2,
            LCRACKID_L_PELTIER          = 3,
            LCRACKID_MTP1               = 4,
            LCRACKID_MTP2               = 5,
            LCRACKID_RACK_LL            = 6,
            LCRACKID_RACK_1             = 7,
            LCRACKID_RACK_2             = 8,
            LCRACKID_RACK_3             = 9,
            LCRACKID_RACK_4             = 10,
            LCRACKID_RACK_5             = 11,
            LCRACKID_RACK_6             = 12,
            LCRACKID_RACK_7             = 13,
            LCRACKID_RACK_11            = 14,
            LCRACKID_RACK_12            = 15,
            LCRACKID_RACK_13            = 16,
            LCRACKID_RACK_14            = 17,
            LCRACKID_RACK_15            = 18,
            LCRACKID_RACK_16            = 19,
            LCRACKID_RACK_17            = 20,
            LCRACKID_1_5ML              = 21,
            LCRACKID_1ML                = 22,
            LCRACKID_4ML                = 23,
            LCRACKID_MTP_96             = 24,
            LCRACKID_MTP_384            = 25,
            LCRACKID_DEEPWELL_96        = 26,
            LCRACKID_DEEPWELL_384       = 27,
            LCRACKID_CHANGER_RACK       = 28,
            LCRACKID_1_5ML_COOL         = 29,
            LCRACKID_1ML_COOL           = 30,
            LCRACKID_4ML_COOL           = 31,
            LCRACKID_MTP_96_COOL        = 32,
            LCRACKID_MTP_384_COOL       = 33,
            LCRACKID_DEEPWELL_96_COOL   = 34,
            LCRACKID_DEEPWELL_384_COOL  = 35,
            LCRACKID_30ACMP_1_0ML       = 36,
            LCRACKID_30ACMP_4_0ML       = 37,
            LCRACKID_30ACMP_1_5ML       = 38,
            LCRACKID_30ACMP_MTP96       = 39,
            LCRACKID_30ACMP_MTP384      = 40,
            LCRACKID_30ACMP_DWP96       = 41,
            LCRACKID_30ACMP_DWP384      = 42,
            LCRACKID_30ACMP_NO_RACK     = 43,
            LCRACKID_SFE_0_2mL          = 44,
            LCRACKID_SFE_5mL            = 45,
            LCRACKID_MTP_96_H           = 46,
            LCRACKID_DEEPWELL_96_H      = 47,
            LCRACKID_4ML_H              = 48,
            LCRACKID_1_5ML_H            = 49,
            LCRACKID_15mL_S             = 50,
            LCRACKID_MTP_96_H_40_H      = 51,
            LCRACKID_MTP_384_H_40_H     = 52,
            LCRACKID_DEEPWELL_384_H_40_H = 53,
            LCRACKID_DEEPWELL_96_H_40_H = 54,
            LCRACKID_1ML_H_40_H         = 55,
            LCRACKID_1_5ML_H_40_H       = 56,
            LCRACKID_4ML_H_40_H         = 57,
            LCRACKID_10mL_H_40_H        = 58,
            LCRACKID_MICRO_TUBE_H_40_H  = 59,
            LCRACKID_MTP_96_H_40_V      = 60,
            LCRACKID_MTP_384_H_40_V     = 61,
            LCRACKID_DEEPWELL_384_H_40_V = 62,
            LCRACKID_DEEPWELL_96_H_40_V = 63,
            LCRACKID_AUTO               = 64
        }

        /// <summary>
        /// Raw rack code to member. The codes are sparse and out of member order: 17 maps to
        /// LCRACKID_RACK_2 and 18 to LCRACKID_RACK_1, and the largest, 4228, maps to
        /// LCRACKID_DEEPWELL_96_H_40_V. SampleRack converts to Int16 and widens to Int32? for the
        /// lookup, and every code registered here fits Int16.
        /// </summary>
        private Dictionary<Int32?, SIL_RACK> RACK_Dictionary;

        /// <summary>
        /// Rinse timing returned by RinseMode; members 0 to 3 equal the raw codes mapped to them,
        /// and UNKNOWN covers everything else.
        /// </summary>
        public enum SIL_RNSMODE : int
        {
            UNKNOWN                  = -1,
            NO_RINSE                 = 0,
            BEFORE_SUCTION           = 1,
            AFTER_SUCTION            = 2,
            BEFORE_AND_AFTER_SUCTION = 3
        }

        /// <summary>
        /// Keyed by float? because RinseMode converts with Convert.ToSingle. A lookup matches only
        /// an exactly equal float, so a stored 1 finds BEFORE_SUCTION while 1.5 finds nothing and
        /// yields UNKNOWN.
        /// </summary>
        private Dictionary<float?, SIL_RNSMODE> RNSMODE_Dictionary;

        /// <summary>
        /// Rinse-pump method returned by RinseMethod; members 0 to 6 equal the raw codes mapped to
        /// them, and UNKNOWN covers any other code or a missing entry.
        /// </summary>
        public enum SIL_RNSMODE_RNSPUMP : int
        {
            UNKNOWN = -1,
            WASH_PORT_ONLY = 0,
            WASH_PUMP_ONLY = 1,
            WASH_PUMP_WASH_PORT = 2,
            WASH_PORT_WASH_PUMP = 3,
            WASH_PORT_WASH_PUMP_BETWEEN_ANALYZES = 4,
            RESERVATION_1 = 5,
            RESERVATION_2 = 6
        }

        /// <summary>
        /// Raw rinse-method codes 0 to 6 as float keys for RinseMethod, with the same exact-match
        /// rule as RNSMODE_Dictionary, so 4.0 matches and 4.2 does not.
        /// </summary>
        private Dictionary<float?, SIL_RNSMODE_RNSPUMP> RNSMODE_RNSPUMPE_Dictionary;

        /// <summary>
        /// Per-model exclusion lists: an ID in a model's list makes the matching property return
        /// null for that model. Several models point to one shared list instance, so adding an ID
        /// to a list below affects every model registered with it. A model with no entry at all,
        /// NoDevice included, makes every gated property return null.
        /// </summary>
        private Dictionary<LC_DeviceID_AutoSampler, List<string>> InvalidItem_Device_Dictionary;
        /// <summary>
        /// Per-rinse-type exclusion lists, indexed with the value of RinseType after the model
        /// check passes. There is an entry for UNKNOWN and for each mapped type. RinseType never
        /// returns any other non-null value, so the indexer in the properties always finds its key
        /// whenever RinseType has a value.
        /// </summary>
        private Dictionary<SIL_IRNSMOD?, List<string>> InvalidItem_RinseType_Dictionary;

        /// <summary>
        /// Builds every lookup table in sequence; each Dictionary.Add throws ArgumentException on a
        /// repeated key, so a new model or code must be registered exactly once. ParamDictionary
        /// starts empty, and DeviceID reads NoDevice until SetParamData loads DevID.
        /// </summary>
        internal LCAutosamplerParam()
        {
            ParamDictionary = new Dictionary<LSSParameterKey, LSSParameterValue>();

            IRNSMOD_Dictionary = new Dictionary<Int16?, SIL_IRNSMOD>();

            RACK_Dictionary = new Dictionary<Int32?, SIL_RACK>();

            RNSMODE_Dictionary = new Dictionary<float?, SIL_RNSMODE>();

            RNSMODE_RNSPUMPE_Dictionary = new Dictionary<float?, SIL_RNSMODE_RNSPUMP>();

            InvalidItem_Device_Dictionary = new Dictionary<LC_DeviceID_AutoSampler, List<string>>();
            // One list per model family, attached to models further down. The 16P list receives no
            // entries, so for SIL16P the model check never hides an item; only its rinse type and
            // the cooler and rinse-pump flags can.
            List<string> InvalidItem_Device_SIL_Dictionary = new List<string>();
            List<string> InvalidItem_Device_XL_Dictionary = new List<string>();
            List<string> InvalidItem_Device_PL_Dictionary = new List<string>();
            List<string> InvalidItem_Device_LC2010_Dictionary = new List<string>();
            List<string> InvalidItem_Device_16_Dictionary = new List<string>();
            List<string> InvalidItem_Device_16P_Dictionary = new List<string>();
            List<string> InvalidItem_Device_HT_Dictionary = new List<string>();

            // These later families keep more items than the ones above. The 30, 30ACMP and SIL40
            // lists in particular leave RINSETYPE out, which lets their models read a rinse type
            // and fall under the second exclusion table.
            List<string> InvalidItem_Device_20_Dictionary = new List<string>();
            List<string> InvalidItem_Device_30_Dictionary = new List<string>();
            List<string> InvalidItem_Device_30ACMP_Dictionary = new List<string>();
            List<string> InvalidItem_Device_40_Dictionary = new List<string>();
            List<string> InvalidItem_Device_LC2030_Dictionary = new List<string>();
            List<string> InvalidItem_Device_SIL40_Dictionary = new List<string>();

            // Twenty-one IDs, for SIL10A and SIL10Ai. RINSETYPE is among them, so RinseType is
            // null for these models and the rinse-type table never applies to them. The same holds
            // for every list below that contains RINSETYPE: XL, PL, LC2010, 16, HT, 20, 40 and
            // LC2030.
            InvalidItem_Device_SIL_Dictionary.Add(RINSETYPE);
            InvalidItem_Device_SIL_Dictionary.Add(SAMPLERACK);
            InvalidItem_Device_SIL_Dictionary.Add(CONTROLVIALNEEDLESTROKE);
            InvalidItem_Device_SIL_Dictionary.Add(MEASURINGLINEPURGETIME);
            InvalidItem_Device_SIL_Dictionary.Add(PURGETIME);
            InvalidItem_Device_SIL_Dictionary.Add(RINSEPORTR0PURGETIME);
            InvalidItem_Device_SIL_Dictionary.Add(RINSEPORTR1PURGETIME);
            InvalidItem_Device_SIL_Dictionary.Add(RINSEPORTR2PURGETIME);
            InvalidItem_Device_SIL_Dictionary.Add(RINSEMODE);
            InvalidItem_Device_SIL_Dictionary.Add(RINSEDIPTIME);
            InvalidItem_Device_SIL_Dictionary.Add(COOLERTEMPLATURE);
            InvalidItem_Device_SIL_Dictionary.Add(MEASURINGLINEPURGEVOLUME);
            InvalidItem_Device_SIL_Dictionary.Add(AIRGAPVOLUME);
            InvalidItem_Device_SIL_Dictionary.Add(RINSEMETHOD);
            InvalidItem_Device_SIL_Dictionary.Add(RINSETIME);
            InvalidItem_Device_SIL_Dictionary.Add(ALLPARAMETERBUTTONS);
            InvalidItem_Device_SIL_Dictionary.Add(SAMPLECOOLERTEMPERATURECHECK);
            InvalidItem_Device_SIL_Dictionary.Add(RACKPLATELTEMPERATURECHECK);
            InvalidItem_Device_SIL_Dictionary.Add(RACKPLATEMTEMPERATURECHECK);
            InvalidItem_Device_SIL_Dictionary.Add(RACKPLATERTEMPERATURECHECK);
            InvalidItem_Device_SIL_Dictionary.Add(AIRGAPQUANTITYCHECK);

            // Same IDs as the SIL list minus SAMPLERACK, so SIL10AXL still reports SampleRack
            // while hiding everything else the SIL list hides.
            InvalidItem_Device_XL_Dictionary.Add(RINSETYPE);
            InvalidItem_Device_XL_Dictionary.Add(CONTROLVIALNEEDLESTROKE);
            InvalidItem_Device_XL_Dictionary.Add(MEASURINGLINEPURGETIME);
            InvalidItem_Device_XL_Dictionary.Add(PURGETIME);
            InvalidItem_Device_XL_Dictionary.Add(RINSEPORTR0PURGETIME);
            InvalidItem_Device_XL_Dictionary.Add(RINSEPORTR1PURGETIME);
            InvalidItem_Device_XL_Dictionary.Add(RINSEPORTR2PURGETIME);
            InvalidItem_Device_XL_Dictionary.Add(RINSEMODE);
            InvalidItem_Device_XL_Dictionary.Add(RINSEDIPTIME);
            InvalidItem_Device_XL_Dictionary.Add(COOLERTEMPLATURE);
            InvalidItem_Device_XL_Dictionary.Add(MEASURINGLINEPURGEVOLUME);
            InvalidItem_Device_XL_Dictionary.Add(AIRGAPVOLUME);
            InvalidItem_Device_XL_Dictionary.Add(RINSEMETHOD);
            InvalidItem_Device_XL_Dictionary.Add(RINSETIME);
            InvalidItem_Device_XL_Dictionary.Add(ALLPARAMETERBUTTONS);
            InvalidItem_Device_XL_Dictionary.Add(SAMPLECOOLERTEMPERATURECHECK);
            InvalidItem_Device_XL_Dictionary.Add(RACKPLATELTEMPERATURECHECK);
            InvalidItem_Device_XL_Dictionary.Add(RACKPLATEMTEMPERATURECHECK);
            InvalidItem_Device_XL_Dictionary.Add(RACKPLATERTEMPERATURECHECK);
            InvalidItem_Device_XL_Dictionary.Add(AIRGAPQUANTITYCHECK);

            // For SIL10ADvp. Compared with the SIL list it keeps SampleRack, PurgeTime, RinseMode,
            // RinseDipTime, CoolerTemplature and UseCLTemp; the last two still need the cooler
            // flag to be 1.
            InvalidItem_Device_PL_Dictionary.Add(RINSETYPE);
            InvalidItem_Device_PL_Dictionary.Add(CONTROLVIALNEEDLESTROKE);
            InvalidItem_Device_PL_Dictionary.Add(MEASURINGLINEPURGETIME);
            InvalidItem_Device_PL_Dictionary.Add(RINSEPORTR0PURGETIME);
            InvalidItem_Device_PL_Dictionary.Add(RINSEPORTR1PURGETIME);
            InvalidItem_Device_PL_Dictionary.Add(RINSEPORTR2PURGETIME);
            InvalidItem_Device_PL_Dictionary.Add(MEASURINGLINEPURGEVOLUME);
            InvalidItem_Device_PL_Dictionary.Add(AIRGAPVOLUME);
            InvalidItem_Device_PL_Dictionary.Add(RINSEMETHOD);
            InvalidItem_Device_PL_Dictionary.Add(RINSETIME);
            InvalidItem_Device_PL_Dictionary.Add(ALLPARAMETERBUTTONS);
            InvalidItem_Device_PL_Dictionary.Add(RACKPLATELTEMPERATURECHECK);
            InvalidItem_Device_PL_Dictionary.Add(RACKPLATEMTEMPERATURECHECK);
            InvalidItem_Device_PL_Dictionary.Add(RACKPLATERTEMPERATURECHECK);
            InvalidItem_Device_PL_Dictionary.Add(AIRGAPQUANTITYCHECK);

            // Shared by SIL10AP, SIL10AL and SIL10AF. Its entries match the XL list, but it is a
            // separate instance, so editing one does not change the other.
            InvalidItem_Device_LC2010_Dictionary.Add(RINSETYPE);
            InvalidItem_Device_LC2010_Dictionary.Add(CONTROLVIALNEEDLESTROKE);
            InvalidItem_Device_LC2010_Dictionary.Add(MEASURINGLINEPURGETIME);
            InvalidItem_Device_LC2010_Dictionary.Add(PURGETIME);
            InvalidItem_Device_LC2010_Dictionary.Add(RINSEPORTR0PURGETIME);
            InvalidItem_Device_LC2010_Dictionary.Add(RINSEPORTR1PURGETIME);
            InvalidItem_Device_LC2010_Dictionary.Add(RINSEPORTR2PURGETIME);
            InvalidItem_Device_LC2010_Dictionary.Add(RINSEMODE);
            InvalidItem_Device_LC2010_Dictionary.Add(RINSEDIPTIME);
            InvalidItem_Device_LC2010_Dictionary.Add(COOLERTEMPLATURE);
            InvalidItem_Device_LC2010_Dictionary.Add(MEASURINGLINEPURGEVOLUME);
            InvalidItem_Device_LC2010_Dictionary.Add(AIRGAPVOLUME);
            InvalidItem_Device_LC2010_Dictionary.Add(RINSEMETHOD);
            InvalidItem_Device_LC2010_Dictionary.Add(RINSETIME);
            InvalidItem_Device_LC2010_Dictionary.Add(ALLPARAMETERBUTTONS);
            InvalidItem_Device_LC2010_Dictionary.Add(SAMPLECOOLERTEMPERATURECHECK);
            InvalidItem_Device_LC2010_Dictionary.Add(RACKPLATELTEMPERATURECHECK);
            InvalidItem_Device_LC2010_Dictionary.Add(RACKPLATEMTEMPERATURECHECK);
            InvalidItem_Device_LC2010_Dictionary.Add(RACKPLATERTEMPERATURECHECK);
            InvalidItem_Device_LC2010_Dictionary.Add(AIRGAPQUANTITYCHECK);

            // For SIL16. Unlike the lists above it hides NeedleStroke and SampleRack, but it keeps
            // PurgeTime, RinseMode, RinseDipTime, AirGapVolume and AirGapSwitch.
            InvalidItem_Device_16_Dictionary.Add(RINSETYPE);
            InvalidItem_Device_16_Dictionary.Add(SAMPLERACK);
            InvalidItem_Device_16_Dictionary.Add(NEEDLESTROKE);
            InvalidItem_Device_16_Dictionary.Add(CONTROLVIALNEEDLESTROKE);
            InvalidItem_Device_16_Dictionary.Add(MEASURINGLINEPURGETIME);
            InvalidItem_Device_16_Dictionary.Add(RINSEPORTR0PURGETIME);
            InvalidItem_Device_16_Dictionary.Add(RINSEPORTR1PURGETIME);
            InvalidItem_Device_16_Dictionary.Add(RINSEPORTR2PURGETIME);
            InvalidItem_Device_16_Dictionary.Add(COOLERTEMPLATURE);
            InvalidItem_Device_16_Dictionary.Add(MEASURINGLINEPURGEVOLUME);
            InvalidItem_Device_16_Dictionary.Add(RINSEMETHOD);
            InvalidItem_Device_16_Dictionary.Add(RINSETIME);
            InvalidItem_Device_16_Dictionary.Add(ALLPARAMETERBUTTONS);
            InvalidItem_Device_16_Dictionary.Add(SAMPLECOOLERTEMPERATURECHECK);
            InvalidItem_Device_16_Dictionary.Add(RACKPLATELTEMPERATURECHECK);
            InvalidItem_Device_16_Dictionary.Add(RACKPLATEMTEMPERATURECHECK);
            InvalidItem_Device_16_Dictionary.Add(RACKPLATERTEMPERATURECHECK);

            // Shared by SILHT and SILHTC. RinseMode is hidden, while PurgeTime, RinseDipTime,
            // CoolerTemplature and UseCLTemp remain; the cooler items still depend on the cooler
            // flag.
            InvalidItem_Device_HT_Dictionary.Add(RINSETYPE);
            InvalidItem_Device_HT_Dictionary.Add(CONTROLVIALNEEDLESTROKE);
            InvalidItem_Device_HT_Dictionary.Add(MEASURINGLINEPURGETIME);
            InvalidItem_Device_HT_Dictionary.Add(RINSEPORTR0PURGETIME);
            InvalidItem_Device_HT_Dictionary.Add(RINSEPORTR1PURGETIME);
            InvalidItem_Device_HT_Dictionary.Add(RINSEPORTR2PURGETIME);
            InvalidItem_Device_HT_Dictionary.Add(RINSEMODE);
            InvalidItem_Device_HT_Dictionary.Add(MEASURINGLINEPURGEVOLUME);
            InvalidItem_Device_HT_Dictionary.Add(AIRGAPVOLUME);
            InvalidItem_Device_HT_Dictionary.Add(RINSEMETHOD);
            InvalidItem_Device_HT_Dictionary.Add(RINSETIME);
            InvalidItem_Device_HT_Dictionary.Add(ALLPARAMETERBUTTONS);
            InvalidItem_Device_HT_Dictionary.Add(RACKPLATELTEMPERATURECHECK);
            InvalidItem_Device_HT_Dictionary.Add(RACKPLATEMTEMPERATURECHECK);
            InvalidItem_Device_HT_Dictionary.Add(RACKPLATERTEMPERATURECHECK);
            InvalidItem_Device_HT_Dictionary.Add(AIRGAPQUANTITYCHECK);

            // Shared by the four SIL20 models. They keep ControlVialNeedleStroke, PurgeTime, the
            // rinse mode, dip, method and time items, and the cooler items, which the SIL, XL and
            // LC2010 lists all hide.
            InvalidItem_Device_20_Dictionary.Add(RINSETYPE);
            InvalidItem_Device_20_Dictionary.Add(MEASURINGLINEPURGETIME);
            InvalidItem_Device_20_Dictionary.Add(RINSEPORTR0PURGETIME);
            InvalidItem_Device_20_Dictionary.Add(RINSEPORTR1PURGETIME);
            InvalidItem_Device_20_Dictionary.Add(RINSEPORTR2PURGETIME);
            InvalidItem_Device_20_Dictionary.Add(MEASURINGLINEPURGEVOLUME);
            InvalidItem_Device_20_Dictionary.Add(AIRGAPVOLUME);
            InvalidItem_Device_20_Dictionary.Add(ALLPARAMETERBUTTONS);
            InvalidItem_Device_20_Dictionary.Add(RACKPLATELTEMPERATURECHECK);
            InvalidItem_Device_20_Dictionary.Add(RACKPLATEMTEMPERATURECHECK);
            InvalidItem_Device_20_Dictionary.Add(RACKPLATERTEMPERATURECHECK);
            InvalidItem_Device_20_Dictionary.Add(AIRGAPQUANTITYCHECK);

            // SIL30AC and SIL30ACFV hide only PurgeTime and the three rack-plate flags. Since
            // RINSETYPE is absent, RinseType is read for them and the rinse-type table can hide
            // more: with raw rinse code 3 (HIGHSPEED), SamplingSpeed, RinsingSpeed and
            // MeasuringLinePurgeVolume also become null.
            InvalidItem_Device_30_Dictionary.Add(PURGETIME);
            InvalidItem_Device_30_Dictionary.Add(RACKPLATELTEMPERATURECHECK);
            InvalidItem_Device_30_Dictionary.Add(RACKPLATEMTEMPERATURECHECK);
            InvalidItem_Device_30_Dictionary.Add(RACKPLATERTEMPERATURECHECK);

            // Shared by SIL30ACMP and SIL20ACMP. The rack, needle-stroke, control-vial
            // needle-stroke, purge-time and sample-cooler-check items are hidden. The rack-plate
            // flags stay, gated by the cooler flag.
            InvalidItem_Device_30ACMP_Dictionary.Add(SAMPLERACK);
            InvalidItem_Device_30ACMP_Dictionary.Add(NEEDLESTROKE);
            InvalidItem_Device_30ACMP_Dictionary.Add(PURGETIME);
            InvalidItem_Device_30ACMP_Dictionary.Add(CONTROLVIALNEEDLESTROKE);
            InvalidItem_Device_30ACMP_Dictionary.Add(SAMPLECOOLERTEMPERATURECHECK);

            // Registered below for LC2010_AUTOSAMPLER. It is the only model list containing
            // RINSINGSPEED, so RinsingSpeed is null for that model whatever the rinse settings.
            InvalidItem_Device_40_Dictionary.Add(RINSETYPE);
            InvalidItem_Device_40_Dictionary.Add(CONTROLVIALNEEDLESTROKE);
            InvalidItem_Device_40_Dictionary.Add(RINSINGSPEED);
            InvalidItem_Device_40_Dictionary.Add(MEASURINGLINEPURGETIME);
            InvalidItem_Device_40_Dictionary.Add(PURGETIME);
            InvalidItem_Device_40_Dictionary.Add(RINSEPORTR0PURGETIME);
            InvalidItem_Device_40_Dictionary.Add(RINSEPORTR1PURGETIME);
            InvalidItem_Device_40_Dictionary.Add(RINSEPORTR2PURGETIME);
            InvalidItem_Device_40_Dictionary.Add(MEASURINGLINEPURGEVOLUME);
            InvalidItem_Device_40_Dictionary.Add(AIRGAPVOLUME);
            InvalidItem_Device_40_Dictionary.Add(RINSEMETHOD);
            InvalidItem_Device_40_Dictionary.Add(RINSETIME);
            InvalidItem_Device_40_Dictionary.Add(ALLPARAMETERBUTTONS);
            InvalidItem_Device_40_Dictionary.Add(RACKPLATELTEMPERATURECHECK);
            InvalidItem_Device_40_Dictionary.Add(RACKPLATEMTEMPERATURECHECK);
            InvalidItem_Device_40_Dictionary.Add(RACKPLATERTEMPERATURECHECK);
            InvalidItem_Device_40_Dictionary.Add(AIRGAPQUANTITYCHECK);

            // Shared by LC2030_AUTOSAMPLER and LC2040_AUTOSAMPLER. Of the rinse-port purge times
            // only R1 and R2 are hidden, and of the rack-plate flags only M. That leaves
            // RinsePortR0PurgeTime, UseRackPlateLTemp and UseRackPlateRTemp available, the last
            // two subject to the cooler flag.
            InvalidItem_Device_LC2030_Dictionary.Add(RINSETYPE);
            InvalidItem_Device_LC2030_Dictionary.Add(SAMPLERACK);
            InvalidItem_Device_LC2030_Dictionary.Add(NEEDLESTROKE);
            InvalidItem_Device_LC2030_Dictionary.Add(CONTROLVIALNEEDLESTROKE);
            InvalidItem_Device_LC2030_Dictionary.Add(MEASURINGLINEPURGETIME);
            InvalidItem_Device_LC2030_Dictionary.Add(PURGETIME);
            InvalidItem_Device_LC2030_Dictionary.Add(RINSEPORTR1PURGETIME);
            InvalidItem_Device_LC2030_Dictionary.Add(RINSEPORTR2PURGETIME);
            InvalidItem_Device_LC2030_Dictionary.Add(MEASURINGLINEPURGEVOLUME);
            InvalidItem_Device_LC2030_Dictionary.Add(RINSEMETHOD);
            InvalidItem_Device_LC2030_Dictionary.Add(RINSETIME);
            InvalidItem_Device_LC2030_Dictionary.Add(ALLPARAMETERBUTTONS);
            InvalidItem_Device_LC2030_Dictionary.Add(SAMPLECOOLERTEMPERATURECHECK);
            InvalidItem_Device_LC2030_Dictionary.Add(RACKPLATEMTEMPERATURECHECK);

            // Shared by the six SIL40 models. RINSETYPE, RINSEPORTR1PURGETIME and
            // RINSEPORTR2PURGETIME are absent, so the rinse type decides the R1 and R2 purge times
            // for these models: raw rinse codes 0, 1 and 3 hide them, and code 2 keeps them.
            InvalidItem_Device_SIL40_Dictionary.Add(PURGETIME);
            InvalidItem_Device_SIL40_Dictionary.Add(RACKPLATELTEMPERATURECHECK);
            InvalidItem_Device_SIL40_Dictionary.Add(RACKPLATEMTEMPERATURECHECK);
            InvalidItem_Device_SIL40_Dictionary.Add(RACKPLATERTEMPERATURECHECK);
            InvalidItem_Device_SIL40_Dictionary.Add(CONTROLVIALNEEDLESTROKE);
            InvalidItem_Device_SIL40_Dictionary.Add(ALLPARAMETERBUTTONS);
            InvalidItem_Device_SIL40_Dictionary.Add(RINSEPORTR0PURGETIME);
            InvalidItem_Device_SIL40_Dictionary.Add(SAMPLERACK);
            InvalidItem_Device_SIL40_Dictionary.Add(MEASURINGLINEPURGEVOLUME);

            // 無効項目ディクショナリに追加
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.SIL10A, InvalidItem_Device_SIL_Dictionary);
            // Models registered with the same list share one instance. Registering a model twice
            // throws ArgumentException. Any LC_DeviceID_AutoSampler member not registered here,
            // NoDevice among them, gets null from every gated property.
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.SIL10Ai, InvalidItem_Device_SIL_Dictionary);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.SIL10AXL, InvalidItem_Device_XL_Dictionary);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.SIL10ADvp, InvalidItem_Device_PL_Dictionary);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.SIL10AP, InvalidItem_Device_LC2010_Dictionary);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.SIL10AL, InvalidItem_Device_LC2010_Dictionary);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.SIL10AF, InvalidItem_Device_LC2010_Dictionary);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.SIL16, InvalidItem_Device_16_Dictionary);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.SIL16P, InvalidItem_Device_16P_Dictionary);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.SILHT, InvalidItem_Device_HT_Dictionary);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.SILHTC, InvalidItem_Device_HT_Dictionary);

            // The pairing is by registration, not by list name: SIL20ACMP uses the 30ACMP list and
            // LC2010_AUTOSAMPLER the 40 list. Check these lines to see what a given model hides.
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.SIL20A, InvalidItem_Device_20_Dictionary);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.SIL20AC, InvalidItem_Device_20_Dictionary);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.SIL20AXR, InvalidItem_Device_20_Dictionary);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.SIL20ACXR, InvalidItem_Device_20_Dictionary);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.SIL30AC, InvalidItem_Device_30_Dictionary);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.SIL30ACFV, InvalidItem_Device_30_Dictionary);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.SIL30ACMP, InvalidItem_Device_30ACMP_Dictionary);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.SIL20ACMP, InvalidItem_Device_30ACMP_Dictionary);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.LC2010_AUTOSAMPLER, InvalidItem_Device_40_Dictionary);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.LC2030_AUTOSAMPLER, InvalidItem_Device_LC2030_Dictionary);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.LC2040_AUTOSAMPLER, InvalidItem_Device_LC2030_Dictionary);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.SIL40, InvalidItem_Device_SIL40_Dictionary);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.SIL40C, InvalidItem_Device_SIL40_Dictionary);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.SIL40XR, InvalidItem_Device_SIL40_Dictionary);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.SIL40CXR, InvalidItem_Device_SIL40_Dictionary);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.SIL40CXS, InvalidItem_Device_SIL40_Dictionary);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_AutoSampler.SIL40CX3, InvalidItem_Device_SIL40_Dictionary);

            // Second-level filter applied after the model check, keyed by the value RinseType
            // returns.
            InvalidItem_RinseType_Dictionary = new Dictionary<SIL_IRNSMOD?, List<string>>();

            List<string> InvalidItem_RinseType_NOWASHING_Dictionary = new List<string>();
            List<string> InvalidItem_RinseType_NEEDLEOUTSIDEWWASHING_Dictionary = new List<string>();
            List<string> InvalidItem_RinseType_NEEDLEINSIDEANDOUT_Dictionary = new List<string>();
            List<string> InvalidItem_RinseType_HIGHSPEED_Dictionary = new List<string>();

            // With no washing, the rinsing volume, rinse mode, dip time, method and time, and the
            // R1 and R2 purge times are hidden. The R0 purge time stays.
            InvalidItem_RinseType_NOWASHING_Dictionary.Add(RINSINGVOLUME);
            InvalidItem_RinseType_NOWASHING_Dictionary.Add(RINSEMODE);
            InvalidItem_RinseType_NOWASHING_Dictionary.Add(RINSEDIPTIME);
            InvalidItem_RinseType_NOWASHING_Dictionary.Add(RINSEMETHOD);
            InvalidItem_RinseType_NOWASHING_Dictionary.Add(RINSETIME);
            InvalidItem_RinseType_NOWASHING_Dictionary.Add(RINSEPORTR1PURGETIME);
            InvalidItem_RinseType_NOWASHING_Dictionary.Add(RINSEPORTR2PURGETIME);

            // Outside-only washing hides just the R1 and R2 purge times.
            InvalidItem_RinseType_NEEDLEOUTSIDEWWASHING_Dictionary.Add(RINSEPORTR1PURGETIME);
            InvalidItem_RinseType_NEEDLEOUTSIDEWWASHING_Dictionary.Add(RINSEPORTR2PURGETIME);

            // Inside-and-out washing hides only the R0 purge time, the reverse of the outside-only
            // case.
            InvalidItem_RinseType_NEEDLEINSIDEANDOUT_Dictionary.Add(RINSEPORTR0PURGETIME);

            // High-speed hides the most: sampling speed, measuring-line purge volume and rinsing
            // speed, plus every item the no-washing list hides.
            InvalidItem_RinseType_HIGHSPEED_Dictionary.Add(SAMPLINGSPEED);
            InvalidItem_RinseType_HIGHSPEED_Dictionary.Add(MEASURINGLINEPURGEVOLUME);
            InvalidItem_RinseType_HIGHSPEED_Dictionary.Add(RINSINGSPEED);
            InvalidItem_RinseType_HIGHSPEED_Dictionary.Add(RINSINGVOLUME);
            InvalidItem_RinseType_HIGHSPEED_Dictionary.Add(RINSEMODE);
            InvalidItem_RinseType_HIGHSPEED_Dictionary.Add(RINSEDIPTIME);
            InvalidItem_RinseType_HIGHSPEED_Dictionary.Add(RINSEMETHOD);
            InvalidItem_RinseType_HIGHSPEED_Dictionary.Add(RINSETIME);
            InvalidItem_RinseType_HIGHSPEED_Dictionary.Add(RINSEPORTR1PURGETIME);
            InvalidItem_RinseType_HIGHSPEED_Dictionary.Add(RINSEPORTR2PURGETIME);

            InvalidItem_RinseType_Dictionary.Add(SIL_IRNSMOD.NOWASHING, InvalidItem_RinseType_NOWASHING_Dictionary);
            InvalidItem_RinseType_Dictionary.Add(SIL_IRNSMOD.NEEDLEOUTSIDEWWASHING, InvalidItem_RinseType_NEEDLEOUTSIDEWWASHING_Dictionary);
            InvalidItem_RinseType_Dictionary.Add(SIL_IRNSMOD.NEEDLEINSIDEANDOUT, InvalidItem_RinseType_NEEDLEINSIDEANDOUT_Dictionary);
            InvalidItem_RinseType_Dictionary.Add(SIL_IRNSMOD.HIGHSPEED, InvalidItem_RinseType_HIGHSPEED_Dictionary);
            // UNKNOWN maps to an empty list so an unmapped or missing rinse code hides nothing. It
            // also means the properties' indexer finds a key instead of throwing
            // KeyNotFoundException.
            InvalidItem_RinseType_Dictionary.Add(SIL_IRNSMOD.UNKNOWN, new List<string>());

            // The raw code equals the member value for all four entries, but the lookup still
            // rejects codes outside 0 to 3, which then read as UNKNOWN.
            IRNSMOD_Dictionary.Add(0, SIL_IRNSMOD.NOWASHING);
            IRNSMOD_Dictionary.Add(1, SIL_IRNSMOD.NEEDLEOUTSIDEWWASHING);
            IRNSMOD_Dictionary.Add(2, SIL_IRNSMOD.NEEDLEINSIDEANDOUT);
            IRNSMOD_Dictionary.Add(3, SIL_IRNSMOD.HIGHSPEED);

            // Raw codes 0 to 6 map to members of the same value; from the rack entries onward,
            // codes and member values part ways.
            RACK_Dictionary.Add(0, SIL_RACK.LCRACKID_S_VIALS);
            RACK_Dictionary.Add(1, SIL_RACK.LCRACKID_L_VIALS);
            RACK_Dictionary.Add(2, SIL_RACK.LCRACKID_S_PELTIER);
            RACK_Dictionary.Add(3, SIL_RACK.LCRACKID_L_PELTIER);
            RACK_Dictionary.Add(4, SIL_RACK.LCRACKID_MTP1);
            RACK_Dictionary.Add(5, SIL_RACK.LCRACKID_MTP2);
            RACK_Dictionary.Add(6, SIL_RACK.LCRACKID_RACK_LL);
            RACK_Dictionary.Add(18, SIL_RACK.LCRACKID_RACK_1);
            RACK_Dictionary.Add(17, SIL_RACK.LCRACKID_RACK_2);
            RACK_Dictionary.Add(19, SIL_RACK.LCRACKID_RACK_3);
            RACK_Dictionary.Add(20, SIL_RACK.LCRACKID_RACK_4);
            RACK_Dictionary.Add(21, SIL_RACK.LCRACKID_RACK_5);
            RACK_Dictionary.Add(22, SIL_RACK.LCRACKID_RACK_6);
            RACK_Dictionary.Add(23, SIL_RACK.LCRACKID_RACK_7);
            RACK_Dictionary.Add(34, SIL_RACK.LCRACKID_RACK_11);
            RACK_Dictionary.Add(33, SIL_RACK.LCRACKID_RACK_12);
            RACK_Dictionary.Add(35, SIL_RACK.LCRACKID_RACK_13);
            RACK_Dictionary.Add(36, SIL_RACK.LCRACKID_RACK_14);
            RACK_Dictionary.Add(37, SIL_RACK.LCRACKID_RACK_15);
            RACK_Dictionary.Add(38, SIL_RACK.LCRACKID_RACK_16);
            RACK_Dictionary.Add(39, SIL_RACK.LCRACKID_RACK_17);
            RACK_Dictionary.Add(49, SIL_RACK.LCRACKID_1_5ML);
            RACK_Dictionary.Add(50, SIL_RACK.LCRACKID_1ML);
            RACK_Dictionary.Add(51, SIL_RACK.LCRACKID_4ML);
            RACK_Dictionary.Add(52, SIL_RACK.LCRACKID_MTP_96);
            RACK_Dictionary.Add(53, SIL_RACK.LCRACKID_MTP_384);
            RACK_Dictionary.Add(54, SIL_RACK.LCRACKID_DEEPWELL_96);
            RACK_Dictionary.Add(55, SIL_RACK.LCRACKID_DEEPWELL_384);
            RACK_Dictionary.Add(72, SIL_RACK.LCRACKID_CHANGER_RACK);
            RACK_Dictionary.Add(65, SIL_RACK.LCRACKID_1_5ML_COOL);
            RACK_Dictionary.Add(66, SIL_RACK.LCRACKID_1ML_COOL);
            RACK_Dictionary.Add(67, SIL_RACK.LCRACKID_4ML_COOL);
            RACK_Dictionary.Add(68, SIL_RACK.LCRACKID_MTP_96_COOL);
            RACK_Dictionary.Add(69, SIL_RACK.LCRACKID_MTP_384_COOL);
            RACK_Dictionary.Add(70, SIL_RACK.LCRACKID_DEEPWELL_96_COOL);
            RACK_Dictionary.Add(71, SIL_RACK.LCRACKID_DEEPWELL_384_COOL);
            RACK_Dictionary.Add(81, SIL_RACK.LCRACKID_30ACMP_1_0ML);
            RACK_Dictionary.Add(82, SIL_RACK.LCRACKID_30ACMP_4_0ML);
            RACK_Dictionary.Add(83, SIL_RACK.LCRACKID_30ACMP_1_5ML);
            RACK_Dictionary.Add(84, SIL_RACK.LCRACKID_30ACMP_MTP96);
            RACK_Dictionary.Add(85, SIL_RACK.LCRACKID_30ACMP_MTP384);
            RACK_Dictionary.Add(86, SIL_RACK.LCRACKID_30ACMP_DWP96);
            RACK_Dictionary.Add(87, SIL_RACK.LCRACKID_30ACMP_DWP384);
            // Codes 252 and 253 (NO_RACK and AUTO) sit apart from the runs of nearby codes but go
            // through the same lookup as the others.
            RACK_Dictionary.Add(252, SIL_RACK.LCRACKID_30ACMP_NO_RACK);
            RACK_Dictionary.Add(97, SIL_RACK.LCRACKID_SFE_0_2mL);
            RACK_Dictionary.Add(98, SIL_RACK.LCRACKID_SFE_5mL);
            RACK_Dictionary.Add(113, SIL_RACK.LCRACKID_MTP_96_H);
            RACK_Dictionary.Add(116, SIL_RACK.LCRACKID_DEEPWELL_96_H);
            RACK_Dictionary.Add(117, SIL_RACK.LCRACKID_4ML_H);
            RACK_Dictionary.Add(119, SIL_RACK.LCRACKID_1_5ML_H);
            RACK_Dictionary.Add(120, SIL_RACK.LCRACKID_15mL_S);
            RACK_Dictionary.Add(129, SIL_RACK.LCRACKID_MTP_96_H_40_H);
            RACK_Dictionary.Add(130, SIL_RACK.LCRACKID_MTP_384_H_40_H);
            RACK_Dictionary.Add(131, SIL_RACK.LCRACKID_DEEPWELL_384_H_40_H);
            RACK_Dictionary.Add(132, SIL_RACK.LCRACKID_DEEPWELL_96_H_40_H);
            RACK_Dictionary.Add(133, SIL_RACK.LCRACKID_1ML_H_40_H);
            RACK_Dictionary.Add(134, SIL_RACK.LCRACKID_1_5ML_H_40_H);
            RACK_Dictionary.Add(135, SIL_RACK.LCRACKID_4ML_H_40_H);
            RACK_Dictionary.Add(136, SIL_RACK.LCRACKID_10mL_H_40_H);
            RACK_Dictionary.Add(137, SIL_RACK.LCRACKID_MICRO_TUBE_H_40_H);
            // These four codes exceed the Byte range but fit Int16, the type SampleRack converts
            // to before the lookup.
            RACK_Dictionary.Add(4225, SIL_RACK.LCRACKID_MTP_96_H_40_V);
            RACK_Dictionary.Add(4226, SIL_RACK.LCRACKID_MTP_384_H_40_V);
            RACK_Dictionary.Add(4227, SIL_RACK.LCRACKID_DEEPWELL_384_H_40_V);
            RACK_Dictionary.Add(4228, SIL_RACK.LCRACKID_DEEPWELL_96_H_40_V);
            RACK_Dictionary.Add(253, SIL_RACK.LCRACKID_AUTO);

            // Int literals convert implicitly to the float? keys, so each entry is exactly 0, 1, 2
            // or 3 as a float.
            RNSMODE_Dictionary.Add(0, SIL_RNSMODE.NO_RINSE);
            RNSMODE_Dictionary.Add(1, SIL_RNSMODE.BEFORE_SUCTION);
            RNSMODE_Dictionary.Add(2, SIL_RNSMODE.AFTER_SUCTION);
            RNSMODE_Dictionary.Add(3, SIL_RNSMODE.BEFORE_AND_AFTER_SUCTION);

            // Codes 5 and 6 map to RESERVATION_1 and RESERVATION_2 rather than to UNKNOWN, so
            // RinseMethod returns a named member for them.
            RNSMODE_RNSPUMPE_Dictionary.Add(0, SIL_RNSMODE_RNSPUMP.WASH_PORT_ONLY);
            RNSMODE_RNSPUMPE_Dictionary.Add(1, SIL_RNSMODE_RNSPUMP.WASH_PUMP_ONLY);
            RNSMODE_RNSPUMPE_Dictionary.Add(2, SIL_RNSMODE_RNSPUMP.WASH_PUMP_WASH_PORT);
            RNSMODE_RNSPUMPE_Dictionary.Add(3, SIL_RNSMODE_RNSPUMP.WASH_PORT_WASH_PUMP);
            RNSMODE_RNSPUMPE_Dictionary.Add(4, SIL_RNSMODE_RNSPUMP.WASH_PORT_WASH_PUMP_BETWEEN_ANALYZES);
            RNSMODE_RNSPUMPE_Dictionary.Add(5, SIL_RNSMODE_RNSPUMP.RESERVATION_1);
            RNSMODE_RNSPUMPE_Dictionary.Add(6, SIL_RNSMODE_RNSPUMP.RESERVATION_2);
        }

        /// <summary>
        /// Adds one ParamDictionary entry per child of node, keyed by streamType and the child's ID
        /// attribute, with GetParamValue's result as value. Each child must be an element carrying
        /// an ID attribute. XmlNode.Attributes is null for non-element nodes, and the indexer
        /// returns null for a missing attribute, so either case throws NullReferenceException. A
        /// repeated stream and ID pair makes Add throw ArgumentException, and entries added before
        /// it stay. The properties read under both CONFIGSTREAM and METHODSTREAM, so both sections
        /// have to be loaded, each under its stream name.
        /// </summary>
        internal void SetParamData(XmlNode node, string streamType)
        {
            foreach (XmlNode childNode in node.ChildNodes)
            {
                // Entries are never replaced or removed here; calling this again for the same
                // stream and nodes throws on the first repeated ID.
                ParamDictionary.Add(new LSSParameterKey(streamType, childNode.Attributes["ID"].InnerText), GetParamValue(childNode));
            }
        }

        /// <summary>
        /// Model read afresh on every access from the config stream's DevID entry. A missing entry
        /// gives NoDevice. So does any value Enum.ToObject rejects, such as a string, a float or
        /// null, because its exception lands in the catch. Enum.ToObject does not check that an
        /// integer names a member, so an unnamed number passes through as an undefined value. That
        /// value has no exclusion list and nulls every gated property just as NoDevice does.
        /// </summary>
        internal LC_DeviceID_AutoSampler DeviceID
        {
            get
            {
                LC_DeviceID_AutoSampler deviceID = LC_DeviceID_AutoSampler.NoDevice;

                LSSParameterValue value;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, DEVICEID), out value))
                {
                    try
                    {
                        deviceID = (LC_DeviceID_AutoSampler)Enum.ToObject(typeof(LC_DeviceID_AutoSampler), value.paramValue);
                    }
                    catch (Exception)
                    {
                        deviceID = LC_DeviceID_AutoSampler.NoDevice;
                    }
                }

                return deviceID;
            }
        }

        /// <summary>
        /// True only when the config stream's Top entry converts to exactly 1. A missing entry
        /// leaves hasThermo null, and the lifted comparison null == 1 is false, so absent, 0, 2 and
        /// 0.5 all give false. A value Convert.ToSingle cannot parse throws out of the getter.
        /// CoolerTemplature, UseCLTemp and the three rack-plate flags all return null whenever this
        /// is false.
        /// </summary>
        internal bool SampleCoolerFunction
        {
            get
            {
                float? hasThermo = null;

                LSSParameterValue value;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, THERMOOPTION), out value))
                {
                    hasThermo = Convert.ToSingle(value.paramValue);
                }

                if (hasThermo == 1)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// The same rule applied to the config stream's RinseP entry: only exactly 1 counts.
        /// RinseMethod and RinseTime return null whenever this is false.
        /// </summary>
        internal bool RinsePumpOption
        {
            get
            {
                float? hasRinse = null;

                LSSParameterValue value;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, RINSEPUMPOPTION), out value))
                {
                    hasRinse = Convert.ToSingle(value.paramValue);
                }

                if (hasRinse == 1)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Model name from the config stream's DevN entry, turned to text with ToString. No list
        /// built in the constructor contains DevN, so neither Contains check hides it. It is null
        /// only for an unregistered model or a missing entry.
        /// </summary>
        public string AutosamplerModel
        {
            get
            {
                string result = null;

                // 無効項目か否か
                if (InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    // DeviceID is evaluated once for ContainsKey and again for this indexer, and
                    // each evaluation is a fresh lookup and conversion of DevID; every property
                    // below repeats this pattern.
                    if (InvalidItem_Device_Dictionary[this.DeviceID].Contains(AUTOSAMPLERMODEL))
                    {
                        return null;
                    }

                    // RinseType is evaluated twice when it has a value, once for HasValue and once
                    // as the key, and each evaluation reads DeviceID and the rinse code again. Any
                    // non-null result is a key of the rinse-type table, so the indexer finds its
                    // entry. The same two-step check appears in every gated property below.
                    if (RinseType.HasValue == true && InvalidItem_RinseType_Dictionary[RinseType].Contains(AUTOSAMPLERMODEL))
                    {
                        return null;
                    }
                }
                else
                {
                    // Unregistered model, including NoDevice before DevID is loaded: report
                    // nothing rather than an unfiltered value.
                    return null;
                }

                LSSParameterValue value;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, AUTOSAMPLERMODEL), out value))
                {
                    result = value.paramValue.ToString();
                }

                return result;
            }
        }

        /// <summary>
        /// Tri-state flag from the method stream's SIL$use entry. No list contains SIL$use, so it
        /// is null only for an unregistered model or a missing entry.
        /// </summary>
        public bool? EnableAutosampler
        {
            get
            {
                float? value = null;

                // 無効項目/使用不可か否か
                if (InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[this.DeviceID].Contains(ENABLEAUTOSAMPLER))
                    {
                        return null;
                    }

                    if (RinseType.HasValue == true && InvalidItem_RinseType_Dictionary[RinseType].Contains(ENABLEAUTOSAMPLER))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue tempValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, ENABLEAUTOSAMPLER), out tempValue))
                {
                    value = Convert.ToSingle(tempValue.paramValue);
                }

                // HasValue separates an absent entry, which gives null, from any stored number; a
                // stored 0, 2 or -1 all give false, and only exactly 1 gives true.
                if (value.HasValue)
                {
                    if (value == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Decoded rinse type, which the other properties use to choose a rinse-type exclusion
        /// list. It checks only the model list and not the rinse-type table, which would need this
        /// property's own result. Null for an unregistered model or one whose list holds RINSETYPE.
        /// Otherwise a member for raw codes 0 to 3, and UNKNOWN for any other code or a missing
        /// entry, which keeps the rinse-type table in play through its empty list.
        /// </summary>
        public SIL_IRNSMOD? RinseType
        {
            get
            {
                Int16? value = null;
                SIL_IRNSMOD irnsmod = SIL_IRNSMOD.UNKNOWN;

                // 無効項目か否か
                if (InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[this.DeviceID].Contains(RINSETYPE))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue rinseValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, RINSETYPE), out rinseValue))
                {
                    // For a floating-point value, Convert.ToInt16 rounds to the nearest integer
                    // with halves to even, so 2.5 gives 2 (NEEDLEINSIDEANDOUT) and 2.6 gives 3
                    // (HIGHSPEED). Values outside the Int16 range, or text that does not parse,
                    // throw out of the getter.
                    value = Convert.ToInt16(rinseValue.paramValue);

                    if (IRNSMOD_Dictionary.TryGetValue(value, out irnsmod))
                    {
                        return irnsmod;
                    }
                }

                return SIL_IRNSMOD.UNKNOWN;
            }
        }

        /// <summary>
        /// Rack type from the method stream's SIL$rack entry. Null when the model is unregistered
        /// or its list holds SIL$rack, which the SIL, 16, 30ACMP, LC2030 and SIL40 lists do. A
        /// missing entry or an unmapped code gives UNKNOWN: raw 18 gives LCRACKID_RACK_1, and raw 7
        /// gives UNKNOWN.
        /// </summary>
        public SIL_RACK? SampleRack
        {
            get
            {
                Int16? value = null;
                SIL_RACK sampleRack = SIL_RACK.UNKNOWN;

                // 無効項目か否か
                if (InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[this.DeviceID].Contains(SAMPLERACK))
                    {
                        return null;
                    }

                    if (RinseType.HasValue == true && InvalidItem_RinseType_Dictionary[RinseType].Contains(SAMPLERACK))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue rackValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, SAMPLERACK), out rackValue))
                {
                    // The Int16 result widens implicitly to the Int32? key type. A raw code above
                    // 32767 throws OverflowException before the lookup is reached.
                    value = Convert.ToInt16(rackValue.paramValue);

                    if (RACK_Dictionary.TryGetValue(value, out sampleRack))
                    {
                        return sampleRack;
                    }
                }

                return SIL_RACK.UNKNOWN;
            }
        }

        /// <summary>
        /// The method stream's SIL$rnsvol as a float. No model list contains it; only rinse types
        /// NOWASHING and HIGHSPEED hide it, and they apply only to models whose RinseType is not
        /// null.
        /// </summary>
        public float? RinsingVolume
        {
            get
            {
                float? value = null;

                // 無効項目か否か
                if (InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[this.DeviceID].Contains(RINSINGVOLUME))
                    {
                        return null;
                    }

                    if (RinseType.HasValue == true && InvalidItem_RinseType_Dictionary[RinseType].Contains(RINSINGVOLUME))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue tempValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, RINSINGVOLUME), out tempValue))
                {
                    value = Convert.ToSingle(tempValue.paramValue);
                }

                return value;
            }
        }

        /// <summary>
        /// Hidden by the 16, 30ACMP and LC2030 lists; no rinse type hides it. A missing entry also
        /// gives null, so callers cannot tell a hidden item from an absent one; the same holds for
        /// every float property below.
        /// </summary>
        public float? NeedleStroke
        {
            get
            {
                float? value = null;

                // 無効項目か否か
                if (InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[this.DeviceID].Contains(NEEDLESTROKE))
                    {
                        return null;
                    }
                    if (RinseType.HasValue == true && InvalidItem_RinseType_Dictionary[RinseType].Contains(NEEDLESTROKE))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue tempValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, NEEDLESTROKE), out tempValue))
                {
                    value = Convert.ToSingle(tempValue.paramValue);
                }

                return value;
            }
        }

        /// <summary>
        /// Hidden by every model list except 16P, 20 and 30. So among registered models only
        /// SIL16P, the SIL20 models, SIL30AC and SIL30ACFV can report it; no rinse type hides it.
        /// </summary>
        public float? ControlVialNeedleStroke
        {
            get
            {
                float? value = null;

                // 無効項目か否か
                if (InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[this.DeviceID].Contains(CONTROLVIALNEEDLESTROKE))
                    {
                        return null;
                    }

                    if (RinseType.HasValue == true && InvalidItem_RinseType_Dictionary[RinseType].Contains(CONTROLVIALNEEDLESTROKE))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue tempValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, CONTROLVIALNEEDLESTROKE), out tempValue))
                {
                    value = Convert.ToSingle(tempValue.paramValue);
                }

                return value;
            }
        }

        /// <summary>
        /// Hidden for LC2010_AUTOSAMPLER through the 40 list and, for models with a readable rinse
        /// type, by HIGHSPEED.
        /// </summary>
        public float? RinsingSpeed
        {
            get
            {
                float? value = null;

                // 無効項目か否か
                if (InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[this.DeviceID].Contains(RINSINGSPEED))
                    {
                        return null;
                    }

                    if (RinseType.HasValue == true && InvalidItem_RinseType_Dictionary[RinseType].Contains(RINSINGSPEED))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue tempValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, RINSINGSPEED), out tempValue))
                {
                    value = Convert.ToSingle(tempValue.paramValue);
                }

                return value;
            }
        }

        /// <summary>
        /// No model list hides SIL$smpspd; only HIGHSPEED does. So SIL30AC with raw rinse code 3
        /// returns null here even when the entry is stored.
        /// </summary>
        public float? SamplingSpeed
        {
            get
            {
                float? value = null;

                // 無効項目か否か
                if (InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[this.DeviceID].Contains(SAMPLINGSPEED))
                    {
                        return null;
                    }

                    if (RinseType.HasValue == true && InvalidItem_RinseType_Dictionary[RinseType].Contains(SAMPLINGSPEED))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue tempValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, SAMPLINGSPEED), out tempValue))
                {
                    value = Convert.ToSingle(tempValue.paramValue);
                }

                return value;
            }
        }

        /// <summary>
        /// Hidden by every model list except 16P, 30, 30ACMP and SIL40. No rinse type hides it, so
        /// those four lists' models report it whenever the entry exists.
        /// </summary>
        public float? MeasuringLinePurgeTime
        {
            get
            {
                float? value = null;

                // 無効項目か否か
                if (InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[this.DeviceID].Contains(MEASURINGLINEPURGETIME))
                    {
                        return null;
                    }

                    if (RinseType.HasValue == true && InvalidItem_RinseType_Dictionary[RinseType].Contains(MEASURINGLINEPURGETIME))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue tempValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, MEASURINGLINEPURGETIME), out tempValue))
                {
                    value = Convert.ToSingle(tempValue.paramValue);
                }

                return value;
            }
        }

        /// <summary>
        /// Hidden by the SIL, XL, LC2010, 30, 30ACMP, 40, LC2030 and SIL40 lists. That leaves
        /// SIL10ADvp, SIL16, SIL16P, SILHT, SILHTC and the four SIL20 models; no rinse type hides
        /// it.
        /// </summary>
        public float? PurgeTime
        {
            get
            {
                float? value = null;

                // 無効項目か否か
                if (InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[this.DeviceID].Contains(PURGETIME))
                    {
                        return null;
                    }

                    if (RinseType.HasValue == true && InvalidItem_RinseType_Dictionary[RinseType].Contains(PURGETIME))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue tempValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, PURGETIME), out tempValue))
                {
                    value = Convert.ToSingle(tempValue.paramValue);
                }

                return value;
            }
        }

        /// <summary>
        /// Hidden by the SIL, XL, PL, LC2010, 16, HT, 20, 40 and SIL40 lists. It is kept for
        /// SIL16P, the 30 and 30ACMP models and the LC2030 pair. Among rinse types only
        /// NEEDLEINSIDEANDOUT hides it.
        /// </summary>
        public float? RinsePortR0PurgeTime
        {
            get
            {
                float? value = null;

                // 無効項目か否か
                if (InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[this.DeviceID].Contains(RINSEPORTR0PURGETIME))
                    {
                        return null;
                    }

                    if (RinseType.HasValue == true && InvalidItem_RinseType_Dictionary[RinseType].Contains(RINSEPORTR0PURGETIME))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue tempValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, RINSEPORTR0PURGETIME), out tempValue))
                {
                    value = Convert.ToSingle(tempValue.paramValue);
                }

                return value;
            }
        }

        /// <summary>
        /// Hidden by every model list except 16P, 30, 30ACMP and SIL40, and by rinse types
        /// NOWASHING, NEEDLEOUTSIDEWWASHING and HIGHSPEED. Traced for SIL40 with the entry stored:
        /// raw rinse code 2 returns the value, while code 1 returns null.
        /// </summary>
        public float? RinsePortR1PurgeTime
        {
            get
            {
                float? value = null;

                // 無効項目か否か
                if (InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[this.DeviceID].Contains(RINSEPORTR1PURGETIME))
                    {
                        return null;
                    }

                    if (RinseType.HasValue == true && InvalidItem_RinseType_Dictionary[RinseType].Contains(RINSEPORTR1PURGETIME))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue tempValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, RINSEPORTR1PURGETIME), out tempValue))
                {
                    value = Convert.ToSingle(tempValue.paramValue);
                }

                return value;
            }
        }

        /// <summary>
        /// Same exclusions as RinsePortR1PurgeTime: every model list that hides R1 also hides R2,
        /// and the same three rinse types hide both.
        /// </summary>
        public float? RinsePortR2PurgeTime
        {
            get
            {
                float? value = null;

                // 無効項目か否か
                if (InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[this.DeviceID].Contains(RINSEPORTR2PURGETIME))
                    {
                        return null;
                    }

                    if (RinseType.HasValue == true && InvalidItem_RinseType_Dictionary[RinseType].Contains(RINSEPORTR2PURGETIME))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue tempValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, RINSEPORTR2PURGETIME), out tempValue))
                {
                    value = Convert.ToSingle(tempValue.paramValue);
                }

                return value;
            }
        }

        /// <summary>
        /// Rinse timing from SIL$rnsmode by exact float match on 0 to 3: a stored 3 gives
        /// BEFORE_AND_AFTER_SUCTION, and 4 gives UNKNOWN. Hidden by the SIL, XL, LC2010 and HT
        /// lists and by rinse types NOWASHING and HIGHSPEED.
        /// </summary>
        public SIL_RNSMODE? RinseMode
        {
            get
            {
                float? value = null;
                SIL_RNSMODE rnsMode = SIL_RNSMODE.UNKNOWN;

                // 無効項目か否か
                if (InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[this.DeviceID].Contains(RINSEMODE))
                    {
                        return null;
                    }

                    if (RinseType.HasValue == true && InvalidItem_RinseType_Dictionary[RinseType].Contains(RINSEMODE))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue tempValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, RINSEMODE), out tempValue))
                {
                    value = Convert.ToSingle(tempValue.paramValue);

                    if (RNSMODE_Dictionary.TryGetValue(value, out rnsMode))
                    {
                        return rnsMode;
                    }
                }

                return SIL_RNSMODE.UNKNOWN;
            }
        }

        /// <summary>
        /// Hidden by the SIL, XL and LC2010 lists and by rinse types NOWASHING and HIGHSPEED; HT
        /// and the later families keep it.
        /// </summary>
        public float? RinseDipTime
        {
            get
            {
                float? value = null;

                // 無効項目か否か
                if (InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[this.DeviceID].Contains(RINSEDIPTIME))
                    {
                        return null;
                    }

                    if (RinseType.HasValue == true && InvalidItem_RinseType_Dictionary[RinseType].Contains(RINSEDIPTIME))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue tempValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, RINSEDIPTIME), out tempValue))
                {
                    value = Convert.ToSingle(tempValue.paramValue);
                }

                return value;
            }
        }

        /// <summary>
        /// Three gates run in order: the model list (SIL, XL, LC2010 and 16 hide it), then the
        /// cooler flag, then the rinse type. A model that keeps the item still gets null unless Top
        /// is exactly 1.
        /// </summary>
        public float? CoolerTemplature
        {
            get
            {
                float? value = null;

                // 無効項目か否か
                if (InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[this.DeviceID].Contains(COOLERTEMPLATURE))
                    {
                        return null;
                    }

                    // 無効項目/使用不可か否か
                    if (SampleCoolerFunction == false)
                    {
                        return null;
                    }

                    if (RinseType.HasValue == true && InvalidItem_RinseType_Dictionary[RinseType].Contains(COOLERTEMPLATURE))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue tempValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, COOLERTEMPLATURE), out tempValue))
                {
                    value = Convert.ToSingle(tempValue.paramValue);
                }

                return value;
            }
        }

        /// <summary>
        /// Hidden by every model list except 16P, 30 and 30ACMP, and by HIGHSPEED. So only SIL16P,
        /// SIL30AC, SIL30ACFV, SIL30ACMP and SIL20ACMP can report it, and none of them when the
        /// rinse type is HIGHSPEED.
        /// </summary>
        public float? MeasuringLinePurgeVolume
        {
            get
            {
                float? value = null;

                // 無効項目か否か
                if (InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[this.DeviceID].Contains(MEASURINGLINEPURGEVOLUME))
                    {
                        return null;
                    }

                    if (RinseType.HasValue == true && InvalidItem_RinseType_Dictionary[RinseType].Contains(MEASURINGLINEPURGEVOLUME))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue tempValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, MEASURINGLINEPURGEVOLUME), out tempValue))
                {
                    value = Convert.ToSingle(tempValue.paramValue);
                }

                return value;
            }
        }

        /// <summary>
        /// Hidden by the SIL, XL, PL, LC2010, HT, 20 and 40 lists; no rinse type hides it.
        /// AirGapSwitch is hidden by exactly the same lists, so the two are available together.
        /// </summary>
        public float? AirGapVolume
        {
            get
            {
                float? value = null;

                // 無効項目か否か
                if (InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[this.DeviceID].Contains(AIRGAPVOLUME))
                    {
                        return null;
                    }

                    if (RinseType.HasValue == true && InvalidItem_RinseType_Dictionary[RinseType].Contains(AIRGAPVOLUME))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue tempValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, AIRGAPVOLUME), out tempValue))
                {
                    value = Convert.ToSingle(tempValue.paramValue);
                }

                return value;
            }
        }

        /// <summary>
        /// Needs the model list to allow SIL$rnsmode_rnspump and RinsePumpOption to be true, then
        /// passes the rinse-type check. The value is decoded by exact float match on 0 to 6. With
        /// RinseP at 1 and a raw 4 on a model that keeps the item, it gives
        /// WASH_PORT_WASH_PUMP_BETWEEN_ANALYZES; a raw 7 gives UNKNOWN.
        /// </summary>
        public SIL_RNSMODE_RNSPUMP? RinseMethod
        {
            get
            {
                float? value = null;
                SIL_RNSMODE_RNSPUMP rnsModeRnsPump = SIL_RNSMODE_RNSPUMP.UNKNOWN;

                // 無効項目/使用不可か否か
                if (InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    // The || short-circuits, so RinsePumpOption is read only when the model list
                    // does not already hide the item; any model that does not hide it (the 16P,
                    // 20, 30, 30ACMP and SIL40 lists) still needs RinseP at exactly 1.
                    if (InvalidItem_Device_Dictionary[this.DeviceID].Contains(RINSEMETHOD) || RinsePumpOption == false)
                    {
                        return null;
                    }

                    if (RinseType.HasValue == true && InvalidItem_RinseType_Dictionary[RinseType].Contains(RINSEMETHOD))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue tempValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, RINSEMETHOD), out tempValue))
                {
                    value = Convert.ToSingle(tempValue.paramValue);

                    if (RNSMODE_RNSPUMPE_Dictionary.TryGetValue(value, out rnsModeRnsPump))
                    {
                        return rnsModeRnsPump;
                    }
                }

                return SIL_RNSMODE_RNSPUMP.UNKNOWN;
            }
        }

        /// <summary>
        /// Hidden by the same model lists and rinse types as RinseMethod (NOWASHING and HIGHSPEED),
        /// and also null whenever RinsePumpOption is false.
        /// </summary>
        public float? RinseTime
        {
            get
            {
                float? value = null;

                // 無効項目/使用不可か否か
                if (InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[this.DeviceID].Contains(RINSETIME) || RinsePumpOption == false)
                    {
                        return null;
                    }

                    if (RinseType.HasValue == true && InvalidItem_RinseType_Dictionary[RinseType].Contains(RINSETIME))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue tempValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, RINSETIME), out tempValue))
                {
                    value = Convert.ToSingle(tempValue.paramValue);
                }

                return value;
            }
        }

        /// <summary>
        /// Tri-state flag from SIL_DISP_ALL: exactly 1 gives true, any other stored number false,
        /// absent null. Every model list except 16P, 30 and 30ACMP hides it.
        /// </summary>
        public bool? DispAllButtons
        {
            get
            {
                float? value = null;

                // 無効項目か否か
                if (InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[this.DeviceID].Contains(ALLPARAMETERBUTTONS))
                    {
                        return null;
                    }

                    if (RinseType.HasValue == true && InvalidItem_RinseType_Dictionary[RinseType].Contains(ALLPARAMETERBUTTONS))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue tempValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, ALLPARAMETERBUTTONS), out tempValue))
                {
                    value = Convert.ToSingle(tempValue.paramValue);
                }

                if (value.HasValue)
                {
                    if (value == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Tri-state flag for the sample-cooler check. Hidden by the SIL, XL, LC2010, 16, 30ACMP
        /// and LC2030 lists, and null whenever SampleCoolerFunction is false, before the stored
        /// value is even looked at.
        /// </summary>
        public bool? UseCLTemp
        {
            get
            {
                float? value = null;

                // 無効項目/使用不可か否か
                if (InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[this.DeviceID].Contains(SAMPLECOOLERTEMPERATURECHECK) || SampleCoolerFunction == false)
                    {
                        return null;
                    }

                    if (RinseType.HasValue == true && InvalidItem_RinseType_Dictionary[RinseType].Contains(SAMPLECOOLERTEMPERATURECHECK))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue tempValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, SAMPLECOOLERTEMPERATURECHECK), out tempValue))
                {
                    value = Convert.ToSingle(tempValue.paramValue);
                }

                if (value.HasValue)
                {
                    if (value == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Right rack-plate flag. Hidden by every model list except 16P, 30ACMP and LC2030, and
        /// null unless the cooler flag is set. So for SIL30ACMP with Top at 1 and a stored 1, this
        /// returns true.
        /// </summary>
        public bool? UseRackPlateRTemp
        {
            get
            {
                float? value = null;

                // 無効項目/使用不可か否か
                if (InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[this.DeviceID].Contains(RACKPLATERTEMPERATURECHECK) || SampleCoolerFunction == false)
                    {
                        return null;
                    }

                    if (RinseType.HasValue == true && InvalidItem_RinseType_Dictionary[RinseType].Contains(RACKPLATERTEMPERATURECHECK))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue tempValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, RACKPLATERTEMPERATURECHECK), out tempValue))
                {
                    value = Convert.ToSingle(tempValue.paramValue);
                }

                if (value.HasValue)
                {
                    if (value == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Middle rack-plate flag. The LC2030 list hides this one but not the left or right flags,
        /// so only SIL16P and the 30ACMP pair can report it, given the cooler flag.
        /// </summary>
        public bool? UseRackPlateMTemp
        {
            get
            {
                float? value = null;

                // 無効項目/使用不可か否か
                if (InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[this.DeviceID].Contains(RACKPLATEMTEMPERATURECHECK) || SampleCoolerFunction == false)
                    {
                        return null;
                    }

                    if (RinseType.HasValue == true && InvalidItem_RinseType_Dictionary[RinseType].Contains(RACKPLATEMTEMPERATURECHECK))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue tempValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, RACKPLATEMTEMPERATURECHECK), out tempValue))
                {
                    value = Convert.ToSingle(tempValue.paramValue);
                }

                if (value.HasValue)
                {
                    if (value == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Left rack-plate flag, with the same model lists and cooler gate as UseRackPlateRTemp.
        /// </summary>
        public bool? UseRackPlateLTemp
        {
            get
            {
                float? value = null;

                // 無効項目/使用不可か否か
                if (InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[this.DeviceID].Contains(RACKPLATELTEMPERATURECHECK) || SampleCoolerFunction == false)
                    {
                        return null;
                    }

                    if (RinseType.HasValue == true && InvalidItem_RinseType_Dictionary[RinseType].Contains(RACKPLATELTEMPERATURECHECK))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue tempValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, RACKPLATELTEMPERATURECHECK), out tempValue))
                {
                    value = Convert.ToSingle(tempValue.paramValue);
                }

                if (value.HasValue)
                {
                    if (value == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Tri-state flag from SIL_AIR_GAP_SW: exactly 1 gives true, any other stored number false,
        /// and a missing entry null. No rinse type hides it, and only the model lists that also
        /// hide AirGapVolume do.
        /// </summary>
        public bool? AirGapSwitch
        {
            get
            {
                float? value = null;

                // 無効項目か否か
                if (InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[this.DeviceID].Contains(AIRGAPQUANTITYCHECK))
                    {
                        return null;
                    }

                    if (RinseType.HasValue == true && InvalidItem_RinseType_Dictionary[RinseType].Contains(AIRGAPQUANTITYCHECK))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue tempValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, AIRGAPQUANTITYCHECK), out tempValue))
                {
                    value = Convert.ToSingle(tempValue.paramValue);
                }

                if (value.HasValue)
                {
                    if (value == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                return null;
            }
        }
    }
}
