using Calvetix.LabSolutions.IO.Insight.Utilities;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject
    {
        /// <summary>
        /// Flag results object
        /// </summary>
        /// <remarks>All save/load functionality is for LabSolutions application use only.</remarks>
        public partial class FlagResultsObject : InsightObjectComponent
        {
            #region Constants

            /// <summary>
            /// XML parents and children
            /// </summary>
            private const string FlagResultsTag = "flag_results";
            private const string FlagResultsVersionTag = "version";

            private const string SampleFlagErrorCacheTag = "sample_flag_error_cache";
            private const string CompoundFlagErrorCacheTag = "compound_flag_error_cache";
            private const string FlagErrorCacheTag = "flag_error_cache";
            private const string NameTag = "name";
            private const string FlagErrorsTag = "flag_errors";
            private const string FlagErrorTag = "flag_error";

            /// <summary>
            /// XML elements
            /// </summary>
            private const string IdTag = "id";
            private const string SampleFilenameTag = "sample_filename";
            private const string SampleTypeTag = "sample_type";
            private const string CompoundNameTag = "compound_name";
            private const string FlagFieldTag = "flag_field";
            private const string AdditionalInfoTag = "additional_info";
            private const string ErrorValueTag = "error_value";
            private const string ErrorValueTypeTag = "error_value_type";
            private const string MinValueTag = "min_value";
            private const string MaxValueTag = "max_value";

            /// <summary>
            /// Current supported version
            /// </summary>
            private const int CurrentFlagResultsVersion = 2;

            #endregion

            #region Instance Fields

            private InsightObject _parentInsightObj;

            /// <summary>
            /// Quantitative flags cache by sample file name.
            /// </summary>
            private Dictionary<string, Dictionary<string, List<InsightParam.QuantFlagError>>> _bysampleQuantFlagErrorsCache;

            /// <summary>
            /// Quantitative flags cache by compound name.
            /// </summary>
            private Dictionary<string, Dictionary<string, List<InsightParam.QuantFlagError>>> _bycompoundQuantFlagErrorsCache;
            #endregion

            #region Constructors/Detructors

            /// <summary>
            /// Default constructor
            /// </summary>
            public FlagResultsObject()
            {
                Initialize();
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="rhs">Instance to copy</param>
            /// <remarks>All internal pointers are setup correctly</remarks>
            public FlagResultsObject(FlagResultsObject rhs) : this()
            {
                Copy(rhs);
            }

            /// <summary>
            /// Internal constructor
            /// </summary>
            /// <param name="insightObj">Parent insight object</param>
            internal FlagResultsObject(InsightObject insightObj) : this()
            {
                _parentInsightObj = insightObj;
            }
            #endregion

            #region Properties

            /// <summary>
            /// Gets the value of whether the default flag settings are used or not.
            /// </summary>
            public bool DefaultFlagSettingsUsed { get; set; }

            #endregion

            #region Static public methods

            /// <summary>
            /// Gets the qualitative flag (outlier and/or warning) report value for an enumerable set of flag errors.
            /// </summary>
            /// <param name="flags">enumerable set of flag errors</param>
            /// <returns>value</returns>
            public static string GetFlagReportValue(IEnumerable<InsightParam.QuantFlagError> flags)
            {
                // The flag is an outlier when its context is Outlier; every other context counts
                // as a warning.
                bool foundFlagIsOutlier = false;
                bool foundFlagIsWarning = false;

                foreach (var flag in flags)
                {
                    if (flag.Context == FlagContext.Outlier)
                    {
                        foundFlagIsOutlier = true;
                    }
                    else
                    {
                        foundFlagIsWarning = true;
                    }

                    // Once both kinds are seen the result cannot change, so the rest of the
                    // sequence is skipped.
                    if (foundFlagIsOutlier && foundFlagIsWarning)
                    {
                        break;
                    }
                }

                if (foundFlagIsOutlier && foundFlagIsWarning)
                {
                    return InsightParam.InsightResource.InsightRCtoSTR("FlagOutlierAndWarning"); // mixed
                }

                if (foundFlagIsOutlier) // && !foundFlagIsWarning
                {
                    return InsightParam.InsightResource.InsightRCtoSTR("FlagOutlier"); // outlier only
                }

                if (foundFlagIsWarning) // && !foundFlagIsOutlier
                {
                    return InsightParam.InsightResource.InsightRCtoSTR("FlagWarning"); // warning only
                }

                // An empty sequence has no flags, so no report text.
                return string.Empty;
            }
            #endregion

            #region Public methods

            /// <summary>
            /// Gets the number of sample file names in the cache.
            /// </summary>
            /// <returns>sample cache count</returns>
            public int GetSampleQuantFlagErrorsCacheCount()
            {
                return _bysampleQuantFlagErrorsCache.Count;
            }

            /// <summary>
            /// Gets the number of compounds in the cache.
            /// </summary>
            /// <returns>compound cache count</returns>
            public int GetCompoundQuantFlagErrorsCacheCount()
            {
                return _bycompoundQuantFlagErrorsCache.Count;
            }

            /// <summary>
            /// Gets a list of quantitative flag errors for all samples and compounds.
            /// </summary>
            /// <returns>List of flagged errors</returns>
            public List<InsightParam.QuantFlagError> GetAllFlaggedErrors()
            {
                return GetFlaggedErrors(null, null, false);
            }

            /// <summary>
            /// Gets a list of quantitative flag errors for all compounds for a specific sample.
            /// </summary>
            /// <param name="sampleFilename">sample file name</param>
            /// <returns>List of flagged errors for all compounds in one sample</returns>
            public List<InsightParam.QuantFlagError> GetFlaggedErrorsInSample(string sampleFilename)
            {
                // A whitespace-only name is rejected too, although the exception type says null.
                if (string.IsNullOrWhiteSpace(sampleFilename))
                {
                    throw new ArgumentNullException("sampleFilename");
                }

                return GetFlaggedErrors(sampleFilename, null, false);
            }

            /// <summary>
            /// Gets a list of quantitative flag errors for a specific compound in a specific sample.
            /// </summary>
            /// <param name="sampleFilename">sample file name</param>
            /// <param name="compoundName">compound name</param>
            /// <returns>List of flagged errors for a compound from one sample</returns>
            public List<InsightParam.QuantFlagError> GetFlaggedErrorsInSampleForCompound(string sampleFilename, string compoundName)
            {
                if (string.IsNullOrWhiteSpace(sampleFilename) || string.IsNullOrWhiteSpace(compoundName))
                {
                    throw new ArgumentNullException("sampleFilename or compoundName");
                }

                return GetFlaggedErrors(sampleFilename, compoundName, true);
            }

            /// <summary>
            /// Gets the flag errors for items other than compounds (e.g. everything but 'Compound.*' flag fields) in a specific sample.
            /// </summary>
            /// <param name="sampleFilename">sample file name</param>
            /// <returns>The flag errors for items other than compounds (e.g. everything but 'Compound.*' flag fields) in a specific sample.</returns>
            public List<InsightParam.QuantFlagError> GetFlaggedErrorsInSampleNonCompoundOnly(string sampleFilename)
            {
                if (string.IsNullOrWhiteSpace(sampleFilename))
                {
                    throw new ArgumentNullException("sampleFilename");
                }

                return GetFlaggedErrors(sampleFilename, null, true);
            }

            /// <summary>
            /// Gets a list of quantitative flag errors for a specific compound in all samples.
            /// </summary>
            /// <param name="compoundName">compound name</param>
            /// <returns>List of flagged errors for a compound from all samples</returns>
            public List<InsightParam.QuantFlagError> GetFlaggedErrorsForCompound(string compoundName)
            {
                if (string.IsNullOrWhiteSpace(compoundName))
                {
                    throw new ArgumentNullException("compoundName");
                }

                return GetFlaggedErrors(null, compoundName, false);
            }

            /// <summary>
            /// Updates the cached quantitative flag errors for a specific compound in a specific sample.
            /// </summary>
            /// <param name="sampleFilename">sample file name</param>
            /// <param name="compoundName">compound name</param>
            /// <param name="errors">list of quantitative flag errors</param>
            public void CacheQuantFlagErrors(string sampleFilename, string compoundName, List<InsightParam.QuantFlagError> errors)
            {
                // A null compound name is stored under the empty-string key, so flags for a sample
                // without a compound share one entry.
                if (string.IsNullOrWhiteSpace(sampleFilename) || errors == null)
                {
                    throw new ArgumentNullException("sampleFilename or errors");
                }
                compoundName = compoundName ?? string.Empty;

                // Add sample file name entry if needed.
                Dictionary<string, List<InsightParam.QuantFlagError>> entry;
                // Keys are added with a null value even when errors is empty, so the count methods
                // include samples and compounds that have no flags.
                if (!_bysampleQuantFlagErrorsCache.TryGetValue(sampleFilename, out entry))
                {
                    _bysampleQuantFlagErrorsCache.Add(sampleFilename, null);
                }

                // Add compound name entry if needed.
                Dictionary<string, List<InsightParam.QuantFlagError>> cEntry;
                if (!_bycompoundQuantFlagErrorsCache.TryGetValue(compoundName, out cEntry))
                {
                    _bycompoundQuantFlagErrorsCache.Add(compoundName, null);
                }

                // Update the cache if at least one flag was set.
                if (errors.Count > 0)
                {
                    // Create sample file name dictionary if required.
                    if (entry == null)
                    {
                        entry = new Dictionary<string, List<InsightParam.QuantFlagError>>(1);
                        _bysampleQuantFlagErrorsCache[sampleFilename] = entry;
                    }

                    // Create compound name dictionary if required.
                    if (cEntry == null)
                    {
                        cEntry = new Dictionary<string, List<InsightParam.QuantFlagError>>(1);
                        _bycompoundQuantFlagErrorsCache[compoundName] = cEntry;
                    }

                    // Output to both caches sharing the same list.
                    entry[compoundName] = errors;
                    cEntry[sampleFilename] = errors;
                }
            }

            /// <summary>
            /// Sets the flag error caches by deep copying the flag error caches from the input flag settings object.
            /// </summary>
            /// <param name="flagResultsObj">flag results object to copy</param>
            public void SetFlagErrorCaches(FlagResultsObject flagResultsObj)
            {
                Copy(flagResultsObj);
            }

            /// <summary>
            /// Removes the cached flag errors for any matching filenames and compound names
            /// </summary>
            /// <param name="sampleFilename">sample file name</param>
            /// <param name="compoundName">compound name</param>
            /// <remarks>Sample or compound name may be null or empty, but not both</remarks>
            public void RemoveCachedFlags(string sampleFilename = null, string compoundName = null)
            {
                // Remove all cached flags if both inputs are empty
                if (string.IsNullOrWhiteSpace(sampleFilename) && string.IsNullOrWhiteSpace(compoundName))
                {
                    _bysampleQuantFlagErrorsCache.Clear();
                    _bycompoundQuantFlagErrorsCache.Clear();
                    return;
                }

                // Can remove only if there is a new reference
                // Return new data structure if flags were removed

                // Sample data first
                _bysampleQuantFlagErrorsCache = RemoveCachedFlags(sampleFilename, compoundName, _bysampleQuantFlagErrorsCache);

                // Compound data after
                _bycompoundQuantFlagErrorsCache = RemoveCachedFlags(sampleFilename, compoundName, _bycompoundQuantFlagErrorsCache);
            }

            /// <summary>
            /// Updates the cached flag settings.
            /// </summary>
            /// <param name="flagConditions">flag conditions</param>
            /// <param name="sampleTypeMap">sample type map</param>
            public void UpdateCachedFlagSettings(FlagConditionsObject flagConditions, IDictionary<string, string> sampleTypeMap)
            {
                // Does nothing when there are no conditions or the sample type map is empty.
                if (flagConditions != null && sampleTypeMap != null && sampleTypeMap.Count > 0)
                {
                    UpdateSampleCachedFlagSettings(flagConditions, sampleTypeMap);
                    UpdateCompoundCachedFlagSettings(flagConditions, sampleTypeMap);
                }
            }
            #endregion

            #region Xml tag default methods

            /// <summary>
            /// Attempts to load data serialized in an Xml format.
            /// </summary>
            /// <param name="createAuditData">true to create Audit Trail data, false to not create Audit Trail data</param>
            /// <remarks>Called by the parent InsightObject</remarks>
            internal override void OnLoadData(bool createAuditData)
            {
                // Cleared first so a node that is missing or empty leaves empty caches rather than
                // stale data.
                Initialize();

                XmlNode flagResultsNode = _parentInsightObj.GetNode(FlagResultsTag);

                if (flagResultsNode != null && !string.IsNullOrWhiteSpace(flagResultsNode.InnerXml))
                {
                    // A missing version attribute defaults to int.MaxValue and is rejected by the
                    // next check, so an untagged non-empty node cannot be loaded.
                    int flagResultsVersion = XmlHelper.GetAttributeIntValue((XmlAttribute)flagResultsNode.Attributes.GetNamedItem(FlagResultsVersionTag), int.MaxValue);
                    if (flagResultsVersion > CurrentFlagResultsVersion)
                    {
                        throw new System.NotImplementedException(string.Format("flag_results XML is version {0}, only supported up to version {1}", flagResultsVersion, CurrentFlagResultsVersion));
                    }

                    LoadFlagErrorCache(flagResultsNode, SampleFlagErrorCacheTag, _bysampleQuantFlagErrorsCache, flagResultsVersion);
                    LoadFlagErrorCache(flagResultsNode, CompoundFlagErrorCacheTag, _bycompoundQuantFlagErrorsCache, flagResultsVersion);
                    // Runs after both caches are loaded, so data from the sample cache can reach
                    // the compound cache.
                    CopySampleFlagErrorsToCompoundCache();

                    // Version 1 files kept default flag settings here; from version 2 they are
                    // stored elsewhere.
                    DefaultFlagSettingsUsed = flagResultsVersion < 2; // default flag settings moved to flag_settings in v2
                }
            }

            /// <summary>
            /// Write the Xml represenation of the data held in this object.
            /// </summary>
            /// <remarks>Called by the parent InsightObject.</remarks>
            internal override void OnGetData()
            {
                _parentInsightObj.ProjectWriter.WriteStartElement(FlagResultsTag);
                // The written version must stay equal to CurrentFlagResultsVersion, or the load
                // check will refuse files this code saved.
                _parentInsightObj.ProjectWriter.WriteAttributeString(FlagResultsVersionTag, CurrentFlagResultsVersion.ToString(CultureInfo.InvariantCulture));

                WriteFlagErrorCache(SampleFlagErrorCacheTag, _bysampleQuantFlagErrorsCache);
                WriteFlagErrorCache(CompoundFlagErrorCacheTag, _bycompoundQuantFlagErrorsCache);

                _parentInsightObj.ProjectWriter.WriteEndElement();
            }

            /// <summary>
            /// GetsAuditTrailData.
            /// </summary>
            /// <remarks>Called by the parent InsightObject.</remarks>
            internal override void OnGetCurrentAuditTrailList()
            {
                throw new System.NotImplementedException("Flag result information is not included in the audit trail.");
            }

            /// <summary>
            /// Clear Audit Trail data and indicate all data not modified.
            /// </summary>
            /// <remarks>Called by the parent InsightObject.</remarks>
            internal override void OnClearModifiedFlagAndAuditTrail()
            {
                throw new System.NotImplementedException("Flag result information is not included in the audit trail.");
            }

            /// <summary>
            /// Close the Insight Data.
            /// </summary>
            /// <remarks>Called by the parent InsightObject.</remarks>
            internal override void OnClose()
            {
                Initialize();
            }
            #endregion

            #region Protecteds

            /// <summary>
            /// Copies the rhs over any existing content
            /// </summary>
            /// <param name="rhs">Instance to copy</param>
            protected void Copy(FlagResultsObject rhs)
            {
                // Deep copies, so later cache edits on either object do not reach the other;
                // QuantFlagError copy constructor used per item.
                _bysampleQuantFlagErrorsCache = CopyCachedFlags(rhs._bysampleQuantFlagErrorsCache);
                _bycompoundQuantFlagErrorsCache = CopyCachedFlags(rhs._bycompoundQuantFlagErrorsCache);
                DefaultFlagSettingsUsed = rhs.DefaultFlagSettingsUsed;
            }
            #endregion

            #region Privates

            #region General static methods

            /// <summary>
            /// Performs deep copy of the input flag error caches.
            /// </summary>
            /// <param name="copyFlagErrorsCaches">flag error caches to copy</param>
            /// <returns>copied flag error caches</returns>
            private static Dictionary<string, Dictionary<string, List<InsightParam.QuantFlagError>>> CopyCachedFlags(Dictionary<string, Dictionary<string, List<InsightParam.QuantFlagError>>> copyFlagErrorsCaches)
            {
                // Null sample entries and null compound lists stay null, keeping the sparse layout
                // that CacheQuantFlagErrors creates.
                Dictionary<string, Dictionary<string, List<InsightParam.QuantFlagError>>> cache = new Dictionary<string, Dictionary<string, List<InsightParam.QuantFlagError>>>(copyFlagErrorsCaches.Count);

                foreach (var filenameEntry in copyFlagErrorsCaches)
                {
                    Dictionary<string, List<InsightParam.QuantFlagError>> filenameDict = null;
                    if (filenameEntry.Value != null)
                    {
                        filenameDict = new Dictionary<string, List<InsightParam.QuantFlagError>>(filenameEntry.Value.Count);

                        foreach (var compoundEntry in filenameEntry.Value)
                        {
                            // Create new list
                            List<InsightParam.QuantFlagError> compoundList = null;
                            if (compoundEntry.Value != null)
                            {
                                compoundList = new List<InsightParam.QuantFlagError>(compoundEntry.Value.Count);

                                // Make deep copies of each flag within the list
                                foreach (var qfe in compoundEntry.Value)
                                {
                                    compoundList.Add(new InsightParam.QuantFlagError(qfe));
                                }                                    
                            }

                            // Set list in compound name dictionary
                            filenameDict.Add(compoundEntry.Key, compoundList);
                        }
                    }

                    // Set filename dictionary in cache
                    cache.Add(filenameEntry.Key, filenameDict);
                }

                return cache;
            }

            /// <summary>
            /// Remove Cached Flags from the given source (sample or compound) and remove from those flags from the target (targeted for compound or sample)
            /// </summary>
            /// <param name="sampleFilename">File name for the sample or empty if looking for compounds only</param>
            /// <param name="compoundName">Name for the compound or empty if looking for samples only</param>
            /// <param name="quantFlagErrorsCache">Cache object to modify</param>
            /// <returns>A new data structure with the matching records removed</returns>
            /// <remarks>
            /// Rebuilds a potentially sparse data structure that may contain empty lists
            /// List / Array fill may be costly if there are potentialy a lot of sample files with new compounds
            /// Collection may contain null entries, originally inherited from FlagSettings cache, that are kept as they are
            /// </remarks>
            private static Dictionary<string, Dictionary<string, List<InsightParam.QuantFlagError>>> RemoveCachedFlags(string sampleFilename, string compoundName, Dictionary<string, Dictionary<string, List<InsightParam.QuantFlagError>>> quantFlagErrorsCache)
            {
                // Returns a new structure. Null sample entries are kept; compounds and samples
                // left empty after filtering are dropped.
                Dictionary<string, Dictionary<string, List<InsightParam.QuantFlagError>>> newCollection = new Dictionary<string, Dictionary<string, List<InsightParam.QuantFlagError>>>();

                // Loop over all sample names
                foreach (var cacheSampleName in quantFlagErrorsCache)
                {
                    // Always copy empty cache records over as empty records
                    if (cacheSampleName.Value == null)
                    {
                        newCollection.Add(cacheSampleName.Key, cacheSampleName.Value);
                        continue;
                    }

                    // Loop over compounds within the sample
                    Dictionary<string, List<InsightParam.QuantFlagError>> newSampleDict = new Dictionary<string, List<InsightParam.QuantFlagError>>();
                    foreach (var cacheCompoundName in cacheSampleName.Value)
                    {
                        List<InsightParam.QuantFlagError> compoundList = new List<InsightParam.QuantFlagError>();

                        // Loop over flags within compound / sample
                        foreach (var cacheFlagError in cacheCompoundName.Value)
                        {
                            // Skip removed items
                            if (!string.IsNullOrWhiteSpace(sampleFilename) && // sample name valid
                                (string.IsNullOrWhiteSpace(cacheFlagError.SampleFilename) || // sample name not set
                                 sampleFilename == cacheFlagError.SampleFilename)) // or matches
                            {
                                continue;
                            }

                            // Skip removed items
                            if (!string.IsNullOrWhiteSpace(compoundName) && // compound name valid
                                (string.IsNullOrWhiteSpace(cacheFlagError.CompoundName) || // compound name not set
                                 compoundName == cacheFlagError.CompoundName)) // or matches
                            {
                                continue;
                            }

                            // Copy over the remaining records to a list
                            compoundList.Add(cacheFlagError);
                        }

                        // Add the list if it has something in it
                        if (compoundList.Count > 0)
                            newSampleDict.Add(cacheCompoundName.Key, compoundList);
                    }

                    // If the sample has something in it, keep it
                    if (newSampleDict.Count > 0)
                        newCollection.Add(cacheSampleName.Key, newSampleDict);
                }

                return newCollection;
            }

            /// <summary>
            /// Gets the sample type of a specific sample file from the sample file type map.
            /// </summary>
            /// <param name="sampleTypeMap">sample file path to sample file type map</param>
            /// <param name="sampleFilePath">sample file path</param>
            /// <returns>sample file type</returns>
            private static string GetSampleType(IDictionary<string, string> sampleTypeMap, string sampleFilePath)
            {
                // Paths are compared case-insensitively by a linear scan; returns null when no key
                // matches.
                foreach (var p in sampleTypeMap)
                {
                    if (string.Equals(p.Key, sampleFilePath, StringComparison.OrdinalIgnoreCase))
                    {
                        return p.Value;
                    }
                }

                return null;
            }

            /// <summary>
            /// Update the flag settings for a list of quantitative flag errors.
            /// </summary>
            /// <param name="flagConditions">flag conditions</param>
            /// <param name="sampleType">sample type</param>
            /// <param name="quantFlagErrors">quantitative flag error list</param>
            private static void UpdateFlagSetting(
                FlagConditionsObject flagConditions, string sampleType, IList<InsightParam.QuantFlagError> quantFlagErrors)
            {
                if (quantFlagErrors != null)
                {
                    foreach (var qfe in quantFlagErrors)
                    {
                        InsightParam.QuantFlagSetting setting;
                        var state =
                            flagConditions.GetCompoundFlagSetting(
                                sampleType, qfe.CompoundName, null, qfe.ID, out setting);
                        // Only flags that are found and not switched off by default take the
                        // sample type and setting; all others keep their old values.
                        if (state != CompoundFlagState.FlagNotFound &&
                            state != CompoundFlagState.FlagDefaultOff)
                        {
                            qfe.SampleType = sampleType;
                            qfe.SetQuantFlag(setting);
                        }
                    }
                }
            }
            #endregion

            #endregion
        }
    }
}
