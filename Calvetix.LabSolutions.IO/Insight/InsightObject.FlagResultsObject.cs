using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Insight.Utilities;
using Calvetix.LabSolutions.IO.Insight.Utilities.Extensions;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject
    {
        /// <summary>
        /// Class object responsible for managing flagged quant result errors associated with this object.
        /// </summary>
        public partial class FlagResultsObject : InsightObjectComponent
        {
            #region Private methods

            /// <summary>
            /// Load flag settings from a flag error cache
            /// </summary>
            /// <param name="rootNode">the root node for Flag Results</param>
            /// <param name="flagErrorCacheName">the name of the cache that will be loaded</param>
            /// <param name="flagErrorsCache">dictionary of flag errors we will be loading</param>
            private void LoadFlagErrorCache(XmlNode rootNode, string flagErrorCacheName, Dictionary<string, Dictionary<string, List<InsightParam.QuantFlagError>>> flagErrorsCache, int version)
            {
                // get the flag error cache node, this contains all of the errors for each flag
                XmlNode flagErrorCacheRoot = rootNode.SelectSingleNode(flagErrorCacheName);
                // A missing cache root makes the whole file unreadable, so it is reported as a
                // format error instead of loading an empty cache.
                if (flagErrorCacheRoot == null)
                {
                    throw new FormatException(string.Format("missing flag results node: {0}", flagErrorCacheName));
                }

                // flag to determine whether flag errors are for samples or compounds
                bool forSamples = flagErrorCacheName == SampleFlagErrorCacheTag;

                // Shared across the error, minimum and maximum reads below. Each read overwrites
                // it before use, so no value carries over between fields.
                string errorValueString = null;
                // go through all of the cached values
                foreach (XmlNode flagErrorCache in flagErrorCacheRoot.SelectNodes(FlagErrorCacheTag))
                {
                    // the flag error cache name may be the sample filename, go ahead and get it
                    string cacheName = XmlHelper.GetNodeStringValue(flagErrorCache.SelectSingleNode(NameTag));

                    // this is a sample cache, we need to adjust its name
                    if (forSamples)
                    {
                        // adjust path for older versions of this project file
                        string adjustedPath = _parentInsightObj.AdjustPathForProjectFile(cacheName);

                        // this is required to get the proper cache for this sample
                        if (File.Exists(adjustedPath) && !flagErrorsCache.ContainsKey(adjustedPath))
                        {
                            // The adjusted path replaces the stored name only when that file
                            // exists and no entry already uses it. Otherwise the stored name stays
                            // as the key, so the Add below does not collide on the adjusted path.
                            cacheName = adjustedPath;
                        }
                    }

                    // create a cache of flag errors
                    Dictionary<string, List<InsightParam.QuantFlagError>> specificFlagErrorCache = new Dictionary<string, List<InsightParam.QuantFlagError>>();

                    // go through the cached flag errors
                    foreach (XmlNode compoundFlagErrorCache in flagErrorCache.SelectNodes(FlagErrorsTag))
                    {
                        // the flag error cache name may be the compound name, go ahead and get it
                        string flagCacheName = XmlHelper.GetNodeStringValue(compoundFlagErrorCache.SelectSingleNode(NameTag));

                        // Update the filepath for flag errors in this sample file.
                        if (!forSamples)
                        {
                            // For the compound cache the inner keys are sample file paths, so they
                            // get the same project-relative adjustment as sample names.
                            flagCacheName = _parentInsightObj.AdjustPathForProjectFile(flagCacheName);
                        }

                        // create a new place for our flagged errors
                        List<InsightParam.QuantFlagError> flagErrors = null;

                        // only for sample errors
                        if (forSamples)
                        {
                            // go through each flag error
                            foreach (XmlNode flagErrorNode in compoundFlagErrorCache.SelectNodes(FlagErrorTag))
                            {
                                // create a new list for storing each flag error
                                if (flagErrors == null) { flagErrors = new List<InsightParam.QuantFlagError>(); }

                                // now we need to create an error based on some different fields
                                FlagID flagID = XmlHelper.GetNodeEnumValue<FlagID>(flagErrorNode.SelectSingleNode(IdTag), FlagID.MinConcentration);

                                // Filled by the version-dependent lookup below. Every path either
                                // assigns it or throws, so it is always set before the error is
                                // built.
                                InsightParam.QuantFlagSetting quantFlag;
                                string compoundName = XmlHelper.GetNodeStringValue(flagErrorNode.SelectSingleNode(CompoundNameTag));
                                // Default Value
                                string sampleType = String.Empty;

                                // Files of version 1 or lower store no sample type. Their flags
                                // are resolved from the default settings instead, and SampleType
                                // stays empty.
                                if (version > 1)
                                {
                                    // Figure out the sample type
                                    sampleType = XmlHelper.GetNodeStringValue(flagErrorNode.SelectSingleNode(SampleTypeTag));

                                    // get the flag setting
                                    if (this._parentInsightObj.FlagConditions.GetCompoundFlagSetting(sampleType, compoundName, null, flagID, out quantFlag) == CompoundFlagState.FlagNotFound)
                                    {
                                        // A flag error whose setting no longer exists cannot be
                                        // rebuilt, so loading stops rather than dropping the error
                                        // silently.
                                        throw new FormatException($"Flag Results:Flag setting not found {flagID.ToString()}");
                                    }

                                    // A found entry can still carry a null QuantFlag. The Unknown
                                    // fallback below is tried only for Standard samples, and the
                                    // comparison ignores case.
                                    if (quantFlag.QuantFlag == null && sampleType.Equals("Standard", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        // Primary concentration is a special case.  We to try to find the unknown config if standard is not found
                                        if (flagID == FlagID.MinConcentration ||
                                            flagID == FlagID.MinConcentrationWarning ||
                                            flagID == FlagID.MaxConcentration ||
                                            flagID == FlagID.MaxConcentrationWarning)
                                        {
                                            // The fallback is used only if Unknown has a real
                                            // QuantFlag. Otherwise the null Standard setting is
                                            // kept as found.
                                            InsightParam.QuantFlagSetting unknownSetting;
                                            if(this._parentInsightObj.FlagConditions.GetCompoundFlagSetting("Unknown", compoundName, null, flagID, out unknownSetting) != CompoundFlagState.FlagNotFound && unknownSetting.QuantFlag != null)
                                            {
                                               quantFlag = unknownSetting;
                                            }
                                        }
                                    }
                                }
                                else if (!this._parentInsightObj.FlagConditions.GetFlagDefaultSetting(flagID, out quantFlag))
                                {
                                    // No sample type in the old file, try the default setting
                                    throw new FormatException($"Flag Results:Flag setting not found {flagID.ToString()}");
                                }

                                // create the class
                                InsightParam.QuantFlagError quantFlagError = new InsightParam.QuantFlagError(quantFlag);
                                // get the error type
                                Type errorValueType = Type.GetType(XmlHelper.GetNodeStringValue(flagErrorNode.SelectSingleNode(ErrorValueTypeTag)));
                                // The stored sample path is rebased the same way as the cache
                                // keys, so lookups by the adjusted filename still match.
                                quantFlagError.SampleFilename = _parentInsightObj.AdjustPathForProjectFile(XmlHelper.GetNodeStringValue(flagErrorNode.SelectSingleNode(SampleFilenameTag)));
                                quantFlagError.SampleType = sampleType;
                                quantFlagError.CompoundName = compoundName;
                                quantFlagError.FlagField = XmlHelper.GetNodeEnumValue<SampleAndCompoundFields>(flagErrorNode.SelectSingleNode(FlagFieldTag), SampleAndCompoundFields.Flag);
                                quantFlagError.AdditionalInfo = XmlHelper.GetNodeEnumValue<AdditionalFlagInfo>(flagErrorNode.SelectSingleNode(AdditionalInfoTag), AdditionalFlagInfo.None);
                                // Error, minimum and maximum values are all converted with the
                                // recorded type using the invariant culture, matching how they are
                                // written. A blank string gives null, not a converted empty value.
                                errorValueString = XmlHelper.GetNodeStringValue(flagErrorNode.SelectSingleNode(ErrorValueTag)).UnescapeTextForXML();
                                quantFlagError.ErrorValue = !string.IsNullOrWhiteSpace(errorValueString) ? Convert.ChangeType(errorValueString, errorValueType, CultureInfo.InvariantCulture) : null;
                                errorValueString = XmlHelper.GetNodeStringValue(flagErrorNode.SelectSingleNode(MinValueTag)).UnescapeTextForXML();
                                var minErrorRange = !string.IsNullOrWhiteSpace(errorValueString) ? Convert.ChangeType(errorValueString, errorValueType, CultureInfo.InvariantCulture) : null;
                                errorValueString = XmlHelper.GetNodeStringValue(flagErrorNode.SelectSingleNode(MaxValueTag)).UnescapeTextForXML();
                                var maxErrorRange = !string.IsNullOrWhiteSpace(errorValueString) ? Convert.ChangeType(errorValueString, errorValueType, CultureInfo.InvariantCulture) : null;
                                // The range is set as a pair, so a missing minimum or maximum is
                                // passed through as null.
                                quantFlagError.SetFlagSpecificRange(minErrorRange, maxErrorRange);

                                // store it
                                flagErrors.Add(quantFlagError);
                            }
                        }

                        // store in the hash
                        specificFlagErrorCache.Add(flagCacheName, flagErrors);
                    }

                    // store in the cache
                    flagErrorsCache.Add(cacheName, specificFlagErrorCache);
                }

                // An inner list stays null when a compound entry has no flag error nodes. That is
                // always the case for the compound cache, so its inner lists are all null after
                // loading.
                return;
            }

            /// <summary>
            /// Copy the Sample errors to the compound cache.
            /// </summary>
            private void CopySampleFlagErrorsToCompoundCache()
            {
                // Sample entries are the source of the full error lists. Each compound/sample slot
                // already present in the compound cache is pointed at the same list object, not a
                // copy.
                foreach (var sampleCacheEntry in this._bysampleQuantFlagErrorsCache)
                {
                    string sampleName = sampleCacheEntry.Key;
                    if (sampleCacheEntry.Value != null)
                    {
                        foreach (var compoundCacheEntry in sampleCacheEntry.Value)
                        {
                            string compoundName = compoundCacheEntry.Key;
                            if (this._bycompoundQuantFlagErrorsCache.TryGetValue(compoundName, out Dictionary<string, List<InsightParam.QuantFlagError>> compoundCache)
                                && compoundCache != null
                                && compoundCache.ContainsKey(sampleName)
                                && compoundCacheEntry.Value != null)
                            {
                                // Only existing keys are replaced. Samples that are not already in
                                // this compound's cache are not added.
                                compoundCache[sampleName] = compoundCacheEntry.Value;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Writes the flag error cache.
            /// </summary>
            /// <param name="flagErrorsCache">the cache to write.</param>
            private void WriteFlagErrorCache(string flagErrorCacheName, Dictionary<string, Dictionary<string, List<InsightParam.QuantFlagError>>> flagErrorsCache)
            {
                // Write the root node for our flag results
                _parentInsightObj.ProjectWriter.WriteStartElement(flagErrorCacheName);

                // check once, is this the sample flag error cache?
                bool forSamples = (flagErrorCacheName == SampleFlagErrorCacheTag);

                // walk through it
                foreach (var errorCacheEntry in flagErrorsCache)
                {
                    // Each outer entry becomes one element named by its key. Null inner maps still
                    // produce an element with just the name.
                    _parentInsightObj.ProjectWriter.WriteStartElement(FlagErrorCacheTag);
                    _parentInsightObj.ProjectWriter.WriteElementString(NameTag, errorCacheEntry.Key);

                    if (errorCacheEntry.Value != null)
                    {
                        foreach (var flagErrorCache in errorCacheEntry.Value)
                        {
                            _parentInsightObj.ProjectWriter.WriteStartElement(FlagErrorsTag);
                            // Compound-cache entries are written with only a name and no error
                            // children. This mirrors the loader, which reads errors only for the
                            // sample cache.
                            _parentInsightObj.ProjectWriter.WriteElementString(NameTag, flagErrorCache.Key);

                            // only for sample flag errors
                            if (forSamples && flagErrorCache.Value != null)
                            {
                                foreach (var flagError in flagErrorCache.Value)
                                {
                                    _parentInsightObj.ProjectWriter.WriteStartElement(FlagErrorTag);

                                    object minFlagErrorRange;
                                    object maxFlagErrorRange;
                                    // The range is written as strings beside the error value. A
                                    // null value becomes an empty element, which the loader reads
                                    // back as null.
                                    flagError.GetFlagSpecificRange(out minFlagErrorRange, out maxFlagErrorRange);
                                    _parentInsightObj.ProjectWriter.WriteElementString(IdTag, flagError.ID.ToString());
                                    _parentInsightObj.ProjectWriter.WriteElementString(SampleFilenameTag, flagError.SampleFilename);
                                    _parentInsightObj.ProjectWriter.WriteElementString(SampleTypeTag, flagError.SampleType);
                                    _parentInsightObj.ProjectWriter.WriteElementString(CompoundNameTag, flagError.CompoundName);
                                    _parentInsightObj.ProjectWriter.WriteElementString(FlagFieldTag, flagError.FlagField.ToString());
                                    _parentInsightObj.ProjectWriter.WriteElementString(AdditionalInfoTag, flagError.AdditionalInfo.ToString());
                                    _parentInsightObj.ProjectWriter.WriteElementString(ErrorValueTag, ConversionHelper.ConvertValueToType<string>(flagError.ErrorValue != null ? flagError.ErrorValue : string.Empty, CultureInfo.InvariantCulture).EscapeTextForXML());
                                    _parentInsightObj.ProjectWriter.WriteElementString(MinValueTag, ConversionHelper.ConvertValueToType<string>(minFlagErrorRange != null ? minFlagErrorRange : string.Empty, CultureInfo.InvariantCulture).EscapeTextForXML());
                                    _parentInsightObj.ProjectWriter.WriteElementString(MaxValueTag, ConversionHelper.ConvertValueToType<string>(maxFlagErrorRange != null ? maxFlagErrorRange : string.Empty, CultureInfo.InvariantCulture).EscapeTextForXML());

                                    // The type name is written after the values. A null error
                                    // value records String, so on reload the empty strings stay
                                    // null and are never converted.
                                    Type errorValueType = flagError.ErrorValue != null ? flagError.ErrorValue.GetType() : string.Empty.GetType();
                                    _parentInsightObj.ProjectWriter.WriteElementString(ErrorValueTypeTag, errorValueType.ToString());

                                    _parentInsightObj.ProjectWriter.WriteEndElement();
                                }
                            }

                            // Closes the FlagErrors element. The start and end calls must stay
                            // paired with the loops above.
                            _parentInsightObj.ProjectWriter.WriteEndElement();
                        }
                    }

                    // Closes the per-cache FlagErrorCache element.
                    _parentInsightObj.ProjectWriter.WriteEndElement();
                }

                // End Flag Results
                _parentInsightObj.ProjectWriter.WriteEndElement();
            }

            /// <summary>
            /// Responsible for getting the flagged errors
            /// </summary>
            /// <param name="sampleFilename">the filename of the sample</param>
            /// <param name="compoundName">the compound name</param>
            /// <param name="nonCompoundSpecificErrors">should we include errors in this list not associated with any specific compound?</param>
            /// <returns>list of flagged quant errors</returns>
            private List<InsightParam.QuantFlagError> GetFlaggedErrors(string sampleFilename, string compoundName, bool nonCompoundSpecificErrors)
            {
                // create our error cache
                List<InsightParam.QuantFlagError> compoundFlaggedErrors = new List<InsightParam.QuantFlagError>();

                // if a filename was passed in, then get the flagged errors of that sample.
                if (!string.IsNullOrWhiteSpace(sampleFilename))
                {
                    // Looked up by the exact key stored in the cache, which may be the adjusted
                    // path set during loading.
                    Dictionary<string, List<InsightParam.QuantFlagError>> flaggedErrors;

                    // get the list of flag errors.
                    if (_bysampleQuantFlagErrorsCache.TryGetValue(sampleFilename, out flaggedErrors) && flaggedErrors != null)
                    {
                        // if no compound name is specified, then just return all of the flagged errors for this sample, we're done.
                        if (string.IsNullOrWhiteSpace(compoundName) && !nonCompoundSpecificErrors)
                        {
                            // With no compound and no non-compound request, all of the sample's
                            // lists are merged. A null inner list would make AddRange throw.
                            foreach (var flaggedErrorCache in flaggedErrors)
                            {
                                compoundFlaggedErrors.AddRange(flaggedErrorCache.Value);
                            }
                        }
                        else
                        {
                            // is there the cache for this compound
                            List<InsightParam.QuantFlagError> flaggedError;
                            // The cached list itself is returned, not a copy, so callers that
                            // modify it change the cache.
                            if (!string.IsNullOrWhiteSpace(compoundName) && flaggedErrors.TryGetValue(compoundName, out flaggedError) && flaggedError != null)
                            {
                                compoundFlaggedErrors = flaggedError;
                            }

                            // is there the cache for nonCompound specific errors?
                            if (nonCompoundSpecificErrors && flaggedErrors.TryGetValue(string.Empty, out flaggedError) && flaggedError != null)
                            {
                                // The result starts as a non-null empty list, so the copy branch
                                // below is the one that normally runs. The copy keeps the cached
                                // compound list unchanged when the non-compound errors are
                                // appended.
                                if (compoundFlaggedErrors == null)
                                {
                                    compoundFlaggedErrors = flaggedError;
                                }
                                else
                                {
                                    // This copy is needed because the list may be the cached
                                    // compound list assigned above.
                                    compoundFlaggedErrors = new List<InsightParam.QuantFlagError>(compoundFlaggedErrors);
                                    compoundFlaggedErrors.AddRange(flaggedError);
                                }
                            }
                        }
                    }

                }
                else if (!string.IsNullOrWhiteSpace(compoundName))
                {
                    // get the compound flag error cache
                    Dictionary<string, List<InsightParam.QuantFlagError>> flaggedErrors;

                    // get the list of flag errors.
                    if (_bycompoundQuantFlagErrorsCache.TryGetValue(compoundName, out flaggedErrors) && flaggedErrors != null)
                    {
                        // go through all of the flagged errors
                        foreach (var flaggedErrorCache in flaggedErrors)
                        {
                            // Compound-cache inner lists are null after loading until they are
                            // filled by copying from the sample cache, so null lists are
                            // skipped.
                            if (flaggedErrorCache.Value != null)
                            {
                                compoundFlaggedErrors.AddRange(flaggedErrorCache.Value);
                            }
                        }
                    }
                }
                else
                {
                    // get all sample flag errors
                    foreach (var sampleFlagErrorCache in _bysampleQuantFlagErrorsCache)
                    {
                        // Combines every sample's errors. The order follows dictionary
                        // enumeration.
                        if (sampleFlagErrorCache.Value != null)
                        {
                            // go through all compounds in this sample
                            foreach (var compoundFlagErrorCache in sampleFlagErrorCache.Value)
                            {
                                compoundFlaggedErrors.AddRange(compoundFlagErrorCache.Value);
                            }
                        }
                    }
                }

                // An empty list is returned when nothing matches. Null is never returned.
                return compoundFlaggedErrors;
            }

            /// <summary>
            /// initialize
            /// </summary>
            private void Initialize()
            {
                // flag errors
                _bysampleQuantFlagErrorsCache = new Dictionary<string, Dictionary<string, List<InsightParam.QuantFlagError>>>();
                // Both caches start empty. Loading uses Add, so any existing keys must be cleared
                // first or the load would throw on duplicates.
                _bycompoundQuantFlagErrorsCache = new Dictionary<string, Dictionary<string, List<InsightParam.QuantFlagError>>>();

                // default, to false
                DefaultFlagSettingsUsed = false;
            }

            /// <summary>
            /// Update the flag settings
            /// </summary>
            /// <param name="flagConditions">the new flag settings</param>
            private void UpdateSampleCachedFlagSettings(InsightObject.FlagConditionsObject flagConditions, IDictionary<string, string> sampleTypeMap)
            {
                // go through all the sample cache entries
                foreach (var sampleCacheEntry in _bysampleQuantFlagErrorsCache)
                {
                    // keep track of sample type
                    string sampleType = GetSampleType(sampleTypeMap, sampleCacheEntry.Key);

                    // Samples with no mapped sample type are skipped, so their errors keep their
                    // old flag settings.
                    if (sampleType != null && sampleCacheEntry.Value != null)
                    {
                        foreach (var compoundCacheEntry in sampleCacheEntry.Value)
                        {
                            // Samples are updated per compound list. The sample type comes from
                            // the outer sample key.
                            UpdateFlagSetting(flagConditions, sampleType, compoundCacheEntry.Value);
                        }
                    }
                }
            }

            /// <summary>
            /// Update the Compound Flag Settings
            /// </summary>
            private void UpdateCompoundCachedFlagSettings(InsightObject.FlagConditionsObject flagConditions, IDictionary<string, string> sampleTypeMap)
            {
                // go through all the compound cache entries
                foreach (var compoundCacheEntry in _bycompoundQuantFlagErrorsCache)
                {
                    // Null inner maps are skipped. Note that UpdateFlagSetting may still receive
                    // null lists for entries that were never filled from the sample cache.
                    if (compoundCacheEntry.Value != null)
                    {
                        // go through the samples for this compound
                        foreach (var sampleTypeCacheEntry in compoundCacheEntry.Value)
                        {
                            // In this cache the inner keys are sample names, so the sample type is
                            // resolved per entry rather than per compound.
                            string sampleType = GetSampleType(sampleTypeMap, sampleTypeCacheEntry.Key);

                            if (sampleType != null)
                            {
                                UpdateFlagSetting(flagConditions, sampleType, sampleTypeCacheEntry.Value);
                            }
                        }
                    }

                }
            }
            #endregion
        }
    }
}
