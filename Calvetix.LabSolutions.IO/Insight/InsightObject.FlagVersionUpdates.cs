/*
 * Upgrades the flag definitions and default flag settings held by FlagConditionsObject from an
 * older flags version to the current one. HandleVersionUpdatesForFlags is a chain of separate if
 * (version < N) steps checked from top to bottom. Data of version v passes through every step
 * whose threshold is above v, in that order, so a later step can overwrite what an earlier step
 * set during the same call. All steps work on shared instance state: the _flagDefinitions list and
 * _defaultFlagSettings, with the first step also reading _updatedFlagSettings and
 * _compoundFlagSettings. Most steps add QuantFlag definitions, each paired with a default
 * QuantFlagSetting and usually only when no definition with that ID exists; the rest change
 * properties of definitions already present.
 */
namespace Calvetix.LabSolutions.IO.Insight
{
#region using

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using static Calvetix.LabSolutions.IO.Insight.InsightParam;


#endregion

/// <summary>
/// All Insight Objects
/// </summary>
public partial class InsightObject : InsightStorage
{
    #region Flag Conditions Object

    /// <summary>
    /// Flag Conditions Object
    /// </summary>
    public partial class FlagConditionsObject : InsightObjectComponent, IEquatable<FlagConditionsObject>
    {
        #region Private Methods

        /// <summary>
        /// Updates the flag definitions based on the version number.
        /// </summary>
        /// <param name="version">The version number of the current flags object.</param>
        private void HandleVersionUpdatesForFlags(int version)
        {
            // Runs for a version of 1, 0 or any negative number. It is the first step in the
            // chain, so it sees only the definitions that were present before upgrading began. No
            // later step in this method creates a CoefficientsOfDetermination definition, so when
            // that flag is absent here this whole step does nothing.
            if (version < 2) // For version number 1 or less.
            {
                // *********************************************************************
                // Changes so that coefficients of determination flag is set at 1 max.
                // *********************************************************************

                var flag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.CoefficientsOfDetermination);

                // FirstOrDefault yields null when no definition carries this ID. In that case the
                // MaxValue change and the clamping of stored settings are both skipped, and
                // nothing is created in their place.
                if (flag != null)
                {
                    // Made it return a max value of 1. This is set when flags are loaded from the file.
                    flag.MaxValue = "1.0";

                    // For each flag setting (default, compounds, and groups), update the flag setting to max out at 1
                    var flagSettingsList = new List<QuantFlagSetting>();
                    // Gathers every stored setting for this flag into one list so a single loop
                    // can clamp them all. Settings are matched by the flag's Name in each
                    // container: the default container first, then _updatedFlagSettings, then each
                    // inner compound entry.
                    var fsetting = _defaultFlagSettings.GetFlagSetting(flag.Name);

                    // GetFlagSetting can return null when a container holds no entry for this flag
                    // name. That container is then skipped rather than contributing a null, so the
                    // clamping loop below needs no null checks of its own.
                    if (fsetting != null)
                        flagSettingsList.Add(fsetting);

                    // The same local is reused for every lookup. Each result is tested immediately
                    // after its own lookup, so a null from one container never hides a hit from
                    // another and never leaves a stale value behind.
                    fsetting = _updatedFlagSettings.GetFlagSetting(flag.Name);

                    if (fsetting != null)
                        flagSettingsList.Add(fsetting);

                    // _compoundFlagSettings is walked at two levels. Each outer entry's Value is
                    // itself enumerated, and each inner entry's Value is the container that
                    // supplies GetFlagSetting. A flag that has a setting in three inner entries
                    // therefore adds three items to the list.
                    foreach (var kvp in _compoundFlagSettings)
                    {
                        foreach (var compoundFlags in kvp.Value)
                        {
                            // Looks up the same flag Name in this inner container. Inner
                            // containers without an entry for the flag return null and add
                            // nothing.
                            fsetting = compoundFlags.Value.GetFlagSetting(flag.Name);

                            if (fsetting != null)
                                flagSettingsList.Add(fsetting);
                        }
                    }

                    // Clamps each gathered setting to the new ceiling of 1. For example, a stored
                    // 1.25 reads above 1.0 and is rewritten as 1.0, while a stored 0.995, or
                    // exactly 1.0, fails the greater-than test and keeps its value.
                    foreach (var flsetting in flagSettingsList)
                    {
                        // The read here and the write below both pass CultureInfo.CurrentCulture.
                        // Any text conversion inside the comparison and inside the rewrite
                        // therefore uses the same culture.
                        if (flsetting.GetTypedValue<double>(CultureInfo.CurrentCulture) > 1.0)
                        {
                            // Only values above the ceiling are written. Settings already at or
                            // under 1.0 are left untouched.
                            flsetting.SetValue(1.0, CultureInfo.CurrentCulture);
                        }
                    }
                }
            }

            // Runs for any version below 3, including data that has just been through the
            // version-1 step in this same call. Like every later step, it does not return early,
            // so execution carries on to the remaining checks.
            if (version < 3)
            {
                // Adds the Tailing Factor flag.

                var flag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.TailingFactor);

                // If a definition with this ID is already present, neither the definition nor its
                // default setting is touched. Existing limits are kept, and no second default
                // entry is made for the same flag.
                if (flag == null) //If the flag does not exist, it is created and added.
                {
                    // Defines a double-valued flag with CalcBy MaxThreshold and an accepted input
                    // range of 0.0 to 100.0. The range is held as strings, and three decimal
                    // places are set for both DecimalPlaces and MinDecimalPlaces. DisplayName and
                    // HelpString are filled at upgrade time by passing the resource keys to
                    // InsightRCtoSTR, while the Default properties keep the literal English text.
                    flag = new QuantFlag
                    {
                        ID = FlagID.TailingFactor,
                        DefaultDisplayName = "Tailing factor",
                        DisplayNameResourceId = "tailingfactor",
                        DisplayName = InsightParam.InsightResource.InsightRCtoSTR("tailingfactor"),
                        DefaultHelpString = "Enter a set value for the Tailing Factor. If the peak tailing value is above the set value the 'Tailing Factor' value will be colored and flagged.",
                        HelpStringResourceId = "tailingfactorhelp",
                        HelpString = InsightParam.InsightResource.InsightRCtoSTR("tailingfactorhelp"),
                        Type = typeof (double),
                        Context = FlagContext.Outlier,
                        CalcBy = FlagType.MaxThreshold,
                        MinValue = "0.0",
                        MaxValue = "100.0",
                        DecimalPlaces = 3,
                        MinDecimalPlaces = 3
                    };
                    // The definition enters the list before its setting is built. Later steps in
                    // this call search _flagDefinitions, so they can see it; for example, the
                    // version-4 step loops over every definition and visits this one when the data
                    // is older than version 3.
                    _flagDefinitions.Add(flag);

                    // Make a default setting for it, Tailing factor = 2.
                    var flagSetting = new QuantFlagSetting(flag)
                    {
                        Value = 2.0
                    };
                    // The default of 2.0 lies inside the 0.0 to 100.0 range set on the definition.
                    // The setting is registered only when the definition is new, which keeps the
                    // definition list and the default container in step with each other.
                    _defaultFlagSettings.AddFlagSetting(flagSetting);
                }
            }

            // Changes to the flag exports to turn off the Control sample type by default.
            if (version < 4)
            {
                // Visits every definition present at this point: the loaded ones plus Tailing
                // Factor if the version-3 step just added it. Flags added by later steps, from
                // Saturation onward, are not in the list yet and are never visited here. For each
                // flag where IsFlagExcludedForSampleType returns true for the Control name,
                // Exclusions is increased by 64 through arithmetic addition. The version-25 step
                // later assigns whole new Exclusions values to the flags it lists, which replaces
                // any result from this step for those IDs.
                foreach (var flag in _flagDefinitions)
                {
                    // turn off Control sample type option check box.
                    if (IsFlagExcludedForSampleType(FlagSampleTypeFilter.Control.ToString(), flag.Name))
                    {
                        // sample type is a bitflag, so just perform an operation to case a bit to false.
                        flag.Exclusions += 64;
                    }
                }
            }

            // Runs for any version below 5 and adds the Saturation flag only when no definition
            // with its ID exists.
            if (version < 5)
            {
                var flag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.Saturation);

                // A present Saturation definition is left exactly as loaded, and no default
                // setting is added for it.
                if (flag == null) //If the flag does not exist, it is created and added.
                {
                    // Defines a bool flag evaluated with CalcBy Boolean. Unlike the numeric flags
                    // it has no MinValue or MaxValue, although DecimalPlaces 4 and
                    // MinDecimalPlaces 1 are still set on it.
                    flag = new QuantFlag
                    {
                        ID = FlagID.Saturation,
                        DefaultDisplayName = "Saturation",
                        DisplayNameResourceId = "Saturation",
                        DisplayName = InsightParam.InsightResource.InsightRCtoSTR("Saturation"),
                        DefaultHelpString = "Click on the checkbox for Saturation. If peak saturation occurs then the 'Conc' value will be colored and flagged.",
                        HelpStringResourceId = "saturationhelp",
                        HelpString = InsightParam.InsightResource.InsightRCtoSTR("saturationhelp"),
                        Type = typeof (bool),
                        Context = FlagContext.Outlier,
                        CalcBy = FlagType.Boolean,
                        DecimalPlaces = 4,
                        MinDecimalPlaces = 1
                    };
                    // Added before its setting is created so the definition and its default enter
                    // their collections together, in the same order as the other steps.
                    _flagDefinitions.Add(flag);

                    // Make a default setting for it, TRUE.
                    var flagSetting = new QuantFlagSetting(flag)
                    {
                        Value = true
                    };
                    // The default setting holds the bool true, which matches the bool Type given
                    // to the definition.
                    _defaultFlagSettings.AddFlagSetting(flagSetting);
                }
            }

            // Runs for any version below 6. It adds two retention-time flags, and each one has its
            // own lookup and null test. If one of them is already present and the other is not,
            // only the missing one is created.
            if (version < 6)
            {
                // Searches for the ISTD variant by its ID; a null result triggers its creation
                // below.
                var flag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.RTAbsISTD);

