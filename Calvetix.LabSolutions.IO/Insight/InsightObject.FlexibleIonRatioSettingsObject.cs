using System;
using System.Globalization;
using System.Xml;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject
    {
        /// <summary>
        /// Class object responsible for managing flexible ion ratio settings associated to this project object
        /// </summary>
        public class FlexibleIonRatioSettingsObject : InsightObjectComponent
        {
            #region Fields, properties, constructors

            /// <summary>
            /// Xml tag for flexible ion ratio settings
            /// </summary>
            private const string FlexibleIonRatioSettingsTag = "flexible_ion_ratio";
            /// <summary>
            /// Xml tag for flexible ion ratio settings absolute values
            /// </summary>
            private const string FlexibleIonRatioSettingsAbsoluteTag = "flexible_ion_ratio_settings";
            /// <summary>
            /// Xml tag for flexible ion ratio settings relative values
            /// </summary>
            private const string FlexibleIonRatioSettingsRelativeTag = "flexible_ion_ratio_settings_relative";
            /// <summary>
            /// Xml tag for if should we use flexible ion ratio settings
            /// </summary>
            private const string UseFlexibleIonRatioSettingsTag = "use_flexible_ion_ratio_settings";

            /// <summary>
            /// Our parent insight object
            /// </summary>
            private InsightObject _parentInsightObj;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="insightObj">the insight object associated with this object</param>
            internal FlexibleIonRatioSettingsObject(InsightObject insightObj)
            {
                // init
                InitializeAbsoluteAndRelative();
                // The initialization before this line touches only this object's own properties,
                // so it does not depend on the parent reference yet.
                _parentInsightObj = insightObj;
            }

            /// <summary>
            /// Gets the flexible ion ratio settings absolute string.
            /// </summary>
            public string FlexibleIonRatioSettingsAbsolute { get; private set; }

            /// <summary>
            /// Gets the flexible ion ratio settings relative to RT string.
            /// </summary>
            public string FlexibleIonRatioSettingsRelative { get; private set; }

            /// <summary>
            /// Gets a value indicating whether flexible ion ratio settings should be used.
            /// </summary>
            public bool UseFlexibleIonRatio { get; private set; }

            #endregion

            #region Public methods

            /// <summary>
            /// Sets UseFlexibleIonRatio
            /// </summary>
            /// <param name="useFlexibleIonRatio">use flexible ion ratio settings</param>
            public void SetUseFlexibleIonRatio(bool useFlexibleIonRatio)
            {
                UseFlexibleIonRatio = useFlexibleIonRatio;
            }

            /// <summary>
            /// Sets FlexibleIonRatioSettingsAbsolute
            /// </summary>
            /// <param name="settings">flexible ion ratio settings</param>
            public void SetFlexibleIonRatioSettingsAbsolute(string settings)
            {
                // The value is cleared first and then replaced. A null argument leaves the
                // property null, not empty.
                InitializeAbsolute();
                FlexibleIonRatioSettingsAbsolute = settings;
            }

            /// <summary>
            /// Sets FlexibleIonRatioSettingsRelative
            /// </summary>
            /// <param name="settings">flexible ion ratio settings relative to RT</param>
            public void SetFlexibleIonRatioSettingsRelative(string settings)
            {
                // The value is cleared first and then replaced. A null argument leaves the
                // property null, not empty.
                InitializeRelative();
                FlexibleIonRatioSettingsRelative = settings;
            }

            internal override void OnLoadData(bool createAuditData)
            {
                // Values are reset before loading so that sections absent from older files read as
                // empty instead of keeping values from a previously loaded project.
                InitializeAbsoluteAndRelative();
                UseFlexibleIonRatio = false;
                LoadFlexibleIonRatioSettingsAbsolute();
                LoadUseFlexibleIonRatios();
                LoadFlexibleIonRatioSettingsRelative();
            }

            internal override void OnGetData()
            {
                // The tag is a non-empty constant, so this section is always written.
                if (!string.IsNullOrEmpty(FlexibleIonRatioSettingsTag))
                {
                    _parentInsightObj.ProjectWriter.WriteStartElement(FlexibleIonRatioSettingsTag);
                    // The Use flag is always written, even when both settings strings are empty.
                    _parentInsightObj.ProjectWriter.WriteElementString(UseFlexibleIonRatioSettingsTag, UseFlexibleIonRatio.ToString(CultureInfo.InvariantCulture));
                    WriteFlexibleIonRatioSettingsAbsolute();
                    WriteFlexibleIonRatioSettingsRelative();
                    _parentInsightObj.ProjectWriter.WriteEndElement();
                }
            }

            internal override void OnGetCurrentAuditTrailList()
            {
                // This component takes no part in the audit trail, so calling this is treated as a
                // usage error.
                throw new NotImplementedException("Flexible Ion Ratio Settings information is not included in the audit trail.");
            }

            internal override void OnClearModifiedFlagAndAuditTrail()
            {
                throw new NotImplementedException("Flexible Ion Ratio Settings information is not included in the audit trail.");
            }

            internal override void OnClose()
            {
                // Closing clears the settings so that nothing carries into the next project.
                InitializeAbsoluteAndRelative();
            }
            #endregion

            #region Private methods

            /// <summary>
            /// Initializes the flexible ion ration settings
            /// </summary>
            private void InitializeAbsoluteAndRelative()
            {
                InitializeAbsolute();
                InitializeRelative();
            }

            /// <summary>
            /// Initializes FlexibleIonRatioSettingsAbsolute
            /// </summary>
            private void InitializeAbsolute()
            {
                FlexibleIonRatioSettingsAbsolute = string.Empty;
            }

            /// <summary>
            /// Initializes FlexibleIonRatioSettingsRelative
            /// </summary>
            private void InitializeRelative()
            {
                FlexibleIonRatioSettingsRelative = string.Empty;
            }

            /// <summary>
            /// Loads UseFlexibleIonRatio
            /// </summary>
            private void LoadUseFlexibleIonRatios()
            {
                // The Use flag exists only in version 10 and later. For older files it stays false,
                // since it is reset on load.
                if (_parentInsightObj.DamlProjectFileVersion > 9)
                {
                    XmlNode node = _parentInsightObj.GetNode("flexible_ion_ratio/use_flexible_ion_ratio_settings");

                    if (node != null)
                    {
                        bool useFlexibleIonRatio;
                        // An unparsable value reads as false. If the node is missing, the flag
                        // stays false.
                        if (bool.TryParse(node.InnerXml, out useFlexibleIonRatio))
                        {
                            UseFlexibleIonRatio = useFlexibleIonRatio;
                        }
                        else
                        {
                            UseFlexibleIonRatio = false;
                        }
                    }
                }
            }

            /// <summary>
            /// Loads FlexibleIonRatioSettingsAbsolute
            /// </summary>
            private void LoadFlexibleIonRatioSettingsAbsolute()
            {
                // Version 9 stores the absolute settings at a top-level tag. Version 10 and later
                // nest them under flexible_ion_ratio, which is where OnGetData writes them.
                if (_parentInsightObj.DamlProjectFileVersion > 8)
                {
                    XmlNode node = _parentInsightObj.DamlProjectFileVersion > 9
                        ? _parentInsightObj.GetNode("flexible_ion_ratio/flexible_ion_ratio_settings")
                        : _parentInsightObj.GetNode(FlexibleIonRatioSettingsAbsoluteTag);

                    if (node != null)
                    {
                        // InnerXml keeps any markup. It round-trips through WriteRaw in the write
                        // methods without escaping.
                        FlexibleIonRatioSettingsAbsolute = node.InnerXml;
                    }
                }
            }

            /// <summary>
            /// Loads FlexibleIonRatioSettingsRelative
            /// </summary>
            private void LoadFlexibleIonRatioSettingsRelative()
            {
                // The relative settings exist only in version 10 and later, always nested.
                if (_parentInsightObj.DamlProjectFileVersion > 9)
                {
                    XmlNode node = _parentInsightObj.GetNode("flexible_ion_ratio/flexible_ion_ratio_settings_relative");

                    if (node != null)
                    {
                        FlexibleIonRatioSettingsRelative = node.InnerXml;
                    }
                }
            }

            /// <summary>
            /// Writes FlexibleIonRatioSettingsAbsolute
            /// </summary>
            private void WriteFlexibleIonRatioSettingsAbsolute()
            {
                // Empty settings omit the element entirely, and the loader then leaves the value
                // empty.
                if (!string.IsNullOrEmpty(FlexibleIonRatioSettingsAbsolute))
                {
                    _parentInsightObj.ProjectWriter.WriteStartElement(FlexibleIonRatioSettingsAbsoluteTag);
                    // The stored string is written raw, so it must be well-formed XML content or
                    // the project file breaks.
                    _parentInsightObj.ProjectWriter.WriteRaw(FlexibleIonRatioSettingsAbsolute);
                    _parentInsightObj.ProjectWriter.WriteEndElement();
                }
            }

            /// <summary>
            /// Writes FlexibleIonRatioSettingsRelative
            /// </summary>
            private void WriteFlexibleIonRatioSettingsRelative()
            {
                if (!string.IsNullOrEmpty(FlexibleIonRatioSettingsRelative))
                {
                    _parentInsightObj.ProjectWriter.WriteStartElement(FlexibleIonRatioSettingsRelativeTag);
                    // The stored string is written raw, so it must be well-formed XML content or
                    // the project file breaks.
                    _parentInsightObj.ProjectWriter.WriteRaw(FlexibleIonRatioSettingsRelative);
                    _parentInsightObj.ProjectWriter.WriteEndElement();
                }
            }
            #endregion
        }
    }
}
