/*
 * Holds two nested parts of InsightObject: the deconvolution parameters and the flag conditions.
 * For deconvolution, a three-step LevelType scale is converted to and from numeric Low/Medium/High
 * values for resolution, sensitivity and shape requirements. A set of private Load methods each
 * read one node under deconvolution_parameters from the parent InsightObject and report whether
 * that value counts as loaded for the parent's format version, so _parentInsightObj must be set
 * before any of them runs. FlagConditionsObject supplies static rules for which data types, states
 * and compound types make a flag apply, value-based == and != operators, and constructors that all
 * run Initialize(true) before anything else. Its fields and properties hold the flag definitions,
 * the settings per sample type and per compound, the result groups and the score weights.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject : InsightStorage
    {

        public partial class DeconvolutionParametersObject : Calvetix.LabSolutions.IO.Generic.Param.MS.DeconvolutionParameters
        {

            #region Enum

            /// <summary>
            /// The members take the default underlying values Low = 0, Medium = 1 and High = 2. The
            /// level loaders below cast the stored integer straight to this enum, so "2" in
            /// resolution_level reads as High, and reordering the members would change how existing
            /// files are read.
            /// </summary>
            public enum LevelType { Low, Medium, High };

            #endregion

            #region Methods

            /// <summary>
            /// Having a transparent indicator about how the 3 model settings co-relate with a custom combination of those parameters, will be helpful for the end users.
            /// Thats why we have created this enum which works as a level indicator (Low, Medium, High) which describes the currently used model parameter settings (recorded as custom settings).
            /// Note: Levels from (resolution, sensitivity and shapeRequirements) may not align with each other.(i.e. Low can be from ResolutionLevels, where medium is from sensitivityLevels)
            /// </summary>
            private string LevelTypeToString(LevelType levelType)
            {
                // Starting from an empty string means a LevelType outside the three named members,
                // which an integer cast can produce, returns an empty string here rather than
                // throwing, unlike the level-to-value conversions below.
                string levelString = string.Empty;

                switch (levelType)
                {
                    case LevelType.Low:
                        {
                            levelString = InsightParam.InsightResource.LevelTypeLowString;
                            break;
                        }
                    case LevelType.Medium:
                        {
                            levelString = InsightParam.InsightResource.LevelTypeMediumString;
                            break;
                        }
                    case LevelType.High:
                        {
                            levelString = InsightParam.InsightResource.LevelTypeHighString;
                            break;
                        }
                }

                return levelString;
            }

            internal void OnClearModifiedFlagAndAuditTrail()
            {
                // Delegates entirely to InitializeAuditTrailData. No parameter value is touched
                // here.
                this.InitializeAuditTrailData();
            }

            internal void OnClose()
            {
                // Closing re-runs Initialize with true. Any values loaded before are subject to
                // whatever that initialization resets.
                this.Initialize(true);
            }

            #region Resolution Conversion

            /// <summary>
            /// Returns the instance value held for a level: ResolutionLowValue,
            /// ResolutionMediumValue or ResolutionHighValue. It is the reverse of
            /// ResolutionToResolutionLevel. A level outside the three members, for example
            /// (LevelType)5 produced by a cast, reaches the default branch and throws
            /// ArgumentException.
            /// </summary>
            private double ResolutionLevelToResolution(LevelType resolutionLevel)
            {
                double resolution;

                switch (resolutionLevel)
                {
                    case LevelType.Low:
                        resolution = this.ResolutionLowValue;
                        break;
                    case LevelType.Medium:
                        resolution = this.ResolutionMediumValue;
                        break;
                    case LevelType.High:
                        resolution = this.ResolutionHighValue;
                        break;
                    default:
                        throw new ArgumentException(string.Format("DeconvolutionParametersObject:ResolutionLevelToResolution() failed. An unsupported LevelType was specified: {0}.", resolutionLevel));
                }

                return resolution;
            }

            /// <summary>
            /// Tests Low, then Medium, then High, and takes the first level whose
            /// CompareWithRelTolerance call with relative tolerance 1e-15 returns false. Because
            /// the order is fixed, if two levels are configured with the same value, the lower
            /// level is always the one chosen. If every call returns true, the method throws
            /// ArgumentException, so callers must be ready for an exception whenever a stored value
            /// is not one of the three.
            /// </summary>
            private LevelType ResolutionToResolutionLevel(double resolution)
            {
                LevelType resolutionLevel;

                if (Calvetix.LabSolutions.IO.Generic.Tool.CompareWithRelTolerance(this.ResolutionLowValue, resolution, 1e-15) == false)
                {
                    resolutionLevel = LevelType.Low;
                }
                else if (Calvetix.LabSolutions.IO.Generic.Tool.CompareWithRelTolerance(this.ResolutionMediumValue, resolution, 1e-15) == false)
                {
                    resolutionLevel = LevelType.Medium;
                }
                else if (Calvetix.LabSolutions.IO.Generic.Tool.CompareWithRelTolerance(this.ResolutionHighValue, resolution, 1e-15) == false)
                {
                    resolutionLevel = LevelType.High;
                }
                else
                {
                    throw new ArgumentException(string.Format("DeconvolutionParametersObject:ResolutionToResolutionLevel() failed. A resolution value was specified which does not map to an existing ResolutionLevel value: {0}.", resolution)); //  We fall here if the user edits the xml file containing the settings
                }

                return resolutionLevel;
            }

            #endregion //Resolution Conversion

            #region Sensitivity Conversion

            /// <summary>
            /// Same mapping as ResolutionLevelToResolution, but over SensitivityLowValue,
            /// SensitivityMediumValue and SensitivityHighValue. Undefined levels throw
            /// ArgumentException.
            /// </summary>
            private double SensitivityLevelToSensitivity(LevelType sensitivityLevel)
            {
                double sensitivity;

                switch (sensitivityLevel)
                {
                    case LevelType.Low:
                        sensitivity = this.SensitivityLowValue;
                        break;
                    case LevelType.Medium:
                        sensitivity = this.SensitivityMediumValue;
                        break;
                    case LevelType.High:
                        sensitivity = this.SensitivityHighValue;
                        break;
                    default:
                        throw new ArgumentException(string.Format("DeconvolutionParametersObject:SensitivityLevelToSensitivity() failed. An unsupported LevelType was specified: {0}.", sensitivityLevel));
                }

                return sensitivity;
            }

            /// <summary>
            /// Same Low, Medium, High test order as ResolutionToResolutionLevel, over the three
            /// sensitivity values. The first level whose comparison returns false wins, and a value
            /// for which all three comparisons return true throws.
            /// </summary>
            private LevelType SensitivityToSensitivityLevel(double sensitivity)
            {
                LevelType sensitivityLevel;

                if (Calvetix.LabSolutions.IO.Generic.Tool.CompareWithRelTolerance(this.SensitivityLowValue, sensitivity, 1e-15) == false)
                {
                    sensitivityLevel = LevelType.Low;
                }
                else if (Calvetix.LabSolutions.IO.Generic.Tool.CompareWithRelTolerance(this.SensitivityMediumValue, sensitivity, 1e-15) == false)
                {
                    sensitivityLevel = LevelType.Medium;
                }
                else if (Calvetix.LabSolutions.IO.Generic.Tool.CompareWithRelTolerance(this.SensitivityHighValue, sensitivity, 1e-15) == false)
                {
                    sensitivityLevel = LevelType.High;
                }
                else
                {
                    throw new ArgumentException(string.Format("DeconvolutionParametersObject:SensitivityToSensitivityLevel() failed. A sensitivity value was specified which does not map to an existing SensitivityLevel value: {0}.", sensitivity)); //  We fall here if the user edits the xml file containing the settings
                }

                return sensitivityLevel;
            }

            #endregion //Sensitivity

            #region ShapeRequirements

            /// <summary>
            /// Maps a level to ShapeRequirementsLowValue, ShapeRequirementsMediumValue or
            /// ShapeRequirementsHighValue. Any other LevelType throws ArgumentException.
            /// </summary>
            private double ShapeRequirementsLevelToShapeRequirements(LevelType shapeRequirementsLevel)
            {
                double shapeRequirements;

                switch (shapeRequirementsLevel)
                {
                    case LevelType.Low:
                        shapeRequirements = this.ShapeRequirementsLowValue;
                        break;
                    case LevelType.Medium:
                        shapeRequirements = this.ShapeRequirementsMediumValue;
                        break;
                    case LevelType.High:
                        shapeRequirements = this.ShapeRequirementsHighValue;
                        break;
                    default:
                        throw new ArgumentException(string.Format("DeconvolutionParametersObject:ShapeRequirementsLevelToShapeRequirements() failed." +
                            "An unsupported LevelType was specified: {0}.", shapeRequirementsLevel));
                }

                return shapeRequirements;
            }

            /// <summary>
            /// Reverse of ShapeRequirementsLevelToShapeRequirements. It uses the same fixed Low,
            /// Medium, High order and the same 1e-15 relative tolerance as the resolution and
            /// sensitivity versions.
            /// </summary>
            private LevelType ShapeRequirementsToShapeRequirementsLevel(double shapeRequirements)
            {
                LevelType shapeRequirementsLevel;

                if (Calvetix.LabSolutions.IO.Generic.Tool.CompareWithRelTolerance(this.ShapeRequirementsLowValue, shapeRequirements, 1e-15) == false)
                {
                    shapeRequirementsLevel = LevelType.Low;
                }
                else if (Calvetix.LabSolutions.IO.Generic.Tool.CompareWithRelTolerance(this.ShapeRequirementsMediumValue, shapeRequirements, 1e-15) == false)
                {
                    shapeRequirementsLevel = LevelType.Medium;
                }
                else if (Calvetix.LabSolutions.IO.Generic.Tool.CompareWithRelTolerance(this.ShapeRequirementsHighValue, shapeRequirements, 1e-15) == false)
                {
                    shapeRequirementsLevel = LevelType.High;
                }
                else
                {
                    throw new ArgumentException(string.Format("DeconvolutionParametersObject:ShapeRequirementsToShapeRequirementsLevel() failed. A shapeRequirements value was specified which does not map to an existing ShapeRequirementsLevel value: {0}.", shapeRequirements)); //  We fall here if the user edits the xml file containing the settings
                }

                return shapeRequirementsLevel;
            }

            #endregion //ShapeRequirements

            #region Load

            /// <summary>
            /// Every Load method follows one pattern. For InsightObjectVersion 2 or lower, nothing
            /// is read and true is returned. For higher versions, one node is fetched through the
            /// parent's GetNode, and true is returned only when the node exists and its text
            /// parses. Otherwise false is returned and the property keeps its previous value.
            /// bool.TryParse accepts "true" or "False" in any letter case, but not "1", so a node
            /// holding "1" leaves EnableDeconvolution unchanged and returns false.
            /// </summary>
            private bool LoadEnableDeconvolution()
            {
                bool loaded = false;

                // The parent is dereferenced before anything else, so calling any loader while
                // _parentInsightObj is null throws NullReferenceException.
                if (this._parentInsightObj.InsightObjectVersion > 2)
                {
                    XmlNode node = this._parentInsightObj.GetNode("deconvolution_parameters/enable_deconvolution");
                    if (node != null)
                    {
                        bool intOut;
                        if (bool.TryParse(node.InnerXml, out intOut) == true)
                        {
                            this.EnableDeconvolution = intOut;
                            loaded = true;
                        }
                    }
                }
                else
                {
                    loaded = true;
                }

                return loaded;
            }

            /// <summary>
            /// The parsed integer is cast to DeconvolutionType without a range check, so any
            /// integer text, such as "9", is stored as (DeconvolutionType)9.
            /// </summary>
            private bool LoadDeconvType()
            {
                bool loaded = false;

                if (this._parentInsightObj.InsightObjectVersion > 2)
                {
                    XmlNode node = this._parentInsightObj.GetNode("deconvolution_parameters/deconv_type");
                    if (node != null)
                    {
                        int intOut;
                        if (int.TryParse(node.InnerXml, out intOut) == true)
                        {
                            this.DeconvType = (Calvetix.LabSolutions.IO.Generic.DeconvolutionType)intOut;
                            loaded = true;
                        }
                    }
                }
                else
                {
                    loaded = true;
                }

                return loaded;
            }

            /// <summary>
            /// short.TryParse fails outside -32768 to 32767. Text such as "40000" therefore returns
            /// false and leaves ComponentWidth as it was.
            /// </summary>
            private bool LoadComponentWidth()
            {
                bool loaded = false;

                if (this._parentInsightObj.InsightObjectVersion > 2)
                {
                    XmlNode node = this._parentInsightObj.GetNode("deconvolution_parameters/component_width");
                    if (node != null)
                    {
                        short shortOut;
                        if (short.TryParse(node.InnerXml, out shortOut) == true)
                        {
                            this.ComponentWidth = shortOut;
                            loaded = true;
                        }
                    }
                }
                else
                {
                    loaded = true;
                }

                return loaded;
            }

            /// <summary>
            /// The list is cleared only once the omit_mz node is found, so a missing node keeps the
            /// old entries and returns false. SelectNodes("mzitem") takes only direct children with
            /// that name. Items that do not parse are skipped without failing the load, and
            /// duplicates are kept. For example, children "73", "x" and "73" give OmitMz = [73, 73]
            /// and true. A node with no mzitem children also returns true and leaves the list
            /// empty.
            /// </summary>
            private bool LoadOmitMz()
            {
                bool loaded = false;

                if (this._parentInsightObj.InsightObjectVersion > 2)
                {
                    XmlNode node = this._parentInsightObj.GetNode("deconvolution_parameters/omit_mz");
                    if (node != null)
                    {
                        this.OmitMz.Clear();

                        var mzItemNodeList = node.SelectNodes("mzitem");
                        foreach (XmlNode mzItemNode in mzItemNodeList)
                        {
                            int mzIntOut;
                            if ((mzItemNode != null) && int.TryParse(mzItemNode.InnerXml, out mzIntOut) == true)
                            {
                                this.OmitMz.Add(mzIntOut);
                            }
                        }

                        loaded = true;
                    }
                }
                else
                {
                    loaded = true;
                }

                return loaded;
            }

            /// <summary>
            /// Parsed as a short, like ComponentWidth. Values outside the short range or
            /// non-integer text return false.
            /// </summary>
            private bool LoadAdjacentPeakNum()
            {
                bool loaded = false;

                if (this._parentInsightObj.InsightObjectVersion > 2)
                {
                    XmlNode node = this._parentInsightObj.GetNode("deconvolution_parameters/adjacent_peak_num");
                    if (node != null)
                    {
                        short shortOut;
                        if (short.TryParse(node.InnerXml, out shortOut) == true)
                        {
                            this.AdjacentPeakNum = shortOut;
                            loaded = true;
                        }
                    }
                }
                else
                {
                    loaded = true;
                }

                return loaded;
            }


            #region Linked properties

            /// <summary>
            /// Version 3 is treated leniently here. Once the version is above 2, a missing or
            /// unparsable resolution_level still returns true when the version is exactly 3,
            /// whereas version 4 and above require the node. The integer is cast to LevelType
            /// without a range check, so "7" is stored as (LevelType)7.
            /// </summary>
            private bool LoadResolutionLevel()
            {
                bool loaded = false;

                if (this._parentInsightObj.InsightObjectVersion > 2)
                {
                    XmlNode node = this._parentInsightObj.GetNode("deconvolution_parameters/resolution_level");
                    if (node != null)
                    {
                        int intOut;
                        if (int.TryParse(node.InnerXml, out intOut) == true)
                        {
                            this.ResolutionLevel = (LevelType)intOut;
                            loaded = true;
                        }
                    }

                    // This check runs after the parse attempt, so on version 3 a valid node is
                    // still read and only the result is forced to true. For example, a version-3
                    // file holding "abc" leaves ResolutionLevel unchanged yet reports loaded.
                    if (this._parentInsightObj.InsightObjectVersion == 3)
                    {
                        loaded = true;
                    }
                }
                else
                {
                    loaded = true;
                }

                return loaded;
            }

            /// <summary>
            /// Same version-3 leniency and unchecked LevelType cast as LoadResolutionLevel, applied
            /// to sensitivity_level.
            /// </summary>
            private bool LoadSensitivityLevel()
            {
                bool loaded = false;

                if (this._parentInsightObj.InsightObjectVersion > 2)
                {
                    XmlNode node = this._parentInsightObj.GetNode("deconvolution_parameters/sensitivity_level");
                    if (node != null)
                    {
                        int intOut;
                        if (int.TryParse(node.InnerXml, out intOut) == true)
                        {
                            this.SensitivityLevel = (LevelType)intOut;
                            loaded = true;
                        }
                    }

                    if (this._parentInsightObj.InsightObjectVersion == 3)
                    {
                        loaded = true;
                    }
                }
                else
                {
                    loaded = true;
                }

                return loaded;
            }

            /// <summary>
            /// Same version-3 leniency and unchecked LevelType cast as LoadResolutionLevel, applied
            /// to shape_requirements_level.
            /// </summary>
            private bool LoadShapeRequirementsLevel()
            {
                bool loaded = false;

                if (this._parentInsightObj.InsightObjectVersion > 2)
                {
                    XmlNode node = this._parentInsightObj.GetNode("deconvolution_parameters/shape_requirements_level");
                    if (node != null)
                    {
                        int intOut;
                        if (int.TryParse(node.InnerXml, out intOut) == true)
                        {
                            this.ShapeRequirementsLevel = (LevelType)intOut;
                            loaded = true;
                        }
                    }

                    if (this._parentInsightObj.InsightObjectVersion == 3)
                    {
                        loaded = true;
                    }
                }
                else
                {
                    loaded = true;
                }

                return loaded;
            }

            #endregion

            /// <summary>
            /// The node read is deconv_spec_score, whose name differs from the property it sets. It
            /// is parsed as a short and follows the same version-3 leniency as the level loaders.
            /// </summary>
            private bool LoadDeconvSpecScoreThreshold()
            {
                bool loaded = false;

                if (this._parentInsightObj.InsightObjectVersion > 2)
                {
                    XmlNode node = this._parentInsightObj.GetNode("deconvolution_parameters/deconv_spec_score");
                    if (node != null)
                    {
                        short shortOut;
                        if (short.TryParse(node.InnerXml, out shortOut) == true)
                        {
                            this.DeconvSpecScoreThreshold = shortOut;
                            loaded = true;
                        }
                    }

                    if (this._parentInsightObj.InsightObjectVersion == 3)
                    {
                        loaded = true;
                    }
                }
                else
                {
                    loaded = true;
                }

                return loaded;
            }

            /// <summary>
            /// Parsed as an int. As with the level loaders, a missing or invalid node still counts
            /// as loaded on version 3 only.
            /// </summary>
            private bool LoadResponseThreshold()
            {
                bool loaded = false;

                if (this._parentInsightObj.InsightObjectVersion > 2)
                {
                    XmlNode node = this._parentInsightObj.GetNode("deconvolution_parameters/response_threshold");
                    if (node != null)
                    {
                        int intOut;
                        if (int.TryParse(node.InnerXml, out intOut) == true)
                        {
                            this.ResponseThreshold = intOut;
                            loaded = true;
                        }
                    }

                    if (this._parentInsightObj.InsightObjectVersion == 3)
                    {
                        loaded = true;
                    }
                }
                else
                {
                    loaded = true;
                }

                return loaded;
            }

            /// <summary>
            /// Unlike the loaders with version-3 leniency, this one requires sn_filter on every
            /// version above 2. A missing node returns false on version 3 as well.
            /// </summary>
            private bool LoadSnFilter()
            {
                bool loaded = false;

                if (this._parentInsightObj.InsightObjectVersion > 2)
                {
                    XmlNode node = this._parentInsightObj.GetNode("deconvolution_parameters/sn_filter");
                    if (node != null)
                    {
                        double dblOut;
                        // double.TryParse here uses the invariant culture, as the value is written,
                        // so "2.5" reads the same under a locale that uses a decimal comma.
                        if (double.TryParse(node.InnerXml, NumberStyles.Float, CultureInfo.InvariantCulture, out dblOut) == true)
                        {
                            this.SnFilter = dblOut;
                            loaded = true;
                        }
                    }
                }
                else
                {
                    loaded = true;
                }

                return loaded;
            }

            /// <summary>
            /// int.TryParse rejects text with a fractional part, so "150.5" returns false and
            /// StartMass is unchanged. No check against EndMass is made here.
            /// </summary>
            private bool LoadStartMass()
            {
                bool loaded = false;

                if (this._parentInsightObj.InsightObjectVersion > 2)
                {
                    XmlNode node = this._parentInsightObj.GetNode("deconvolution_parameters/start_mass");
                    if (node != null)
                    {
                        int intOut;
                        if (int.TryParse(node.InnerXml, out intOut) == true)
                        {
                            this.StartMass = intOut;
                            loaded = true;
                        }
                    }
                }
                else
                {
                    loaded = true;
                }

                return loaded;
            }

            /// <summary>
            /// Read independently of StartMass. Nothing here enforces that EndMass is greater than
            /// or equal to StartMass.
            /// </summary>
            private bool LoadEndMass()
            {
                bool loaded = false;

                if (this._parentInsightObj.InsightObjectVersion > 2)
                {
                    XmlNode node = this._parentInsightObj.GetNode("deconvolution_parameters/end_mass");
                    if (node != null)
                    {
                        int intOut;
                        if (int.TryParse(node.InnerXml, out intOut) == true)
                        {
                            this.EndMass = intOut;
                            loaded = true;
                        }
                    }
                }
                else
                {
                    loaded = true;
                }

                return loaded;
            }

            /// <summary>
            /// Stored as an int, so a retention time written with decimals, such as "1.5", fails to
            /// parse and returns false.
            /// </summary>
            private bool LoadStartRT()
            {
                bool loaded = false;

                if (this._parentInsightObj.InsightObjectVersion > 2)
                {
                    XmlNode node = this._parentInsightObj.GetNode("deconvolution_parameters/start_rt");
                    if (node != null)
                    {
                        int intOut;
                        if (int.TryParse(node.InnerXml, out intOut) == true)
                        {
                            this.StartRT = intOut;
                            loaded = true;
                        }
                    }
                }
                else
                {
                    loaded = true;
                }

                return loaded;
            }

            /// <summary>
            /// Same integer parsing as LoadStartRT. An empty node fails to parse and returns false.
            /// </summary>
            private bool LoadEndRT()
            {
                bool loaded = false;

                if (this._parentInsightObj.InsightObjectVersion > 2)
                {
                    XmlNode node = this._parentInsightObj.GetNode("deconvolution_parameters/end_rt");
                    if (node != null)
                    {
                        int intOut;
                        if (int.TryParse(node.InnerXml, out intOut) == true)
                        {
                            this.EndRT = intOut;
                            loaded = true;
                        }
                    }
                }
                else
                {
                    loaded = true;
                }

                return loaded;
            }

            /// <summary>
            /// No version-3 leniency: any version above 2 must contain width_intensity_threshold
            /// for the load to count.
            /// </summary>
            private bool LoadWidthIntensityThreshold()
            {
                bool loaded = false;

                if (this._parentInsightObj.InsightObjectVersion > 2)
                {
                    XmlNode node = this._parentInsightObj.GetNode("deconvolution_parameters/width_intensity_threshold");
                    if (node != null)
                    {
                        double dblOut;
                        // This is parsed with the invariant culture, the same as the other double
                        // fields.
                        if (double.TryParse(node.InnerXml, NumberStyles.Float, CultureInfo.InvariantCulture, out dblOut) == true)
                        {
                            this.WidthIntensityThreshold = dblOut;
                            loaded = true;
                        }
                    }
                }
                else
                {
                    loaded = true;
                }

                return loaded;
            }

            /// <summary>
            /// Parsed as a short, so the range and integer-only rules of ComponentWidth apply.
            /// </summary>
            private bool LoadPeakWidthThreshold()
            {
                bool loaded = false;

                if (this._parentInsightObj.InsightObjectVersion > 2)
                {
                    XmlNode node = this._parentInsightObj.GetNode("deconvolution_parameters/peak_width_threshold");
                    if (node != null)
                    {
                        short shortOut;
                        if (short.TryParse(node.InnerXml, out shortOut) == true)
                        {
                            this.PeakWidthThreshold = shortOut;
                            loaded = true;
                        }
                    }
                }
                else
                {
                    loaded = true;
                }

                return loaded;
            }

            /// <summary>
            /// No version-3 leniency here either. Any version above 2 needs sharpness_threshold.
            /// </summary>
            private bool LoadSharpnessThreshold()
            {
                bool loaded = false;

                if (this._parentInsightObj.InsightObjectVersion > 2)
                {
                    XmlNode node = this._parentInsightObj.GetNode("deconvolution_parameters/sharpness_threshold");
                    if (node != null)
                    {
                        double dblOut;
                        // This is parsed with the invariant culture, the same as the other double
                        // fields.
                        if (double.TryParse(node.InnerXml, NumberStyles.Float, CultureInfo.InvariantCulture, out dblOut) == true)
                        {
                            this.SharpnessThreshold = dblOut;
                            loaded = true;
                        }
                    }
                }
                else
                {
                    loaded = true;
                }

                return loaded;
            }

            /// <summary>
            /// Parsed as a short. A negative value such as "-2" parses and is stored unchanged,
            /// since no range check is made here.
            /// </summary>
            private bool LoadMinModelPeaks()
            {
                bool loaded = false;

                if (this._parentInsightObj.InsightObjectVersion > 2)
                {
                    XmlNode node = this._parentInsightObj.GetNode("deconvolution_parameters/min_model_peaks");
                    if (node != null)
                    {
                        short shortOut;
                        if (short.TryParse(node.InnerXml, out shortOut) == true)
                        {
                            this.MinModelPeaks = shortOut;
                            loaded = true;
                        }
                    }
                }
                else
                {
                    loaded = true;
                }

                return loaded;
            } // LoadMinModelPeaks

            /// <summary>
            /// One of the double loaders that treat version 3 leniently: a missing or unparsable
            /// node still returns true on version 3, but not on later versions.
            /// </summary>
            private bool LoadModelPeakSharpnessThreshold()
            {
                bool loaded = false;

                if (this._parentInsightObj.InsightObjectVersion > 2)
                {
                    XmlNode node = this._parentInsightObj.GetNode("deconvolution_parameters/model_peak_sharpness_threshold");
                    if (node != null)
                    {
                        double dblOut;
                        // This is parsed with the invariant culture, the same as the other double
                        // fields.
                        if (double.TryParse(node.InnerXml, NumberStyles.Float, CultureInfo.InvariantCulture, out dblOut) == true)
                        {
                            this.ModelPeakSharpnessThreshold = dblOut;
                            loaded = true;
                        }
                    }

                    if (this._parentInsightObj.InsightObjectVersion == 3)
                    {
                        loaded = true;
                    }
                }
                else
                {
                    loaded = true;
                }

                return loaded;
            }

            /// <summary>
            /// Required on every version above 2. There is no version-3 fallback to true.
            /// </summary>
            private bool LoadOtherComponentThreshold()
            {
                bool loaded = false;

                if (this._parentInsightObj.InsightObjectVersion > 2)
                {
                    XmlNode node = this._parentInsightObj.GetNode("deconvolution_parameters/other_component_threshold");
                    if (node != null)
                    {
                        double dblOut;
                        // This is parsed with the invariant culture, the same as the other double
                        // fields.
                        if (double.TryParse(node.InnerXml, NumberStyles.Float, CultureInfo.InvariantCulture, out dblOut) == true)
                        {
                            this.OtherComponentThreshold = dblOut;
                            loaded = true;
                        }
                    }
                }
                else
                {
                    loaded = true;
                }

                return loaded;
            }

            /// <summary>
            /// Parsed as a short with version-3 leniency. A negative index such as "-1" parses and
            /// is stored unchanged.
            /// </summary>
            private bool LoadInitialSelectedModelPeakIndex()
            {
                bool loaded = false;

                if (this._parentInsightObj.InsightObjectVersion > 2)
                {
                    XmlNode node = this._parentInsightObj.GetNode("deconvolution_parameters/initial_selected_model_peak_index");
                    if (node != null)
                    {
                        short shortOut;
                        if (short.TryParse(node.InnerXml, out shortOut) == true)
                        {
                            this.InitialSelectedModelPeakIndex = shortOut;
                            loaded = true;
                        }
                    }

                    if (this._parentInsightObj.InsightObjectVersion == 3)
                    {
                        loaded = true;
                    }
                }
                else
                {
                    loaded = true;
                }

                return loaded;
            }

            #endregion //Load

            /// <summary>
            /// Used for sorting lists in the CompareObjects method
            /// </summary>
            internal class IntListComparer : IComparer<List<int>>
            {
                /// <summary>
                /// Length decides first. Comparing [9] with [1, 2] returns 1 - 2 = -1, so [9] sorts
                /// first even though its element is larger. Both lists must be non-null, because
                /// Count is read on each without a check. The subtraction cannot overflow, since
                /// both counts are non-negative.
                /// </summary>
                public int Compare(List<int> p1, List<int> p2)
                {
                    if (p1.Count != p2.Count)
                    {
                        return p1.Count - p2.Count;
                    }

                    // Lists of equal length compare as 0 only when every element matches at the
                    // same index. At the first mismatch, the list with the smaller value sorts first.
                    for (int index = 0; index < p1.Count; index++)
                    {
                        if (p1[index] != p2[index])
                        {
                            return p1[index].CompareTo(p2[index]);
                        }
                    }

                    return 0;
                }
            }

            #endregion //Methods

        }

        public partial class FlagConditionsObject : InsightObject.InsightObjectComponent, IEquatable<FlagConditionsObject>
        {
            #region Fields

            /// <summary>
            /// A list created with capacity 3 and holding exactly these three flag names on
            /// construction.
            /// </summary>
            private List<string> _legacyFlags = new List<string>(3) { "ReportingLimitMin", "ReportingLimitMax", "QuantRRT" };

            #endregion //Fields

            #region Methods

            /// <summary>
            /// Returns a bool indicating whether the specified object is intended to be used as a flag value.
            /// </summary>
            /// <param name="type">The data type of the value to be validated.</param>
            /// <returns>True if the type is one supported for flag defintions.</returns>
            public static bool IsValidFlagDataType(Type type)
            {
                // The type must equal one of these seven exactly. typeof(short), typeof(uint) and
                // the nullable typeof(int?) all return false, and so does a null type, since null
                // equals none of them.
                return type == typeof(Boolean) || type == typeof(Int32) || type == typeof(Int64) ||
                        type == typeof(Single) || type == typeof(Double) || type == typeof(Decimal) ||
                        type == typeof(String);
            }

            /// <summary>
            /// Whether the given state indicates an active state for the flag. If not then the flag will be ignored.
            /// </summary>
            /// <param name="state">The CompoundFlagState including any required flag info.</param>
            public static bool IsFlagStateDisabled(CompoundFlagState state)
            {
                // FlagNotFound is grouped with Disabled, so an unknown flag is treated the same as
                // one that is switched off.
                return ((state == CompoundFlagState.Disabled) || (state == CompoundFlagState.FlagNotFound));
            }

            /// <summary>
            /// Target and Surrogate return true for every flag id. ISTD and ISTDAndReference return
            /// true for the long list below plus the two ISTD peak-area deviation flags. Reference
            /// returns true only for the long list. Any other compound type returns false. For
            /// example, Reference with ISTDPeakAreaDeviationStandards returns false, while ISTD
            /// with the same flag returns true.
            /// </summary>
            public static bool IsFlagAppliedToCompoundType(FlagID flagId, CompoundType compoundType)
            {
                if ((compoundType == CompoundType.ISTD) || (compoundType == CompoundType.Reference) 
                    || (compoundType == CompoundType.ISTDAndReference) || (compoundType == CompoundType.Target) 
                    || (compoundType == CompoundType.Surrogate))
                {
                    // A match in this list is enough for ISTD, Reference and ISTDAndReference. For
                    // Target and Surrogate the result is true anyway, because of the rule further
                    // down.
                    if(flagId == FlagID.RTToleranceAbs || flagId == FlagID.RTToleranceRel
                        || flagId == FlagID.RefIonsAbs || flagId == FlagID.RefIonsRel
                        || flagId == FlagID.RefIonsAbs1 || flagId == FlagID.RefIonsRel1
                        || flagId == FlagID.RefIonsAbs2 || flagId == FlagID.RefIonsRel2 
                        || flagId == FlagID.RefIonsAbs3 || flagId == FlagID.RefIonsRel3
                        || flagId == FlagID.RefIonsAbs4 || flagId == FlagID.RefIonsRel4
                        || flagId == FlagID.RefIonsAbs5 || flagId == FlagID.RefIonsRel5
                        || flagId == FlagID.MaxBlankConcentration
                        || flagId == FlagID.MaxPercentageRSDArea || flagId == FlagID.SignalToNoise
                        || flagId == FlagID.TailingFactor || flagId == FlagID.Saturation
                        || flagId == FlagID.LibMinSI || flagId == FlagID.RTAbsISTD
                        || flagId == FlagID.RTAbsStandards || flagId == FlagID.LibErrorRT
                        || flagId == FlagID.MinSI || flagId == FlagID.Asymmetry
                        || flagId == FlagID.AIResultConfidence || flagId == FlagID.MassErrorMDA
                        || flagId == FlagID.MassErrorPPM || flagId == FlagID.MassErrorCriteria
                        || flagId == FlagID.LibCompoundName || flagId == FlagID.IsotopeScore
                        || flagId == FlagID.QuantResult || flagId == FlagID.MinScore
                        || flagId == FlagID.MinHeight
                        || flagId == FlagID.MinISTDPeakArea || flagId == FlagID.MaxISTDPeakArea
                        || flagId == FlagID.MinPeakArea || flagId == FlagID.MaxPeakArea 
                        || flagId == FlagID.PeakWidth50
                        || flagId == FlagID.MinQvalue || flagId == FlagID.RSE
                        || flagId == FlagID.IstdDiffSelectedArea || flagId == FlagID.IstdDiffCcArea
                        || flagId == FlagID.RPD || flagId == FlagID.MinPIR || flagId == FlagID.MaxPIR
                        || flagId == FlagID.RecoveryEPA || flagId == FlagID.MaxPeakAreaRatio
                        || flagId == FlagID.MinPeakAreaRatio || flagId == FlagID.LibTargetSpec)
                        return true;
                }

                // Reference is absent from this condition, so the two deviation flags never apply
                // to a Reference compound.
                if ((compoundType == CompoundType.ISTD) || (compoundType == CompoundType.ISTDAndReference) || (compoundType == CompoundType.Target) || (compoundType == CompoundType.Surrogate))
                    if (flagId == FlagID.ISTDPeakAreaDeviationStandards || flagId == FlagID.ISTDPeakAreaDeviationControls)
                        return true;
                // This returns true regardless of flagId, so no flag is ever excluded for Target
                // or Surrogate compounds.
                if (compoundType == CompoundType.Target || (compoundType == CompoundType.Surrogate))
                     return true;

                // Reached only by a compound type outside the five handled above, or by ISTD,
                // Reference or ISTDAndReference with a flag in neither list.
                return false;
            }

            /// <summary>
            /// Whether the given flag state and setting mean that the flag is in use by this compound.
            /// </summary>
            /// <param name="state">The CompoundFlagState including any required flag info.</param>
            /// <param name="quantFlagSetting">The QuantFlagSetting describing whether the flag is in use by this compound.</param>
            public static bool IsFlagInUse(CompoundFlagState state, InsightParam.QuantFlagSetting quantFlagSetting)  // NOTE: assumes the flag is known.
            {
                // The checks run left to right and stop early, so a null quantFlagSetting returns
                // false without InUse being read. A disabled or not-found state returns false
                // before the setting is looked at.
                return (!IsFlagStateDisabled(state) && quantFlagSetting != null && quantFlagSetting.InUse);
            }

            #endregion //Methods

            #region Operators

            /// <summary>
            /// Equality is decided by Equals rather than by reference.
            /// </summary>
            public static bool operator ==(FlagConditionsObject flags1, FlagConditionsObject flags2)
            {
                // The casts to object make these comparisons reference checks. Comparing the
                // operands as FlagConditionsObject would call this same operator again without
                // end. Object.Equals gives true when both are null and false when exactly one is.
                if (((object)flags1 == null) || ((object)flags2 == null))
                {
                    // Factors Problem: call equals method to determine whether they are null
                    return Object.Equals(flags1, flags2);
                }
                else
                {
                    return flags1.Equals(flags2);
                }
            }

            public static bool operator !=(FlagConditionsObject flags1, FlagConditionsObject flags2)
            {
                // These comparisons do call the overloaded ==. For example, flags1 == null enters
                // operator == with flags2 null, which takes the object-cast branch and returns
                // Object.Equals(flags1, null), true only when flags1 is null. So the recursion
                // ends after one step.
                if ((flags1 == null) || (flags2 == null))
                {
                    // Factors Problem: call equals method to determine whether they are null
                    return !Object.Equals(flags1, flags2);
                }
                else
                {
                    return !flags1.Equals(flags2);
                }
            }

            #endregion

            #region Constructors

            /// <summary>
            /// Every constructor chains here, so Initialize(true) always runs before any copying or
            /// parent assignment.
            /// </summary>
            public FlagConditionsObject()
            {
                this.Initialize(true);
            }


            /// <summary>
            /// Initialize runs first through this(), and then Copy(rhs, true) overwrites the
            /// initialized state from rhs.
            /// </summary>
            public FlagConditionsObject(FlagConditionsObject rhs)
                : this()
            {
                this.Copy(rhs, true);
            }

            /// <summary>
            /// The parent is assigned only after this() has run Initialize, so _parentInsightObj is
            /// still null during that initialization.
            /// </summary>
            internal FlagConditionsObject(InsightObject insightObj)
                : this()
            {
                this._parentInsightObj = insightObj;
            }

            #endregion //Constructors
            #region Fields

            private const string DefaultInitialFlagsXMLFileName = "DefaultInitialFlags.xml";

            private const int CurrentFlagsVersion = 34;

            /// <summary>
            /// These constants fix the exact spelling of names used in the flags data. The casing
            /// is mixed: "flags", "version" and "resourcename" are lower case while "DefinedFlags"
            /// and "Flag" are Pascal case, so each must be matched exactly as written.
            /// </summary>
            private const string FlagsTag = "flags";
            private const string VersionTag = "version";
            private const string DefinedFlagsTag = "DefinedFlags";
            private const string FlagTag = "Flag";
            private const string IDTag = "ID";
            private const string DisplayNameTag = "DisplayName";
            private const string ResourceNameTag = "resourcename";
            private const string DisplayHelpTag = "DisplayHelp";
            private const string ValidationTag = "Validation";
            private const string MinTag = "Min";
            private const string MaxTag = "Max";
            private const string DecimalPlacesTag = "DecimalPlaces";
            private const string MinDecimalPlacesTag = "MinDecimalPlaces";
            private const string MaxLengthTag = "MaxLength";
            private const string ExclusionsTag = "Exclusions";
            private const string TypeTag = "Type";
            private const string ContextTag = "Context";
            private const string CalcByTag = "CalcBy";
            private const string DefaultTag = "Default";
            private const string DefaultHighTag = "DefaultHigh";
            private const string DefaultLowTag = "DefaultLow";
            private const string ByLevelTag = "ByLevel";
            private const string AppliesToGroupsTag = "AppliesToGroups";
            private const string SampleTypesTag = "SampleTypes";
            private const string SampleTypeTag = "SampleType";
            private const string NameTag = "Name";
            private const string BlankDefaultsTag = "BlankDefaults";
            private const string ControlBlankDefaultsTag = "ControlBlankDefaults";
            private const string CompoundValuesTag = "CompoundValues";
            private const string CompoundTag = "Compound";
            private const string ValueTag = "Value";
            private const string LevelTag = "Level";
            private const string LevelNumberTag = "Number";
            private const string ValueLowTag = "ValueLow";
            private const string ValueHighTag = "ValueHigh";
            private const string InUseTag = "InUse";
            private const string FlagResultGroupTag = "FlagResultGroup";
            private const string PassTag = "Pass";
            private const string FailTag = "Fail";
            private const string InconcTag = "Inconc";
            private const string TriggerTag = "Trigger";
            private const string ShowColorTag = "ShowColor";
            private const string UseCustomValueTag = "UseCustomValue";
            private const string ScoreWeightsTag = "ScoreWeights";
            private const string MassWeightTag = "MassWeight";
            private const string RTWeightTag = "RTWeight";
            private const string IsoWeightTag = "IsoscoreWeight";
            /// <summary>
            /// The text "IsoscoreWeight" does not match the constant's name, so the constant's
            /// value, not its name, is the spelling that applies.
            /// </summary>
            private const string LibWeightTag = "LibWeight";

            /// <summary>
            /// Set only by the internal constructor. Objects built with the public constructors
            /// keep null here unless Copy or Initialize assign it.
            /// </summary>
            private InsightObject _parentInsightObj;
            private List<string> _excludedFlags;
            private List<InsightParam.QuantFlag> _flagDefinitions;
            private Dictionary<string, int> _flagNameToIndex;

            private InsightParam.QuantFlagSettings _defaultFlagSettings;
            private InsightParam.QuantFlagSettings _updatedFlagSettings; // updated flag setting

            private List<string> _blankDefaultFlags;
            private List<string> _controlBlankDefaultFlags;
            private Dictionary<string, List<string>> _sampleTypeFlagSettings;

            /// <summary>
            /// Two levels of string keys lead to one QuantFlagSettings. The Loaded twin below is a
            /// separate dictionary of the same shape.
            /// </summary>
            private Dictionary<string, Dictionary<string, InsightParam.QuantFlagSettings>> _compoundFlagSettings;
            private Dictionary<string, Dictionary<string, InsightParam.QuantFlagSettings>> _compoundFlagSettingsLoaded;

            /// <summary>
            /// Tuple&lt;string, string, bool&gt; compares by its items, so a new tuple built with
            /// the same two strings and the same bool finds the same FlagResultSettings entry.
            /// </summary>
            private Dictionary<Tuple<string, string, bool>, FlagResultSettings> _flagResultGroups;
            private Dictionary<Tuple<string, string, bool>, FlagResultSettings> _flagResultGroupsLoaded;

            private ScoreWeights _scoreWeightsLoaded;
            #endregion //Fields

            #region Properties
            /// <summary>
            /// Reads _flagDefinitions directly, so it throws NullReferenceException if the list has
            /// not been assigned.
            /// </summary>
            public int DefinedFlagsCount
            {
                get
                {
                    return _flagDefinitions.Count;
                }
            }

            /// <summary>
            /// Returns the internal list itself rather than a copy. Adding to or removing from it
            /// changes this object's definitions and DefinedFlagsCount.
            /// </summary>
            public List<InsightParam.QuantFlag> DefinedFlags
            {
                get
                {
                    return this._flagDefinitions;
                }
            }

            /// <summary>
            /// Counts by enumerating every definition, so the result equals DefinedFlagsCount. It
            /// likewise needs _flagDefinitions to be non-null.
            /// </summary>
            public int SupportedFlagsCount
            {
                get
                {
                    int i = 0;
                    foreach (var flg in _flagDefinitions)
                    {
                        i++;
                    }
                    return i;
                }
            }

            public List<string> SampleTypes
            {
                // ToList builds a new list on each call. Changes to the returned list do not
                // affect _sampleTypeFlagSettings, and its order follows the dictionary's
                // enumeration order.
                get { return _sampleTypeFlagSettings.Keys.ToList(); }
            }

            /// <summary>
            /// Readable by any caller but assignable only inside this class.
            /// </summary>
            public ScoreWeights ScoreWeights
            {
                get;
                private set;
            }
            #endregion //Properties
        }

    }
}