                // If the flag does not exist, it is created and added.
                if (flag == null)
                {
                    // Defines a double flag with CalcBy AbsoluteTolerance, a range of 0.001 to 1,
                    // and DecimalPlaces 3. No MinDecimalPlaces is set in this initializer.
                    flag = new QuantFlag
                    {
                        ID = FlagID.RTAbsISTD,
                        DefaultDisplayName = "Retention time (absolute ISTD)",
                        DisplayNameResourceId = "rtabsistd",
                        DisplayName = InsightParam.InsightResource.InsightRCtoSTR("rtabsistd"),
                        DefaultHelpString = "Enter a set value for the Retention time (absolute ISTD) deviation. Retention times that deviate from the internal standard’s retention time by this factor will be flagged and the 'ISTD RT Diff' value will be colored.",
                        HelpStringResourceId = "rtabsistdshelp",
                        HelpString = InsightParam.InsightResource.InsightRCtoSTR("rtabsistdshelp"),
                        Type = typeof (double),
                        Context = FlagContext.Outlier,
                        CalcBy = FlagType.AbsoluteTolerance,
                        DecimalPlaces = 3,
                        MinValue = "0.001",
                        MaxValue = "1"
                    };

                    _flagDefinitions.Add(flag); // Flag gets added.

                    // The default of 0.05 sits inside the 0.001 to 1 range set just above.
                    var flagSetting = new QuantFlagSetting(flag)
                    {
                        Value = 0.05
                    };
                    _defaultFlagSettings.AddFlagSetting(flagSetting); // Flag gets default settings added.
                }

