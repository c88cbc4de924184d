/*
 * Keeps a set of compound names marked hidden, stored in the project as hidden_compounds with one
 * c child per name, and reports changes to the audit trail. OnLoadData reads the names for project
 * files newer than version 2 and takes a baseline copy. OnGetCurrentAuditTrailList compares the
 * current set with that baseline. SetHiddenCompounds replaces the set but keeps the baseline, so a
 * replacement shows up as a change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Calvetix.LabSolutions.IO.Insight.Utilities;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject
    {
        public partial class HiddenCompoundsObject : InsightObjectComponent
        {
            private const string HiddenCompoundsTag = "hidden_compounds";
            private const string HiddenCompoundTag = "c";

            private InsightObject _parentInsightObj;

            internal HiddenCompoundsObject(InsightObject insightObj)
            {
                Initialize(true);
                _parentInsightObj = insightObj;
            }

            public int HiddenCompoundsCount
            {
                get
                {
                    return HiddenCompounds.Count;
                }
            }

            public IEnumerable<string> HiddenCompoundsList
            {
                get
                {
                    foreach (string hiddenCompound in HiddenCompounds)
                    {
                        yield return hiddenCompound;
                    }
                }
            }

            private HashSet<String> HiddenCompounds {get;set;}
            private String[] HiddenCompoundsLoaded {get;set;}

            /// <summary>
            /// Exact name lookup in the set.
            /// </summary>
            public bool IsCompoundHidden(string compoundName)
            {
                return HiddenCompounds.Contains(compoundName);
            }

            /// <summary>
            /// A null argument leaves the set as Initialize(false) made it, and duplicate names are
            /// stored once.
            /// </summary>
            public void SetHiddenCompounds(IEnumerable<string> hiddenCompounds)
            {
                Initialize(false);
                if (null == hiddenCompounds)
                {
                    return;
                }

                foreach (string hiddenCompound in hiddenCompounds)
                {
                    if (false == HiddenCompounds.Contains(hiddenCompound))
                    {
                        HiddenCompounds.Add(hiddenCompound);
                    }
                }
            }

            internal override void OnLoadData(bool createAuditData)
            {
                Initialize(true);

                // For version 2 or older, nothing is read and no baseline is taken here.
                if (_parentInsightObj.DamlProjectFileVersion > 2)
                {
                    var node = _parentInsightObj.GetNode(HiddenCompoundsTag);

                    if (null != node)
                    {
                        foreach (XmlNode childNode in node.SelectNodes(HiddenCompoundTag))
                        {
                            HiddenCompounds.Add(XmlHelper.GetNodeStringValue(childNode));
                        }
                    }

                    if (createAuditData)
                    {
                        InitializeAuditTrailData();
                    }
                }
            }

            internal override void OnGetData()
            {
                // Nothing is written for an empty set, so the element is absent from the file and
                // a later load yields no names.
                if (HiddenCompounds.Count > 0)
                {
                    _parentInsightObj.ProjectWriter.WriteStartElement(HiddenCompoundsTag);

                    foreach (string hiddenCompound in HiddenCompounds)
                    {
                        _parentInsightObj.ProjectWriter.WriteElementString
                            (HiddenCompoundTag, hiddenCompound);
                    }

                    _parentInsightObj.ProjectWriter.WriteEndElement(); //HiddenCompoundsTag
                }
            }

            internal override void OnGetCurrentAuditTrailList()
            {
                if (null == HiddenCompoundsLoaded)
                {
                    return;
                }

                // The two Except counts cover names that appear in only one of the collections. A
                // difference in either direction produces a single audit item with blank contents,
                // so which names changed is not recorded.
                long itemsAdded = HiddenCompoundsLoaded.Except<string>(HiddenCompounds).Count<string>();
                long itemsDeleted = HiddenCompounds.Except<string>(HiddenCompoundsLoaded).Count<string>();

                if ((itemsAdded > 0) || (itemsDeleted > 0))
                {
                    _parentInsightObj.AddAuditTrailItem
                     (InsightParam.InsightResource.DataViewParametersGroupId,
                      InsightParam.InsightResource.HiddenCompoundsSectionId,
                      InsightParam.InsightResource.ChangeParamId,
                          InsightParam.InsightResource.BlankAuditTrailContentsString);
                }
            }

            internal override void OnClearModifiedFlagAndAuditTrail()
            {
                InitializeAuditTrailData();
            }
        }
    }
}