                // This lookup is independent of the first, so the Standards variant is judged on
                // its own presence, whether or not the ISTD variant was just created.
                var flag2 = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.RTAbsStandards);

                // If the flag does not exist, it is created and added.
                if (flag2 == null)
                {
                    // Uses the same tolerance setup as the ISTD variant but with a wider ceiling:
                    // MaxValue is 10 here instead of 1.
                    flag2 = new QuantFlag
                    {
                        ID = FlagID.RTAbsStandards,
                        DefaultDisplayName = "Retention time (absolute Standards)",
                        DisplayNameResourceId = "rtabsstandards",
                        DisplayName = InsightParam.InsightResource.InsightRCtoSTR("rtabsstandards"),
                        DefaultHelpString = "Enter a set value for the Retention time (absolute Standards) deviation. Retention times that deviate from all calibration standard’s retention time by this factor will be flagged and the 'Std RT Diff' value will be colored.",
                        HelpStringResourceId = "rtabsstandardshelp",
                        HelpString = InsightParam.InsightResource.InsightRCtoSTR("rtabsstandardshelp"),
                        Type = typeof (double),
                        Context = FlagContext.Outlier,
                        CalcBy = FlagType.AbsoluteTolerance,
                        DecimalPlaces = 3,
                        MinValue = "0.001",
                        MaxValue = "10"
                    };

                    _flagDefinitions.Add(flag2); // Flag gets added.

                    // The default of 0.2 is four times the ISTD variant's 0.05 and sits inside
                    // this flag's 0.001 to 10 range.
                    var flagSetting = new QuantFlagSetting(flag2)
                    {
                        Value = 0.2
                    };
                    _defaultFlagSettings.AddFlagSetting(flagSetting); // Flag gets default settings added.
                }
            }

            // Runs for any version below 7 and adds the library retention-time error flag when it
            // is missing.
            if (version < 7)
            {
                var flag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.LibErrorRT);

                // If the flag for LibErrorRT does not exist, it is created and added.
                if (flag == null)
                {
                    // Defines a double flag with CalcBy AbsoluteTolerance, a range of 0.01 to 10,
                    // and three decimal places.
                    flag = new QuantFlag
                    {
                        ID = FlagID.LibErrorRT,
                        DefaultDisplayName = "Lib. errRT",
                        DisplayNameResourceId = "liberrrt",
                        DisplayName = InsightParam.InsightResource.InsightRCtoSTR("liberrrt"),
                        DefaultHelpString = "Enter a library error retention time limit in minutes. Library error retention time values found above the set limit will be flagged and the 'Lib. errRT' value will be colored.",
                        HelpStringResourceId = "liberrrthelp",
                        HelpString = InsightParam.InsightResource.InsightRCtoSTR("liberrrthelp"),
                        Type = typeof (double),
                        Context = FlagContext.Outlier,
                        CalcBy = FlagType.AbsoluteTolerance,
                        DecimalPlaces = 3,
                        MinValue = "0.01",
                        MaxValue = "10"
                    };

                    _flagDefinitions.Add(flag); // Flag gets added.

                    // The default of 0.3 falls inside the 0.01 to 10 range. It is stored only
                    // together with a newly created definition.
                    var flagSetting = new QuantFlagSetting(flag)
                    {
                        Value = 0.3 // Default Settings
                    };
                    _defaultFlagSettings.AddFlagSetting(flagSetting); // Flag gets default settings added.
                }
            }

            // Runs for any version below 8 and adds two relative-retention-time flags, a
            // percentage form and an absolute form. Each is looked up and created independently of
            // the other.
            if (version < 8)
            {
                var flag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.RRTPercent);

                // If the flag does not exist, it is created and added.
                if (flag == null)
                {
                    // Defines a double flag with CalcBy MinThreshold, a range of 0.1 to 200, and
                    // three decimal places.
                    flag = new QuantFlag
                    {
                        ID = FlagID.RRTPercent,
                        DefaultDisplayName = "RRT (%)",
                        DisplayNameResourceId = "rrtpercent",
                        DisplayName = InsightParam.InsightResource.InsightRCtoSTR("rrtpercent"),
                        DefaultHelpString = "Enter the relative retention time (RRT) as a percentage. RRTs outside of this range will be flagged and the ‘%Dev RRT’ cell colored.",
                        HelpStringResourceId = "rrtpercenthelp",
                        HelpString = InsightParam.InsightResource.InsightRCtoSTR("rrtpercenthelp"),
                        Type = typeof (double),
                        Context = FlagContext.Outlier,
                        CalcBy = FlagType.MinThreshold,
                        DecimalPlaces = 3,
                        MinValue = "0.1",
                        MaxValue = "200"
                    };

                    _flagDefinitions.Add(flag); // Flag gets added.

                    // The default of 2.5 lies in the 0.1 to 200 range.
                    var flagSetting = new QuantFlagSetting(flag)
                    {
                        Value = 2.5
                    };
                    _defaultFlagSettings.AddFlagSetting(flagSetting); // Flag gets default settings added.
                }

                // A separate lookup, so the absolute variant is created even when the percentage
                // variant already existed.
                var flag2 = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.RRTAbsolute);

                // If the flag does not exist, it is created and added.
                if (flag2 == null)
                {
                    // Defines a double flag with CalcBy MinThreshold, a range of 0.01 to 100, and
                    // three decimal places.
                    flag2 = new QuantFlag
                    {
                        ID = FlagID.RRTAbsolute,
                        DefaultDisplayName = "RRT (absolute)",
                        DisplayNameResourceId = "rrtabsolute",
                        DisplayName = InsightParam.InsightResource.InsightRCtoSTR("rrtabsolute"),
                        DefaultHelpString = "Enter the relative retention time (RRT) in minutes. RRTs outside of this expected range will be flagged and the ‘RRT’ cell colored.",
                        HelpStringResourceId = "rrtabsolutehelp",
                        HelpString = InsightParam.InsightResource.InsightRCtoSTR("rrtabsolutehelp"),
                        Type = typeof (double),
                        Context = FlagContext.Outlier,
                        CalcBy = FlagType.MinThreshold,
                        DecimalPlaces = 3,
                        MinValue = "0.01",
                        MaxValue = "100"
                    };

                    _flagDefinitions.Add(flag2); // Flag gets added.

                    // The default of 0.2 lies in the 0.01 to 100 range.
                    var flagSetting = new QuantFlagSetting(flag2)
                    {
                        Value = 0.2
                    };
                    _defaultFlagSettings.AddFlagSetting(flagSetting); // Flag gets default settings added.
                }
            }

            // Runs for any version below 9 and adds the minimum library similarity index flag when
            // it is missing.
            if (version < 9)
            {
                var flag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.LibMinSI);

                // If the flag does not exist, it is created and added.
                if (flag == null)
                {
                    // Defines an int-typed flag with CalcBy MinThreshold and a range of 0 to 99.
                    // Like the other int flags in this method, it sets no decimal places.
                    flag = new QuantFlag
                    {
                        ID = FlagID.LibMinSI,
                        DefaultDisplayName = "Min. Library Similarity Index",
                        DisplayNameResourceId = "libminsi",
                        DisplayName = InsightParam.InsightResource.InsightRCtoSTR("libminsi"),
                        DefaultHelpString = "Enter a set value for the minimum library similarity index score. Library similarity index scores below the set value will be flagged and the 'Lib. SI' value will be colored.",
                        HelpStringResourceId = "libminsihelp",
                        HelpString = InsightParam.InsightResource.InsightRCtoSTR("libminsihelp"),
                        Type = typeof (int),
                        Context = FlagContext.Outlier,
                        CalcBy = FlagType.MinThreshold,
                        MinValue = "0",
                        MaxValue = "99"
                    };

                    _flagDefinitions.Add(flag); // Flag gets added.

                    // The default is the int literal 0, matching the int Type and equal to the
                    // lowest value the range allows.
                    var flagSetting = new QuantFlagSetting(flag)
                    {
                        Value = 0
                    };
                    _defaultFlagSettings.AddFlagSetting(flagSetting); // Flag gets default settings added.
                }
            }

            // Runs for any version below 10. It first changes an existing definition and then adds
            // two lower-concentration flags.
            if (version < 10)
            {
                // Update the Accuracy flag to be calc-by-level.
                var acc = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.Accuracy);

                // ByLevel is switched on only when an Accuracy definition exists. When Accuracy is
                // absent, nothing is created to replace it.
                if (acc != null)
                    acc.ByLevel = true;

                // Looks up the lower concentration limit flag by ID; null means it is created
                // below.
                var flag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.MinConcStandard);

                // If the lower concentration limit flag does not exist, it is created and added.
                if (flag == null)
                {
                    // Defines a double flag with CalcBy MinThreshold, a range of -100000 to
                    // 100000, and Exclusions 125. For any data reaching this step, the version-19
                    // step later widens the range to plus or minus 5000000.0 and sets
                    // DecimalPlaces 7. The version-25 step then replaces Exclusions with 2045. For
                    // example, data of version 9 ends with Exclusions 2045 rather than 125.
                    flag = new QuantFlag
                               {
                                   ID = FlagID.MinConcStandard,
                                   DefaultDisplayName = "Lower Conc. Limit",
                                   DisplayNameResourceId = "minconcentration",
                                   DisplayName = InsightParam.InsightResource.InsightRCtoSTR("minconcentration"),
                                   DefaultHelpString =
                                       "Enter a concentration value for the lower concentration limit. Concentrations found below the set value will be flagged and the &amp;apos;Conc&amp;apos; value will be colored.",
                                   HelpStringResourceId = "minconcentrationhelp",
                                   HelpString =
                                       InsightParam.InsightResource.InsightRCtoSTR("minconcentrationhelp"),
                                   Type = typeof (double),
                                   Context = FlagContext.Outlier,
                                   CalcBy = FlagType.MinThreshold,
                                   MinValue = "-100000",
                                   MaxValue = "100000",
                                   Exclusions = 125
                               };

                    _flagDefinitions.Add(flag); // Flag gets added.

                    // The default of 2.5 lies well inside the initial range and is added only
                    // alongside a new definition.
                    var flagSetting = new QuantFlagSetting(flag)
                                          {
                                              Value = 2.5 // Default Settings
                                          };
                    _defaultFlagSettings.AddFlagSetting(flagSetting); // Flag gets default settings added.
                }

                // add a new lower concentration limit warning flag

                var flag2 = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.MinConcWarningStandard);

                // Checked separately from the limit flag, so the review flag is added even when
                // the limit flag was already present.
                if (flag2 == null)
                {
                    // Has the same shape as the limit flag, with the same range, CalcBy and
                    // Exclusions 125. The later version-19 and version-25 steps list this ID as
                    // well, so it gets the same widened range, seven decimal places and Exclusions
                    // 2045.
                    flag2 = new QuantFlag
                                {
                                    ID = FlagID.MinConcWarningStandard,
                                    DefaultDisplayName = "Lower Conc. Review",
                                    DisplayNameResourceId = "minconcentrationwarning",
                                    DisplayName = InsightParam.InsightResource.InsightRCtoSTR("minconcentrationwarning"),
                                    DefaultHelpString =
                                        "Enter a concentration value for the lower concentration limit. Concentrations found below the set value will be flagged and the &amp;apos;Conc&amp;apos; value will be colored.",
                                    HelpStringResourceId = "minconcentrationhelp",
                                    HelpString =
                                        InsightParam.InsightResource.InsightRCtoSTR("minconcentrationwarninghelp"),
                                    Type = typeof (double),
                                    Context = FlagContext.Outlier,
                                    CalcBy = FlagType.MinThreshold,
                                    MinValue = "-100000",
                                    MaxValue = "100000",
                                    Exclusions = 125
                                };

                    _flagDefinitions.Add(flag2); // Flag gets added.

                    // The default of 5 is twice the limit flag's default of 2.5.
                    var flagSetting = new QuantFlagSetting(flag2)
                                          {
                                              Value = 5 // Default Settings
                                          };
                    _defaultFlagSettings.AddFlagSetting(flagSetting); // Flag gets default settings added.
                }
            }

            // The threshold here is the DAMLPVERSION constant rather than a literal. The step
            // still runs at this position in the sequence, after the version-10 step and before
            // the version-12 step, whatever value that constant holds.
            if (version < DAMLPVERSION)
            {
                // Looks up the RF deviation flag; a null result causes it to be created with its
                // default setting.
                var flag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.RFDeviation);

                // add a new rf deviation limit warning flag
                if (flag == null)
                {
                    // Defines a double flag with CalcBy MinThreshold, a range of 0.0001 to 1,
                    // DecimalPlaces 4, MinDecimalPlaces 1 and Exclusions 125. When the version-25
                    // step also runs in the same call, RFDeviation is one of the IDs it sets to
                    // 2045.
                    flag = new QuantFlag
                                {
                                    ID = FlagID.RFDeviation,
                                    DefaultDisplayName = "RF Deviation",
                                    DisplayNameResourceId = "rfdeviation",
                                    DisplayName = InsightParam.InsightResource.InsightRCtoSTR("rfdeviation"),
                                    DefaultHelpString =
                                        "Enter a RF Deviation value for the lower limit. Deviations above the set value will be flagged and the value will be colored.",
                                    HelpStringResourceId = "rfdeviationhelp",
                                    HelpString = InsightParam.InsightResource.InsightRCtoSTR("rfdeviationhelp"),
                                    Type = typeof (double),
                                    Context = FlagContext.Outlier,
                                    CalcBy = FlagType.MinThreshold,
                                    MinDecimalPlaces = 1,
                                    DecimalPlaces = 4,
                                    MinValue = "0.0001",
                                    MaxValue = "1",
                                    Exclusions = 125
                                };

                    _flagDefinitions.Add(flag); // Flag gets added.

                    // The default of 0.4 is inside the 0.0001 to 1 range.
                    var flagSetting = new QuantFlagSetting(flag)
                                          {
                                              Value = 0.4 // Default Settings
                                          };
                    _defaultFlagSettings.AddFlagSetting(flagSetting); // Flag gets default settings added.
                }
            }

            // Runs for any version below 12 and adds the minimum similarity index flag when it is
            // missing.
            if (version < 12)
            {
                var flag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.MinSI);

                // If the flag for Min SI does not exist, it is created and added.
                if (flag == null)
                {
                    // Defines an int flag with CalcBy MinThreshold, a range of 0 to 99 and
                    // Exclusions 126. The version-25 step assigns MinSI 254, so data older than
                    // version 12 ends with 254 rather than 126.
                    flag = new QuantFlag
                    {
                        ID = FlagID.MinSI,
                        DefaultDisplayName = "Min. Similarity Index",
                        DisplayNameResourceId = "minsi",
                        DisplayName = InsightParam.InsightResource.InsightRCtoSTR("minsi"),
                        DefaultHelpString = "Enter a set value for the minimum similarity index score. Similarity index scores below the set value will be flagged and the 'SI' value will be colored.",
                        HelpStringResourceId = "minsihelp",
                        HelpString = InsightParam.InsightResource.InsightRCtoSTR("minsihelp"),
                        Type = typeof (int),
                        Context = FlagContext.Outlier,
                        CalcBy = FlagType.MinThreshold,
                        MinValue = "0",
                        MaxValue = "99",
                        Exclusions = 126
                    };

                    _flagDefinitions.Add(flag); // Flag gets added.

                    // The default of 0 equals the lowest allowed value, as with the library
                    // variant added in the version-9 step.
                    var flagSetting = new QuantFlagSetting(flag)
                    {
                        Value = 0
                    };
                    _defaultFlagSettings.AddFlagSetting(flagSetting); // Flag gets default settings added.
                }
            }

            // Runs for any version below 13 and changes four existing concentration flags. It
            // never creates any of them.
            if (version < 13)
            {
                // Update the MinConcentration flag to be calc-by-groups.
                var minconc = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.MinConcentration);

                // Each of the four flags is looked up and tested for null on its own. A missing
                // one is simply skipped and does not stop the others from being updated.
                if (minconc != null)
                    minconc.AppliesToGroups = true;

                // Update the MaxConcentration flag to be calc-by-groups.
                var maxconc = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.MaxConcentration);

                // Sets AppliesToGroups the same way for the maximum concentration flag, skipping
                // it when absent.
                if (maxconc != null)
                    maxconc.AppliesToGroups = true;

                // Update the MinConcentrationWarning flag to be calc-by-groups.
                var minconcwarn = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.MinConcentrationWarning);

                // Sets AppliesToGroups for the lower warning flag, skipping it when absent.
                if (minconcwarn != null)
                    minconcwarn.AppliesToGroups = true;

                // Update the MaxConcentrationWarning flag to be calc-by-groups.
                var maxconcwarn = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.MaxConcentrationWarning);

                // Sets AppliesToGroups for the upper warning flag, skipping it when absent.
                if (maxconcwarn != null)
                    maxconcwarn.AppliesToGroups = true;
            }

            // Runs for any version below 14 and adds an asymmetry range flag and a confidence
            // flag. Each is created only when missing.
            if (version < 14)
            {
                // Handle changes to Asymmetry flag.
                var asymFlag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.Asymmetry);

                if (asymFlag == null) //If the flag does not exist, it is created and added.
                {
                    // Defines a double flag with CalcBy Range and accepted inputs from -10.0 to
                    // 10.0. It uses three decimal places, with at least one shown.
                    asymFlag = new QuantFlag
                               {
                                   ID = FlagID.Asymmetry,
                                   DefaultDisplayName = "Asymmetry",
                                   DisplayNameResourceId = "asymmetry",
                                   DisplayName = InsightParam.InsightResource.InsightRCtoSTR("asymmetry"),
                                   DefaultHelpString =
                                       "Enter a range of values for the peak asymmetry (for example 0.8-1.2). Peaks asymmetry values outside these limits will be flagged and the 'Asymmetry' value will be colored.",
                                   HelpStringResourceId = "asymmetryhelp",
                                   HelpString =
                                       InsightParam.InsightResource.InsightRCtoSTR(
                                           "asymmetryhelp"),
                                   Type = typeof (double),
                                   Context = FlagContext.Outlier,
                                   CalcBy = FlagType.Range,
                                   MinValue = "-10.0",
                                   MaxValue = "10.0",
                                   DecimalPlaces = 3,
                                   MinDecimalPlaces = 1
                               };
                    _flagDefinitions.Add(asymFlag);

                    // Make a default setting for it, 0.8-1.2.
                    var flagSetting = new QuantFlagSetting(asymFlag)
                                      {
                                          LowerValue = 0.8,
                                          UpperValue = 1.2
                                      };
                    // Range flags store their default as a LowerValue and UpperValue pair, here
                    // 0.8 and 1.2, instead of the single Value used by threshold and boolean
                    // flags.
                    _defaultFlagSettings.AddFlagSetting(flagSetting);
                }

                // Handle changes to AIResultConfidence flag.
                var confFlag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.AIResultConfidence);

                // Checked independently of the asymmetry flag above.
                if (confFlag == null) //If the flag does not exist, it is created and added.
                {
                    // Defines a double flag with CalcBy MinThreshold and a range of 0.000 to
                    // 1.000, with exactly three decimal places because DecimalPlaces and
                    // MinDecimalPlaces are both 3.
                    confFlag = new QuantFlag
                               {
                                   ID = FlagID.AIResultConfidence,
                                   DefaultDisplayName = "Confidence",
                                   DisplayNameResourceId = "airesultconfidence",
                                   DisplayName = InsightParam.InsightResource.InsightRCtoSTR("airesultconfidence"),
                                   DefaultHelpString =
                                       "Enter a set value for the minimum Peakintelligence confidence score.  Confidence scores below the set value will be flagged and the 'Confidence' value will be colored.",
                                   HelpStringResourceId = "airesultconfidencehelp",
                                   HelpString =
                                       InsightParam.InsightResource.InsightRCtoSTR(
                                           "airesultconfidencehelp"),
                                   Type = typeof (double),
                                   Context = FlagContext.Outlier,
                                   CalcBy = FlagType.MinThreshold,
                                   MinValue = "0.000",
                                   MaxValue = "1.000",
                                   DecimalPlaces = 3,
                                   MinDecimalPlaces = 3
                               };
                    // Added before its setting is built, in the same order used by the other
                    // steps.
                    _flagDefinitions.Add(confFlag);

                    // Make a default setting for it, 1.0.
                    var confFlagSetting = new QuantFlagSetting(confFlag)
                                      {
                                          Value = 1.000
                                      };
                    _defaultFlagSettings.AddFlagSetting(confFlagSetting);
                }
            }
            // Runs for any version below 15 and adds two mass error flags, one in mDa and one in
            // ppm. Each is looked up separately, so either can be created without the other.
            if (version < 15)
            {
                // mass error flag conversions

                // mDa 

                var masserrormdaFlag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.MassErrorMDA);

                if (masserrormdaFlag == null) //If the flag does not exist, it is created and added.
                {
                    // Defines a double flag with CalcBy MaxThreshold, a range of 0.0 to 2.5, and
                    // five decimal places.
                    masserrormdaFlag = new QuantFlag
                                       {
                                           ID = FlagID.MassErrorMDA,
                                           DefaultDisplayName = "Mass Error (mDa)",
                                           DisplayNameResourceId = "masserrormda",
                                           DisplayName = InsightParam.InsightResource.InsightRCtoSTR("masserrormda"),
                                           DefaultHelpString =
                                               "Enter a mass error threshold in mDa.  Mass error values outside the set threshold will be flagged and the 'Mass Error (mDa)' value will be colored.",
                                           HelpStringResourceId = "masserrormdahelp",
                                           HelpString =
                                               InsightParam.InsightResource.InsightRCtoSTR("masserrormdahelp"),
                                           Type = typeof (double),
                                           Context = FlagContext.Outlier,
                                           CalcBy = FlagType.MaxThreshold,
                                           MinValue = "0.0",
                                           MaxValue = "2.5",
                                           DecimalPlaces = 5,
                                           MinDecimalPlaces = 1
                                       };
                    _flagDefinitions.Add(masserrormdaFlag);

                    // The default of 0.1 sits within the 0.0 to 2.5 range.
                    var flagSetting = new QuantFlagSetting(masserrormdaFlag)
                                      {
                                          Value = 0.1
                                      };
                    _defaultFlagSettings.AddFlagSetting(flagSetting);
                }

                // ppm

                var masserrorppmFlag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.MassErrorPPM);

                if (masserrorppmFlag == null) //If the flag does not exist, it is created and added.
                {
                    // Defines the ppm form with the same settings as the mDa form except for a
                    // ceiling of 25.0 instead of 2.5.
                    masserrorppmFlag = new QuantFlag
                                       {
                                           ID = FlagID.MassErrorPPM,
                                           DefaultDisplayName = "Mass Error (ppm)",
                                           DisplayNameResourceId = "masserrorppm",
                                           DisplayName = InsightParam.InsightResource.InsightRCtoSTR("masserrorppm"),
                                           DefaultHelpString =
                                               "Enter a mass error threshold in ppm.  Mass error values outside the set threshold will be flagged and the 'Mass Error (ppm)' value will be colored.",
                                           HelpStringResourceId = "masserrorppmhelp",
                                           HelpString =
                                               InsightParam.InsightResource.InsightRCtoSTR("masserrorppmhelp"),
                                           Type = typeof (double),
                                           Context = FlagContext.Outlier,
                                           CalcBy = FlagType.MaxThreshold,
                                           MinValue = "0.0",
                                           MaxValue = "25.0",
                                           DecimalPlaces = 5,
                                           MinDecimalPlaces = 1
                                       };
                    _flagDefinitions.Add(masserrorppmFlag);

                    // The default of 5.0 is inside the 0.0 to 25.0 range.
                    var flagSetting = new QuantFlagSetting(masserrorppmFlag)
                                      {
                                          Value = 5.0
                                      };
                    _defaultFlagSettings.AddFlagSetting(flagSetting);
                }
            }
            // Runs for any version below 16 and adds the mass error criteria flag when it is
            // missing.
            if (version < 16)
            {
                // mass error criteria flag

                var masserrorCriteriaFlag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.MassErrorCriteria);

                if (masserrorCriteriaFlag == null) //If the flag does not exist, it is created and added.
                {
                    // Defines a double flag with CalcBy MaxThreshold, a range of 0 to 214748,
                    // DecimalPlaces 5 and MinDecimalPlaces 2.
                    masserrorCriteriaFlag = new QuantFlag
                                            {
                                                ID = FlagID.MassErrorCriteria,
                                                DefaultDisplayName = "Mass Error Criteria",
                                                DisplayNameResourceId = "masserrorcriteria",
                                                DisplayName =
                                                    InsightParam.InsightResource.InsightRCtoSTR(
                                                        "masserrorcriteria"),
                                                DefaultHelpString =
                                                    "Enter a m/z value. At or below this m/z value, the mass error flag will be shown using mDa and not ppm.",
                                                HelpStringResourceId = "masserrorcriteriahelp",
                                                HelpString =
                                                    InsightParam.InsightResource.InsightRCtoSTR(
                                                        "masserrorcriteriahelp"),
                                                Type = typeof (double),
                                                Context = FlagContext.Outlier,
                                                CalcBy = FlagType.MaxThreshold,
                                                MinValue = "0",
                                                MaxValue = "214748",
                                                DecimalPlaces = 5,
                                                MinDecimalPlaces = 2
                                            };
                    _flagDefinitions.Add(masserrorCriteriaFlag);

                    // The default of 200 is given as an int literal even though the definition's
                    // Type is double.
                    var flagSetting = new QuantFlagSetting(masserrorCriteriaFlag)
                                      {
                                          Value = 200
                                      };
                    _defaultFlagSettings.AddFlagSetting(flagSetting);
                }
            }

            // Runs for any version below 17 and adds a boolean compound-name flag and a numeric
            // isotope score flag. Each is created only when missing.
            if (version < 17)
            {
                // Adds the LibraryResults Compound Name flag.
                var libCompoundNameFlag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.LibCompoundName);

                if (libCompoundNameFlag == null) //If the flag does not exist, it is created and added.
                {
                    // Defines a bool flag with CalcBy Boolean and no range or decimal settings.
                    libCompoundNameFlag = new QuantFlag
                                          {
                                              ID = FlagID.LibCompoundName,
                                              DefaultDisplayName = "Lib. Compound Name",
                                              DisplayNameResourceId = "libcompoundname",
                                              DisplayName = InsightParam.InsightResource.InsightRCtoSTR("libcompoundname"),
                                              DefaultHelpString =
                                                  "Click on the checkbox to flag library compound names that do not match the result compound name. The 'Lib. Compound Name' value will be flagged and colored when the library and result compound names to not match.",
                                              HelpStringResourceId = "libcompoundnamehelp",
                                              HelpString =
                                                  InsightParam.InsightResource.InsightRCtoSTR("libcompoundnamehelp"),
                                              Type = typeof (bool),
                                              Context = FlagContext.Outlier,
                                              CalcBy = FlagType.Boolean
                                          };
                    _flagDefinitions.Add(libCompoundNameFlag);

                    // Make a default setting for it, TRUE.
                    var flagSetting = new QuantFlagSetting(libCompoundNameFlag)
                                      {
                                          Value = true
                                      };
                    _defaultFlagSettings.AddFlagSetting(flagSetting);
                }

                // Adds the LibraryResults Isotopic Score Flag.
                var isotopescoreFlag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.IsotopeScore);

                // A separate lookup, so the isotope score flag is judged on its own presence.
                if (isotopescoreFlag == null) //If the flag does not exist, it is created and added.
                {
                    // Defines a double flag with CalcBy MinThreshold, a range of 0 to 100, and two
                    // decimal places.
                    isotopescoreFlag = new QuantFlag
                                       {
                                           ID = FlagID.IsotopeScore,
                                           DefaultDisplayName = "Iso Score",
                                           DisplayNameResourceId = "isotopescore",
                                           DisplayName = InsightParam.InsightResource.InsightRCtoSTR("isotopescore"),
                                           DefaultHelpString =
                                               "Enter a set value for the minimum isotope score. Isotope scores below the set value will be flagged and the 'Iso Score' value will be colored.",
                                           HelpStringResourceId = "isotopescorehelp",
                                           HelpString =
                                               InsightParam.InsightResource.InsightRCtoSTR("isotopescorehelp"),
                                           Type = typeof (double),
                                           Context = FlagContext.Outlier,
                                           CalcBy = FlagType.MinThreshold,
                                           MinValue = "0",
                                           MaxValue = "100",
                                           DecimalPlaces = 2
                                       };
                    _flagDefinitions.Add(isotopescoreFlag);

                    // Make a default setting for it, greater than the minimum: 80.
                    var flagSetting = new QuantFlagSetting(isotopescoreFlag)
                                      {
                                          Value = 80.0
                                      };
                    _defaultFlagSettings.AddFlagSetting(flagSetting);
                }
            }

            // Runs for any version below 18 and adds the boolean quantitation result flag when it
            // is missing.
            if (version < 18)
            {
                // Adds the LibraryResults Quant Result.
                var quantResultFlag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.QuantResult);

                if (quantResultFlag == null) //If the flag does not exist, it is created and added.
                {
                    // Defines a bool flag with CalcBy Boolean; its default setting below is true.
                    quantResultFlag = new QuantFlag
                                      {
                                          ID = FlagID.QuantResult,
                                          DefaultDisplayName = "Quantitation Result",
                                          DisplayNameResourceId = "quantresult",
                                          DisplayName = InsightParam.InsightResource.InsightRCtoSTR("quantresult"),
                                          DefaultHelpString =
                                              "Click on the checkbox to flag results with no quantitation result. The 'Found RT' value will be flagged and colored when there is no quantitation result.",
                                          HelpStringResourceId = "quantresulthelp",
                                          HelpString =
                                              InsightParam.InsightResource.InsightRCtoSTR("quantresulthelp"),
                                          Type = typeof (bool),
                                          Context = FlagContext.Outlier,
                                          CalcBy = FlagType.Boolean
                                      };
                    _flagDefinitions.Add(quantResultFlag);

                    // Make a default setting for it, TRUE.
                    var flagSetting = new QuantFlagSetting(quantResultFlag)
                                      {
                                          Value = true
                                      };
                    _defaultFlagSettings.AddFlagSetting(flagSetting);
                }
            }
            // The combined test is true for every version below 20. Inside the block the code
            // tells the two cases apart, so version 19 and older versions get different treatment.
            if (version < 19 || version < 20)
            {
                // Selects up to seven concentration-related definitions by ID; any ID not present
                // is simply not matched. Where is evaluated lazily during the foreach. The loop
                // only changes properties of the matched definitions and never adds to or removes
                // from _flagDefinitions, so enumerating the list while the loop runs is allowed.
                var results =
                    _flagDefinitions.Where(
                        o =>
                        o.ID == FlagID.MinConcentration || o.ID == FlagID.MinConcentrationWarning ||
                        o.ID == FlagID.MaxConcentration || o.ID == FlagID.MaxConcentrationWarning ||
                        o.ID == FlagID.MinConcStandard || o.ID == FlagID.MinConcWarningStandard ||
                        o.ID == FlagID.MaxBlankConcentration);
                foreach (var flag in results)
                {
                    if (flag != null)
                    {
                        // Worked example: data of version 18 gets the range widened to minus
                        // 5000000.0 through 5000000.0 and then DecimalPlaces 7, while data of
                        // version 19 skips this branch and only gets DecimalPlaces 7.
                        if (version < 19)
                        {
                            // MinVal and MaxVal
                            flag.MinValue = "-5000000.0";
                            flag.MaxValue = "5000000.0";
                        }
                        // Runs for both version 19 and older versions, so every matched flag ends
                        // this step with seven decimal places.
                        flag.DecimalPlaces = 7;
                    }
                }
            }
            // Runs for any version below 21 and adds the R flag used with calibration curves when
            // it is missing.
            if (version < 21)
            {
                // coeff of det R in the cal settings table
                var coeffOfDetRFlag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.CoeffOfDetR);

                if (coeffOfDetRFlag == null) //If the flag does not exist, it is created and added.
                {
                    // Defines a double flag with CalcBy MinThreshold, a range of 0.1 to 1.0,
                    // DecimalPlaces 4, MinDecimalPlaces 1 and Exclusions 125. The version-25 step
                    // lists CoeffOfDetR and replaces that 125 with 2045 whenever both steps run.
                    coeffOfDetRFlag = new QuantFlag
                                      {
                                          ID = FlagID.CoeffOfDetR,
                                          DefaultDisplayName = "R",
                                          DisplayNameResourceId = "coeffofdetr",
                                          DisplayName = InsightParam.InsightResource.InsightRCtoSTR("coeffofdetr"),
                                          DefaultHelpString =
                                              "Enter a value for R. R results found below the set value will be flagged and the 'R' value on the calibration curve will be colored.",
                                          HelpStringResourceId = "coeffofdetrhelp",
                                          HelpString =
                                              InsightParam.InsightResource.InsightRCtoSTR("coeffofdetrhelp"),
                                          Type = typeof (double),
                                          Context = FlagContext.Outlier,
                                          CalcBy = FlagType.MinThreshold,
                                          MinValue = "0.1",
                                          MaxValue = "1.0",
                                          DecimalPlaces = 4,
                                          MinDecimalPlaces = 1,
                                          Exclusions = 125
                                      };

                    _flagDefinitions.Add(coeffOfDetRFlag); // Flag gets added.

                    // The default of 0.97 is close to the 1.0 ceiling. Because it is attached only
                    // to a newly made definition, an existing R flag keeps its stored default.
                    var flagSetting = new QuantFlagSetting(coeffOfDetRFlag)
                                      {
                                          Value = 0.97 // Default Settings
                                      };
                    _defaultFlagSettings.AddFlagSetting(flagSetting); // Flag gets default settings added.
                }
            }

            // Runs for any version below 22 and adds five library-result flags: score, height,
            // minimum and maximum ISTD peak area, and Q-value. Each one has its own lookup, so any
            // subset already present is left as it is and only the missing flags are created.
            if (version < 22)
            {
                // Adds the LibraryResults Total Score flag.
                var minScoreFlag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.MinScore);

                if (minScoreFlag == null) //If the flag does not exist, it is created and added.
                {
                    // Defines a double flag with CalcBy MinThreshold, a range of 0.01 to 100, and
                    // between zero and two decimal places.
                    minScoreFlag = new QuantFlag
                                   {
                                       ID = FlagID.MinScore,
                                       DefaultDisplayName = "Score",
                                       DisplayNameResourceId = "minscore",
                                       DisplayName = InsightParam.InsightResource.InsightRCtoSTR("minscore"),
                                       DefaultHelpString =
                                           "Enter a set value for the minimum total score. Total scores below the set value will be flagged and the 'Score' value will be colored.",
                                       HelpStringResourceId = "minscorehelp",
                                       HelpString =
                                           InsightParam.InsightResource.InsightRCtoSTR("minscorehelp"),
                                       Type = typeof (double),
                                       Context = FlagContext.Outlier,
                                       CalcBy = FlagType.MinThreshold,
                                       MinValue = "0.01",
                                       MaxValue = "100",
                                       DecimalPlaces = 2,
                                       MinDecimalPlaces = 0
                                   };
                    _flagDefinitions.Add(minScoreFlag);

                    // Make a default setting for it, greater than the minimum: 50.
                    var flagSetting = new QuantFlagSetting(minScoreFlag)
                                      {
                                          Value = 50
                                      };
                    _defaultFlagSettings.AddFlagSetting(flagSetting);
                }

                // Adds the LibraryResults Min Height flag.
                var minHeightFlag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.MinHeight);

                if (minHeightFlag == null) //If the flag does not exist, it is created and added.
                {
                    // Defines a double flag with a range of 1.0 to 9999999.99999999. DecimalPlaces
                    // is 8, which matches the eight fractional digits written in MaxValue.
                    minHeightFlag = new QuantFlag
                                    {
                                        ID = FlagID.MinHeight,
                                        DefaultDisplayName = "Height",
                                        DisplayNameResourceId = "minheight",
                                        DisplayName = InsightParam.InsightResource.InsightRCtoSTR("minheight"),
                                        DefaultHelpString =
                                            "Enter a set value for the minimum peak height. Peak heights below the set value will be flagged and the 'Height' value will be colored.",
                                        HelpStringResourceId = "minheighthelp",
                                        HelpString =
                                            InsightParam.InsightResource.InsightRCtoSTR("minheighthelp"),
                                        Type = typeof (double),
                                        Context = FlagContext.Outlier,
                                        CalcBy = FlagType.MinThreshold,
                                        MinValue = "1.0",
                                        MaxValue = "9999999.99999999",
                                        DecimalPlaces = 8,
                                        MinDecimalPlaces = 0
                                    };
                    _flagDefinitions.Add(minHeightFlag);

                    // Make a default setting for it, greater than the minimum: 1000.
                    var flagSetting = new QuantFlagSetting(minHeightFlag)
                                      {
                                          Value = 1000
                                      };
                    _defaultFlagSettings.AddFlagSetting(flagSetting);
                }

                // Adds the LibraryResults Min ISTD Peak Area flag.
                var minISTDPeakAreaFlag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.MinISTDPeakArea);

                if (minISTDPeakAreaFlag == null) //If the flag does not exist, it is created and added.
                {
                    // Defines a double flag with the same 1.0 to 9999999.99999999 range and eight
                    // decimal places as the height flag, and its own default of 1000.
                    minISTDPeakAreaFlag = new QuantFlag
                                          {
                                              ID = FlagID.MinISTDPeakArea,
                                              DefaultDisplayName = "ISTD Peak Area (min)",
                                              DisplayNameResourceId = "ministdpeakarea",
                                              DisplayName = InsightParam.InsightResource.InsightRCtoSTR("ministdpeakarea"),
                                              DefaultHelpString =
                                                  "Enter a set value for the minimum ISTD peak area. ISTD peak areas below the set value will be flagged and the 'ISTD Area' value will be colored.",
                                              HelpStringResourceId = "ministdpeakareahelp",
                                              HelpString =
                                                  InsightParam.InsightResource.InsightRCtoSTR("ministdpeakareahelp"),
                                              Type = typeof (double),
                                              Context = FlagContext.Outlier,
                                              CalcBy = FlagType.MinThreshold,
                                              MinValue = "1.0",
                                              MaxValue = "9999999.99999999",
                                              DecimalPlaces = 8,
                                              MinDecimalPlaces = 0
                                          };
                    _flagDefinitions.Add(minISTDPeakAreaFlag);

                    // Make a default setting for it, greater than the minimum: 1000.
                    var flagSetting = new QuantFlagSetting(minISTDPeakAreaFlag)
                                      {
                                          Value = 1000
                                      };
                    _defaultFlagSettings.AddFlagSetting(flagSetting);
                }


                // Adds the LibraryResults Max ISTD Peak Area flag.
                var maxISTDPeakAreaFlag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.MaxISTDPeakArea);

                if (maxISTDPeakAreaFlag == null) //If the flag does not exist, it is created and added.
                {
                    // Defines the maximum counterpart with CalcBy MaxThreshold and the same range
                    // as the minimum flag. Its default is 2000000, so with both defaults in place
                    // areas between 1000 and 2000000 sit between the two thresholds.
                    maxISTDPeakAreaFlag = new QuantFlag
                                          {
                                              ID = FlagID.MaxISTDPeakArea,
                                              DefaultDisplayName = "ISTD Peak Area (max)",
                                              DisplayNameResourceId = "maxistdpeakarea",
                                              DisplayName =
                                                  InsightParam.InsightResource.InsightRCtoSTR(
                                                      "maxistdpeakarea"),
                                              DefaultHelpString =
                                                  "Enter a set value for the maximum ISTD peak area. ISTD peak areas above the set value will be flagged and the 'ISTD Area' value will be colored.",
                                              HelpStringResourceId = "maxistdpeakareahelp",
                                              HelpString =
                                                  InsightParam.InsightResource.InsightRCtoSTR(
                                                      "maxistdpeakareahelp"),
                                              Type = typeof (double),
                                              Context = FlagContext.Outlier,
                                              CalcBy = FlagType.MaxThreshold,
                                              MinValue = "1.0",
                                              MaxValue = "9999999.99999999",
                                              DecimalPlaces = 8,
                                              MinDecimalPlaces = 0
                                          };
                    _flagDefinitions.Add(maxISTDPeakAreaFlag);

                    // Make a default setting for it, greater than the minimum: 2000000.
                    var flagSetting = new QuantFlagSetting(maxISTDPeakAreaFlag)
                                      {
                                          Value = 2000000
                                      };
                    _defaultFlagSettings.AddFlagSetting(flagSetting);
                }

                // Adds the LibraryResults Min Q Value flag.
                var minQValueFlag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.MinQvalue);

                if (minQValueFlag == null) //If the flag does not exist, it is created and added.
                {
                    // Defines an int flag with CalcBy MinThreshold and a range of 1 to 100. The
                    // default of 90 is set on the setting below.
                    minQValueFlag = new QuantFlag
                                    {
                                        ID = FlagID.MinQvalue,
                                        DefaultDisplayName = "Q-value (min)",
                                        DisplayNameResourceId = "minqvalue",
                                        DisplayName = InsightParam.InsightResource.InsightRCtoSTR("minqvalue"),
                                        DefaultHelpString =
                                            "Enter a set value for the minimum Q-value. Q-values below the set value will be flagged and the 'Q-value' will be colored.",
                                        HelpStringResourceId = "minqvaluehelp",
                                        HelpString =
                                            InsightParam.InsightResource.InsightRCtoSTR("minqvaluehelp"),
                                        Type = typeof (int),
                                        Context = FlagContext.Outlier,
                                        CalcBy = FlagType.MinThreshold,
                                        MinValue = "1",
                                        MaxValue = "100"
                                    };
                    _flagDefinitions.Add(minQValueFlag);

                    // Make a default setting for it, greater than the minimum: 90.
                    var flagSetting = new QuantFlagSetting(minQValueFlag)
                                      {
                                          Value = 90
                                      };
                    _defaultFlagSettings.AddFlagSetting(flagSetting);
                }
            }
            // Runs for any version below 23 and adds the minimum and maximum peak area flags and
            // the peak width flag. Each is created only when missing.
            if (version < 23)
            {
                // Adds the LibraryResults Min Peak Area flag.
                var minPeakAreaFlag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.MinPeakArea);

                if (minPeakAreaFlag == null) //If the flag does not exist, it is created and added.
                {
                    // Mirrors the ISTD minimum area flag from the version-22 step: same range,
                    // decimal places and default of 1000, but under its own ID and resource keys.
                    minPeakAreaFlag = new QuantFlag
                                      {
                                          ID = FlagID.MinPeakArea,
                                          DefaultDisplayName = "Peak Area (min)",
                                          DisplayNameResourceId = "minpeakarea",
                                          DisplayName = InsightParam.InsightResource.InsightRCtoSTR("minpeakarea"),
                                          DefaultHelpString =
                                              "Enter a set value for the minimum peak area. Peak areas below the set value will be flagged and the 'Area' value will be colored.",
                                          HelpStringResourceId = "ministdpeakareahelp",
                                          HelpString =
                                              InsightParam.InsightResource.InsightRCtoSTR("minpeakareahelp"),
                                          Type = typeof (double),
                                          Context = FlagContext.Outlier,
                                          CalcBy = FlagType.MinThreshold,
                                          MinValue = "1.0",
                                          MaxValue = "9999999.99999999",
                                          DecimalPlaces = 8,
                                          MinDecimalPlaces = 0
                                      };
                    _flagDefinitions.Add(minPeakAreaFlag);

                    // Make a default setting for it, greater than the minimum: 1000.
                    var flagSetting = new QuantFlagSetting(minPeakAreaFlag)
                                      {
                                          Value = 1000
                                      };
                    _defaultFlagSettings.AddFlagSetting(flagSetting);
                }


                // Adds the LibraryResults Max Peak Area flag.
                var maxPeakAreaFlag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.MaxPeakArea);

                if (maxPeakAreaFlag == null) //If the flag does not exist, it is created and added.
                {
                    // Mirrors the ISTD maximum area flag with CalcBy MaxThreshold and a default of
                    // 2000000.
                    maxPeakAreaFlag = new QuantFlag
                                      {
                                          ID = FlagID.MaxPeakArea,
                                          DefaultDisplayName = "Peak Area (max)",
                                          DisplayNameResourceId = "maxpeakarea",
                                          DisplayName = InsightParam.InsightResource.InsightRCtoSTR("maxpeakarea"),
                                          DefaultHelpString =
                                              "Enter a set value for the maximum peak area. Peak areas above the set value will be flagged and the 'ISTD Area' value will be colored.",
                                          HelpStringResourceId = "maxistdpeakareahelp",
                                          HelpString =
                                              InsightParam.InsightResource.InsightRCtoSTR("maxpeakareahelp"),
                                          Type = typeof (double),
                                          Context = FlagContext.Outlier,
                                          CalcBy = FlagType.MaxThreshold,
                                          MinValue = "1.0",
                                          MaxValue = "9999999.99999999",
                                          DecimalPlaces = 8,
                                          MinDecimalPlaces = 0
                                      };
                    _flagDefinitions.Add(maxPeakAreaFlag);

                    // Make a default setting for it, greater than the minimum: 2000000.
                    var flagSetting = new QuantFlagSetting(maxPeakAreaFlag)
                                      {
                                          Value = 2000000
                                      };
                    _defaultFlagSettings.AddFlagSetting(flagSetting);
                }


                // Adds the LibraryResults Peak Width 50 flag.
                var peakWidth50Flag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.PeakWidth50);

                if (peakWidth50Flag == null) //If the flag does not exist, it is created and added.
                {
                    // Defines a double flag with CalcBy MaxThreshold, a range of 0.001 to 10, and
                    // up to three decimal places.
                    peakWidth50Flag = new QuantFlag
                                      {
                                          ID = FlagID.PeakWidth50,
                                          DefaultDisplayName = "Peak Width (50%)",
                                          DisplayNameResourceId = "peakwidth50",
                                          DisplayName = InsightParam.InsightResource.InsightRCtoSTR("peakwidth50"),
                                          DefaultHelpString =
                                              "Enter a set value for the maximum Width(50%). Widths above the set value will be flagged and the 'Width(50%)' will be colored.",
                                          HelpStringResourceId = "peakwidth50help",
                                          HelpString =
                                              InsightParam.InsightResource.InsightRCtoSTR("peakwidth50help"),
                                          Type = typeof (double),
                                          Context = FlagContext.Outlier,
                                          CalcBy = FlagType.MaxThreshold,
                                          MinValue = "0.001",
                                          MaxValue = "10",
                                          DecimalPlaces = 3,
                                          MinDecimalPlaces = 0
                                      };
                    _flagDefinitions.Add(peakWidth50Flag);

                    // Make a default setting for it, greater than the minimum: 0.02.
                    var flagSetting = new QuantFlagSetting(peakWidth50Flag)
                                      {
                                          Value = 0.02
                                      };
                    _defaultFlagSettings.AddFlagSetting(flagSetting);
                }
            }
            // Runs for any version below 24 and adds the RF RSE curve flag when it is missing.
            if (version < 24)
            {
                // RF RSE Curve
                var rseFlag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.RSE);

                if (rseFlag == null) //If the flag does not exist, it is created and added.
                {
                    // Defines a double flag with CalcBy MaxThreshold, a range of 0 to 500, up to
                    // seven decimal places and Exclusions 125. The version-25 step lists RSE and
                    // sets 2045 when it runs in the same call.
                    rseFlag = new QuantFlag
                              {
                                  ID = FlagID.RSE,
                                  DefaultDisplayName = "RF RSE (curve)",
                                  DisplayNameResourceId = "rse",
                                  DisplayName = InsightParam.InsightResource.InsightRCtoSTR("rse"),
                                  DefaultHelpString =
                                      "Enter a value for the maximum Relative Standard Error (RSE). Relative Standard Error (RSE) results above the set value will be flagged and the 'RF RSE (curve)' value will be colored.",
                                  HelpStringResourceId = "rsehelp",
                                  HelpString = InsightParam.InsightResource.InsightRCtoSTR("rsehelp"),
                                  Type = typeof (double),
                                  Context = FlagContext.Outlier,
                                  CalcBy = FlagType.MaxThreshold,
                                  MinDecimalPlaces = 0,
                                  DecimalPlaces = 7,
                                  MinValue = "0",
                                  MaxValue = "500",
                                  Exclusions = 125
                              };

                    _flagDefinitions.Add(rseFlag); // Flag gets added.

                    // The default of 15 is an int literal inside the 0 to 500 range.
                    var flagSetting = new QuantFlagSetting(rseFlag)
                                      {
                                          Value = 15 // Default Settings
                                      };
                    _defaultFlagSettings.AddFlagSetting(flagSetting); // Flag gets default settings added.
                }
            }

            // Runs for any version below 25. It reassigns Exclusions for existing flags first and
            // adds four new flags afterwards. Because of that order, the new flags are not yet in
            // the list while the switch loop runs, and they keep the Exclusions values from their
            // own initializers: 128 for IstdDiffCcArea and 1279 for RPD. The other two set no
            // Exclusions in their initializers.
            if (version < 25)
            {
                //To fix flag exclusions
                foreach (var flag in _flagDefinitions)
                {
                    // Each case uses assignment, not addition. A listed flag's previous Exclusions
                    // value is replaced outright, including any 64 added in the version-4 step and
                    // initializer values such as 125 or 126. IDs not named in any case keep their
                    // current value.
                    switch (flag.ID)
                    {
                        // confidence, conc., SI
                        case FlagID.MinConcentration:
                        case FlagID.MaxConcentration:
                        case FlagID.MinConcentrationWarning:
                        case FlagID.MaxConcentrationWarning:
                        case FlagID.CalibrationRange:
                        case FlagID.MinSI:
                            // Six IDs share this value through the stacked case labels. For
                            // example, MinSI created with 126 in the version-12 step ends at 254
                            // here.
                            flag.Exclusions = 254;
                            break;

                        // confidence, conc., SI, R, R2, rf deviation
                        case FlagID.CoefficientsOfDetermination:
                        case FlagID.MinConcStandard:
                        case FlagID.MinConcWarningStandard:
                        case FlagID.RFDeviation:
                        case FlagID.CoeffOfDetR:
                        case FlagID.RSE:
                            // Six IDs share this value. Several of them were created with 125 in
                            // earlier steps (MinConcStandard, MinConcWarningStandard, RFDeviation,
                            // CoeffOfDetR and RSE), so data old enough to run those steps ends
                            // here with 2045.
                            flag.Exclusions = 2045;
                            break;

                        // confidence, SI, R, R2, rf deviation
                        case FlagID.MaxBlankConcentration:
                            // This single ID gets its own value, which differs from the
                            // concentration group's 254.
                            flag.Exclusions = 2015;
                            break;

                        // confidence, SI, R, R2, rf deviation, residuals, accuracy
                        case FlagID.Residuals:
                        case FlagID.Accuracy:
                            // Residuals and Accuracy share this value.
                            flag.Exclusions = 1841;
                            break;

                        // confidence, SI, R, R2, rf deviation, %RSD (conc), %RSD (Area)
                        case FlagID.MaxPercentageRSDConc:
                        case FlagID.MaxPercentageRSDArea:
                            // The two RSD flags share this value.
                            flag.Exclusions = 1849;
                            break;

                        //Blank, Standard, SST, QC, Unknown
                        case FlagID.ISTDPeakAreaDeviationControls:
                            // This ID gets its own value; the break ends the switch for it.
                            flag.Exclusions = 196;
                            break;
                    }
                }

                //Adding New Flags
                #region IstdDiffSelectedArea FLAG

                // ISTD %Diff(Selected) Area
                var istddiffselectedareaFlag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.IstdDiffSelectedArea);
                // Creates the selected-area flag only when absent.
                if (istddiffselectedareaFlag == null) //If the flag does not exist, it is created and added.
                {
                    // Defines a double flag with CalcBy Range, a range of 0 to 200, up to two
                    // decimal places, and no Exclusions in its initializer.
                    istddiffselectedareaFlag = new QuantFlag
                                               {
                                                   ID = FlagID.IstdDiffSelectedArea,
                                                   DefaultDisplayName = "ISTD %Diff (Selected) Area",
                                                   DisplayNameResourceId = "istddiffselectedarea",
                                                   DisplayName = InsightParam.InsightResource.InsightRCtoSTR("istddiffselectedarea"),
                                                   DefaultHelpString =
                                                       "Enter a range of values for the ISTD %Diff (Selected) Area (for example 50-200%). ISTD %Diff (Selected) Area results found outside these limits will be flagged and the 'ISTD %Diff (Selected) Area' value will be colored.",
                                                   HelpStringResourceId = "istddiffselectedareahelp",
                                                   HelpString = InsightParam.InsightResource.InsightRCtoSTR("istddiffselectedareahelp"),
                                                   Type = typeof (double),
                                                   Context = FlagContext.Outlier,
                                                   CalcBy = FlagType.Range,
                                                   MinDecimalPlaces = 0,
                                                   DecimalPlaces = 2,
                                                   MinValue = "0",
                                                   MaxValue = "200"
                                               };
                    _flagDefinitions.Add(istddiffselectedareaFlag);

                    // Make a default setting for it, 50-200%.
                    var flagSetting = new QuantFlagSetting(istddiffselectedareaFlag)
                                      {
                                          LowerValue = 50,
                                          UpperValue = 200
                                      };
                    _defaultFlagSettings.AddFlagSetting(flagSetting);
                }

                #endregion

                #region IstdDiffCcArea FLAG

                // ISTD %Diff(CC) Area
                var istddiffccareaFlag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.IstdDiffCcArea);
                if (istddiffccareaFlag == null) //If the flag does not exist, it is created and added.
                {
                    // Defines a Range flag like the selected-area flag but with Exclusions 128.
                    // For data older than version 25, the version-31 step later sets this flag's
                    // Exclusions to 0 in the same call.
                    istddiffccareaFlag = new QuantFlag
                                         {
                                             ID = FlagID.IstdDiffCcArea,
                                             DefaultDisplayName = "ISTD %Diff (CC) Area",
                                             DisplayNameResourceId = "istddiffccarea",
                                             DisplayName = InsightParam.InsightResource.InsightRCtoSTR("istddiffccarea"),
                                             DefaultHelpString =
                                                 "Enter a range of values for the ISTD %Diff (CC) Area (for example 70-130%). ISTD %Diff (CC) Area results found outside these limits will be flagged and the 'ISTD %Diff (CC) Area' value will be colored.",
                                             HelpStringResourceId = "istddiffccareahelp",
                                             HelpString = InsightParam.InsightResource.InsightRCtoSTR("istddiffccareahelp"),
                                             Type = typeof (double),
                                             Context = FlagContext.Outlier,
                                             CalcBy = FlagType.Range,
                                             MinDecimalPlaces = 0,
                                             DecimalPlaces = 2,
                                             MinValue = "0",
                                             MaxValue = "200",
                                             Exclusions = 128
                                         };
                    _flagDefinitions.Add(istddiffccareaFlag);

                    // Make a default setting for it, 70-130%.
                    var flagSetting = new QuantFlagSetting(istddiffccareaFlag)
                                      {
                                          LowerValue = 70,
                                          UpperValue = 130
                                      };
                    _defaultFlagSettings.AddFlagSetting(flagSetting);
                }

                #endregion

                #region RPD FLAG

                // RPD
                var rpdFlag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.RPD);
                if (rpdFlag == null) //If the flag does not exist, it is created and added.
                {
                    // Defines a double flag with CalcBy MaxThreshold, a range of 0 to 200 and
                    // Exclusions 1279. The default setting below is 30.
                    rpdFlag = new QuantFlag
                              {
                                  ID = FlagID.RPD,
                                  DefaultDisplayName = "RPD",
                                  DisplayNameResourceId = "rpd",
                                  DisplayName = InsightParam.InsightResource.InsightRCtoSTR("rpd"),
                                  DefaultHelpString =
                                      "Enter a value for the maximum Relative Percent Difference (RPD). Relative Percent Difference (RPD) results above the set value will be flagged and the 'RPD' value will be colored.",
                                  HelpStringResourceId = "rpdhelp",
                                  HelpString = InsightParam.InsightResource.InsightRCtoSTR("rpdhelp"),
                                  Type = typeof (double),
                                  Context = FlagContext.Outlier,
                                  CalcBy = FlagType.MaxThreshold,
                                  MinDecimalPlaces = 0,
                                  DecimalPlaces = 2,
                                  MinValue = "0",
                                  MaxValue = "200",
                                  Exclusions = 1279
                              };
                    _flagDefinitions.Add(rpdFlag);

                    var flagSetting = new QuantFlagSetting(rpdFlag)
                                      {
                                          Value = 30
                                      };
                    _defaultFlagSettings.AddFlagSetting(flagSetting);
                }

                #endregion

                #region Recovery EPA FLAG

                // RecoveryEPA
                var recoveryEPAFlag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.RecoveryEPA);
                if (recoveryEPAFlag == null) //If the flag does not exist, it is created and added.
                {
                    // Sets ByLevel true directly in the initializer, whereas Accuracy and
                    // Residuals get ByLevel from later steps. It is a Range flag over 0 to 200
                    // with two decimal places. Its English default strings are replaced by the
                    // version-27 step when that step also runs.
                    recoveryEPAFlag = new QuantFlag
                                      {
                                          ID = FlagID.RecoveryEPA,
                                          DefaultDisplayName = "Recovery (EPA)",
                                          DisplayNameResourceId = "recoveryepa",
                                          DisplayName = InsightParam.InsightResource.InsightRCtoSTR("recoveryepa"),
                                          DefaultHelpString =
                                              "Enter a range of values for the Recovery (EPA) (for example 70-130%). Recovery (EPA) results found outside these limits will be flagged and the 'Recovery (EPA)' value will be colored.",
                                          HelpStringResourceId = "recoveryepahelp",
                                          HelpString = InsightParam.InsightResource.InsightRCtoSTR("recoveryepahelp"),
                                          Type = typeof (double),
                                          Context = FlagContext.Outlier,
                                          CalcBy = FlagType.Range,
                                          ByLevel = true,
                                          MinDecimalPlaces = 0,
                                          DecimalPlaces = 2,
                                          MinValue = "0",
                                          MaxValue = "200"
                                      };
                    _flagDefinitions.Add(recoveryEPAFlag);

                    // The default range is 70 to 130.
                    var flagSetting = new QuantFlagSetting(recoveryEPAFlag)
                                      {
                                          LowerValue = 70,
                                          UpperValue = 130
                                      };
                    _defaultFlagSettings.AddFlagSetting(flagSetting);
                }
                #endregion
            }
            // Runs for any version below 26 and adds the RF %RSD curve flag as a Range flag.
            if (version < 26)
            {
                // RF %RSD (curve)
                var rfpercrsdFlag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.RFPercentRSDCurve);
                if (rfpercrsdFlag == null) //If the flag does not exist, it is created and added.
                {
                    // Exclusions 2045 is set in the initializer, the same value the version-25
                    // step gives RSE and the related calibration flags. For data older than 29,
                    // the version-29 step later switches this flag to MaxThreshold and replaces
                    // its default.
                    rfpercrsdFlag = new QuantFlag
                                    {
                                        ID = FlagID.RFPercentRSDCurve,
                                        DefaultDisplayName = "RF %RSD (curve)",
                                        DisplayNameResourceId = "rfpercentrsdcurve",
                                        DisplayName = InsightParam.InsightResource.InsightRCtoSTR("rfpercentrsdcurve"),
                                        DefaultHelpString =
                                            "Enter a range of values for the RF %RSD (curve) (for example 80-120%). RF %RSD (curve) results found outside these limits will be flagged and the 'RF %RSD (curve)' value will be colored.",
                                        HelpStringResourceId = "rfpercentrsdcurvehelp",
                                        HelpString = InsightParam.InsightResource.InsightRCtoSTR("rfpercentrsdcurvehelp"),
                                        Type = typeof (double),
                                        Context = FlagContext.Outlier,
                                        CalcBy = FlagType.Range,
                                        MinDecimalPlaces = 0,
                                        DecimalPlaces = 7,
                                        MinValue = "0",
                                        MaxValue = "500",
                                        Exclusions = 2045
                                    };
                    _flagDefinitions.Add(rfpercrsdFlag);

                    // This lower and upper pair is the default only until the version-29 step
                    // runs. For example, data of version 25 gets 80 to 120 here and then a single
                    // value of 20 moments later in the same call.
                    var flagSetting = new QuantFlagSetting(rfpercrsdFlag)
                                      {
                                          LowerValue = 80,
                                          UpperValue = 120
                                      };
                    _defaultFlagSettings.AddFlagSetting(flagSetting);
                }
            }

            // Runs for any version below 27 and changes only the English default strings of the
            // Recovery (EPA) flag.
            if (version < 27)
            {
                // Update the UI names from Recovery (EPA) to Recovery (Enviro).
                var recoveryEPAFlag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.RecoveryEPA);
                // When the flag is absent nothing happens. When it was just created by the
                // version-25 step in this call, its new defaults are overwritten immediately.
                if (recoveryEPAFlag != null)
                {
                    // DisplayName, DisplayNameResourceId, HelpString and HelpStringResourceId are
                    // not changed here, so the text obtained through InsightRCtoSTR stays as it
                    // was.
                    recoveryEPAFlag.DefaultDisplayName = "Recovery (Enviro)";
                    recoveryEPAFlag.DefaultHelpString =
                        "Enter a range of values for the Recovery (Enviro) (for example 70-130%). Recovery (Enviro) results found outside these limits will be flagged and the 'Recovery (Enviro)' value will be colored.";
                }
            }

            // Runs for any version below 28. Both definitions are built and added directly,
            // without first searching _flagDefinitions by ID as the neighboring steps do.
            if (version < 28)
            {
                // Add the Lower Peak Integration Ratio
                var pirFlag = new QuantFlag
                              {
                                  ID = FlagID.MinPIR,
                                  DefaultDisplayName = "MinPIR",
                                  DisplayNameResourceId = "minpir",
                                  DisplayName = InsightParam.InsightResource.InsightRCtoSTR("minpir"),
                                  DefaultHelpString =
                                      "Enter value for the lower PIR limit. Lower PIR results found below the set value will be flagged and the 'Lower PIR' value will be colored.",
                                  HelpStringResourceId = "minpirhelp",
                                  HelpString = InsightParam.InsightResource.InsightRCtoSTR("minpirhelp"),
                                  Type = typeof (double),
                                  Context = FlagContext.Outlier,
                                  CalcBy = FlagType.MinThreshold,
                                  MinDecimalPlaces = 0,
                                  DecimalPlaces = 2,
                                  MinValue = "0",
                                  MaxValue = "200"
                              };

                _flagDefinitions.Add(pirFlag); // Flag gets added.

                // Make a default setting for it, 50.
                var flagSetting = new QuantFlagSetting(pirFlag)
                                  {
                                      Value = 50
                                  };
                _defaultFlagSettings.AddFlagSetting(flagSetting);

                // Add the Upper Peak Integration Ratio
                var pirFlag2 = new QuantFlag
                               {
                                   ID = FlagID.MaxPIR,
                                   DefaultDisplayName = "MaxPIR",
                                   DisplayNameResourceId = "maxpir",
                                   DisplayName = InsightParam.InsightResource.InsightRCtoSTR("maxpir"),
                                   DefaultHelpString =
                                       "Enter value for the upper PIR limit. Upper PIR results found above the set value will be flagged and the 'Upper PIR' value will be colored.",
                                   HelpStringResourceId = "maxpirhelp",
                                   HelpString = InsightParam.InsightResource.InsightRCtoSTR("maxpirhelp"),
                                   Type = typeof (double),
                                   Context = FlagContext.Outlier,
                                   CalcBy = FlagType.MaxThreshold,
                                   MinDecimalPlaces = 0,
                                   DecimalPlaces = 2,
                                   MinValue = "0",
                                   MaxValue = "200"
                               };

                _flagDefinitions.Add(pirFlag2); // Flag gets added.

                // Make a default setting for it, 150.
                var flagSetting2 = new QuantFlagSetting(pirFlag2)
                                   {
                                       Value = 150
                                   };
                _defaultFlagSettings.AddFlagSetting(flagSetting2);
            }

            // Runs for any version below 29 and converts the RF %RSD curve flag from a range check
            // to a single maximum.
            if (version < 29)
            {
                // Update default and help strings, and CalcBy for RFPercentRSDCurve
                var rfpercrsdFlag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.RFPercentRSDCurve);
                // Requires the flag to be present. It exists whenever the version-26 step ran in
                // this call or the loaded data already held it.
                if (rfpercrsdFlag != null)
                {
                    rfpercrsdFlag.DefaultHelpString =
                        "Enter a value for the maximum RF %RSD (curve). RF %RSD (curve) results above the set value will be flagged and the 'RF %RSD (curve)' value will be colored.";
                    // CalcBy is changed on the existing definition, so the object and its ID stay
                    // the same while the evaluation type becomes MaxThreshold.
                    rfpercrsdFlag.CalcBy = FlagType.MaxThreshold;
                    // The old default, created in the version-26 step as a LowerValue and
                    // UpperValue pair, is removed by the flag's Name before the new single-value
                    // default is added. That leaves the default container with the new setting for
                    // this flag instead of the earlier range.
                    _defaultFlagSettings.RemoveFlagSetting(rfpercrsdFlag.Name);
                    // The new default of 20 is a single Value, matching MaxThreshold. Stored
                    // settings outside the default container are not visited here.
                    var flagSetting = new QuantFlagSetting(rfpercrsdFlag)
                                      {
                                          Value = 20
                                      };
                    _defaultFlagSettings.AddFlagSetting(flagSetting);
                }
            }
            // Runs for any version below 30 and turns on ByLevel for Residuals when that flag
            // exists, the same change the version-10 step makes for Accuracy.
            if (version < 30)
            {
                // Update the Residuals flag to be calc-by-level.
                var res = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.Residuals);

                if (res != null)
                    res.ByLevel = true;
            }
            // Runs for any version below 31 and sets the ISTD %Diff (CC) Area flag's Exclusions to
            // 0. For example, data of version 24 gets this flag created with 128 in the version-25
            // step and then set to 0 here.
            if (version < 31)
            {
                // Update the IstdDiffCcArea flag to be Exclusion = 0
                var files = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.IstdDiffCcArea);

                if (files != null)
                    files.Exclusions = 0;
            }
            // Runs for any version below 32 and adds maximum and minimum peak area ratio flags.
            // Each is looked up and created independently.
            if (version < 32)
            {
                var maxFlag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.MaxPeakAreaRatio);

                // If the flag for max peak area ratio does not exist, it is created and added.
                if (maxFlag == null)
                {
                    // Defines a double flag with CalcBy MaxThreshold, a range of 0.0001 to
                    // 9999999.99999999, and up to eight decimal places.
                    maxFlag = new QuantFlag
                              {
                                  ID = FlagID.MaxPeakAreaRatio,
                                  DefaultDisplayName = "Peak Area Ratio (max)",
                                  DisplayNameResourceId = "maxpeakarearatio",
                                  DisplayName = InsightParam.InsightResource.InsightRCtoSTR("maxpeakarearatio"),
                                  DefaultHelpString =
                                      "Enter a set value for the maximum peak area ratio. Peak area ratios above the set value will be flagged and the 'Area Ratio' value will be colored.",
                                  HelpStringResourceId = "maxpeakarearatiohelp",
                                  HelpString =
                                      InsightParam.InsightResource.InsightRCtoSTR("maxpeakarearatiohelp"),
                                  Type = typeof (double),
                                  Context = FlagContext.Outlier,
                                  CalcBy = FlagType.MaxThreshold,
                                  MinValue = "0.0001",
                                  MaxValue = "9999999.99999999",
                                  DecimalPlaces = 8,
                                  MinDecimalPlaces = 0
                              };
                    _flagDefinitions.Add(maxFlag); // Flag gets added.

                    // The default maximum is 100.
                    var flagSetting = new QuantFlagSetting(maxFlag)
                                      {
                                          Value = 100
                                      };
                    _defaultFlagSettings.AddFlagSetting(flagSetting); // Flag gets default settings added.
                }

                var minFlag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.MinPeakAreaRatio);

                // If the flag for min peak area ratio does not exist, it is created and added.
                if (minFlag == null)
                {
                    // Defines the minimum counterpart with the same range and decimal places but
                    // CalcBy MinThreshold. Its default below is 0.1, so with both defaults in
                    // place ratios between 0.1 and 100 sit between the two thresholds.
                    minFlag = new QuantFlag
                              {
                                  ID = FlagID.MinPeakAreaRatio,
                                  DefaultDisplayName = "Peak Area Ratio (min)",
                                  DisplayNameResourceId = "minpeakarearatio",
                                  DisplayName = InsightParam.InsightResource.InsightRCtoSTR("minpeakarearatio"),
                                  DefaultHelpString =
                                      "Enter a set value for the minimum peak area ratio. Peak area ratios below the set value will be flagged and the 'Area Ratio' value will be colored.",
                                  HelpStringResourceId = "minpeakarearatiohelp",
                                  HelpString =
                                      InsightParam.InsightResource.InsightRCtoSTR("minpeakarearatiohelp"),
                                  Type = typeof (double),
                                  Context = FlagContext.Outlier,
                                  CalcBy = FlagType.MinThreshold,
                                  MinValue = "0.0001",
                                  MaxValue = "9999999.99999999",
                                  DecimalPlaces = 8,
                                  MinDecimalPlaces = 0
                              };
                    _flagDefinitions.Add(minFlag); // Flag gets added.

                    var flagSetting = new QuantFlagSetting(minFlag)
                                      {
                                          Value = 0.1
                                      };
                    _defaultFlagSettings.AddFlagSetting(flagSetting); // Flag gets default settings added.
                }
            }
            // Runs for any version below 33 and adds the boolean library target spectrum flag when
            // it is missing.
            if (version < 33)
            {
                var flag = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.LibTargetSpec);

                // If the flag for LibTargetSpec does not exist, it is created and added.
                if (flag == null)
                {
                    // Defines a bool flag with CalcBy Boolean and no range. The default setting
                    // below is true, as with the other boolean flags.
                    flag = new QuantFlag
                           {
                               ID = FlagID.LibTargetSpec,
                               DefaultDisplayName = "Lib. Target Spectrum",
                               DisplayNameResourceId = "libtargetspec",
                               DisplayName = InsightParam.InsightResource.InsightRCtoSTR("libtargetspec"),
                               DefaultHelpString =
                                   "Click on the checkbox to flag library search results where no target compound result spectrum was found and a search could not be performed.  Library similarity index scores of 'NS' will be flagged and the 'Lib. SI' value will be colored.",
                               HelpStringResourceId = "libtargetspechelp",
                               HelpString = InsightParam.InsightResource.InsightRCtoSTR("libtargetspechelp"),
                               Type = typeof (bool),
                               Context = FlagContext.Outlier,
                               CalcBy = FlagType.Boolean,
                           };

                    _flagDefinitions.Add(flag); // Flag gets added.

                    var flagSetting = new QuantFlagSetting(flag)
                                      {
                                          Value = true
                                      };
                    _defaultFlagSettings.AddFlagSetting(flagSetting); // Flag gets default settings added.
                }
            }
            // The last step, keyed to CurrentFlagsVersion rather than a literal. It runs for any
            // version below that constant, and since it comes last it is the final write to the
            // Recovery definition in this call.
            if (version < CurrentFlagsVersion)
            {
                // Update the max value of the Recovery flag.
                var recoveryFlg = _flagDefinitions.FirstOrDefault(o => o.ID == FlagID.Recovery);
                if (recoveryFlg != null)
                {
                    // Only the definition's MaxValue string changes. Unlike the version-1 step, no
                    // stored setting is read or rewritten here.
                    recoveryFlg.MaxValue = "300";
                }
            }
        }
        #endregion
    }

    #endregion
}
}
