using Calvetix.LabSolutions.IO.Insight;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using System.IO.Compression;


namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject : InsightStorage
    {
		public partial class QualitativeSettingsObject : InsightObjectComponent
	{
		#region Internal enumerations

		/// <summary>
		/// Qualitative Compound Name type
		/// </summary>
		public enum CompoundNameType
		{
			TargetName,
			LibCompoundName
		}

		/// <summary>
		/// Qualitative level factor type
		/// </summary>
		public enum LevelFactorType
		{
			VeryLow = 1,
			Low = 5,
			Medium = 10,
			High = 20,
			VeryHigh = 1000
		}

		/// <summary>
		/// Libraty search hit order type
		/// </summary>
		public enum LibraryHitOrderType
		{
			Similarity,
			Score
		}
		#endregion

		#region Public properties

		/// <summary>
		/// Library hit order property
		/// </summary>
		public LibraryHitOrderType LibraryHitOrder
			{
				get; private set;
			}

			/// <summary>
			/// Qualitative default preferred compound name property
			/// </summary>
			public CompoundNameType DefaultPreferredCompoundName
			{
				get; private set;
			}
			#endregion

			#region Private properties
			/// <summary>
			/// Loaded flag for apply compound screening
			/// </summary>
			private bool? ApplyCompoundScreeningLoaded { get; set; }

			/// <summary>
			/// Loaded flag for apply library search
			/// </summary>
			private bool? ApplyLibrarySearchLoaded { get; set; }

			/// <summary>
			/// Loaded flag for keep added manual results
			/// </summary>
			private bool? KeepAddedManualResultsLoaded { get; set; }

			/// <summary>
			/// Loaded flag for perform proc when results manually added
			/// </summary>
			private bool? PerformProcWhenResultsManuallyAddedLoaded { get; set; }

			/// <summary>
			/// Loaded flag for maximum penalty
			/// </summary>
			private int? MaximumPenaltyLoaded { get; set; }

			/// <summary>
			/// Loaded flag for penalty to use if no RI in library
			/// </summary>
			private int? PenaltyToUseIfNoRIInLibraryLoaded { get; set; }

			/// <summary>
			/// Loaded flag for level factor
			/// </summary>
			private LevelFactorType? LevelFactorLoaded { get; set; }

            /// <summary>
            /// Loaded flag for RI window A
            /// </summary>
            private int? RIWindowALoaded { get; set; }

            /// <summary>
            /// Loaded flag for RI window B
            /// </summary>
            private int? RIWindowBLoaded { get; set; }

            /// <summary>
            /// Loaded flag for mimimum score
            /// </summary>
            private int? MinimumScoreLoaded { get; set; }

			/// <summary>
			/// Loaded flag for library hit order
			/// </summary>
			private LibraryHitOrderType? LibraryHitOrderLoaded { get; set; }

			/// <summary>
			/// Loaded flag for default preferred compound name
			/// </summary>
			private CompoundNameType? DefaultPreferredCompoundNameLoaded { get; set; }
			#endregion

			#region Internal methods

			/// <summary>
			/// Set all qualitative setting from parameter
			/// </summary>
			/// <param name="qualitativeparams">Qualitative settings object</param>
			public void SetQualitativeSettings(QualitativeSettingsObject qualitativeparams)
		{
			// set to default first
			Initialize(false);

			// Initialize(false) runs before Copy, so values that Copy does not overwrite fall back
			// to their defaults rather than keeping earlier settings.
			Copy(qualitativeparams, false);
		}

		/// <summary>
		/// Set apply compound screening from parameter
		/// </summary>
		/// <param name="applyCompoundScreening">Apply compound screening parameter</param>
		public void SetApplyCompoundScreening(bool applyCompoundScreening)
		{
			ApplyCompoundScreening = applyCompoundScreening;
		}

		/// <summary>
		/// Set Apply library search from parameter
		/// </summary>
		/// <param name="applyLibrarySearch">Apply library search parameter</param>
		public void SetApplyLibrarySearch(bool applyLibrarySearch)
		{
			ApplyLibrarySearch = applyLibrarySearch;
		}

		/// <summary>
		/// Set keep added manual results from parameter
		/// </summary>
		/// <param name="keepAddedManualResults">Keep added manual results parameter</param>
		public void SetKeepAddedManualResults(bool keepAddedManualResults)
		{
			KeepAddedManualResults = keepAddedManualResults;
		}

		/// <summary>
		/// Set perform proc when results manually added from parameter
		/// </summary>
		/// <param name="performProcWhenResultsManuallyAdded">Perform proc when results manually added</param>
		public void SetPerformProcWhenResultsManuallyAdded(bool performProcWhenResultsManuallyAdded)
		{
			PerformProcWhenResultsManuallyAdded = performProcWhenResultsManuallyAdded;
		}

		/// <summary>
		/// Set maximum penalty from parameter
		/// </summary>
		/// <param name="maximumPenalty">Maximum penalty</param>
		public void SetMaximumPenalty(int maximumPenalty)
		{
			MaximumPenalty = maximumPenalty;
		}

		/// <summary>
		/// Set penalty to use if no RI in library from parameter
		/// </summary>
		/// <param name="penaltyToUseIfNoRIInLibrary">Penalty to use if no RI in library</param>
		public void SetPenaltyToUseIfNoRIInLibrary(int penaltyToUseIfNoRIInLibrary)
		{
			PenaltyToUseIfNoRIInLibrary = penaltyToUseIfNoRIInLibrary;
		}

		/// <summary>
		/// Set RI window A from parameter
		/// </summary>
		/// <param name="riWindowA">RI window A</param>
		public void SetRIWindowA(int riWindowA)
		{
			RIWindowA = riWindowA;
		}

        /// <summary>
        /// Set RI window B from parameter
        /// </summary>
        /// <param name="riWindowB">RI window B</param>
        public void SetRIWindowB(int riWindowB)
        {
            RIWindowB = riWindowB;
        }

        /// <summary>
        /// Set level factor from parameter
        /// </summary>
        /// <param name="levelFactor">Level factor</param>
        public void SetLevelFactor(LevelFactorType levelFactor)
		{
			LevelFactor = levelFactor;
		}

        /// <summary>
        /// Set mimimum score from parameter
        /// </summary>
        /// <param name="minimumScore">Mimimum score</param>
        public void SetMinimumScore(int minimumScore)
		{
			MinimumScore = minimumScore;
		}

		/// <summary>
		/// Set library hit order from parameter
		/// </summary>
		/// <param name="libraryHitOrder">Lbirary hit order</param>
		public void SetLibraryHitOrder(LibraryHitOrderType libraryHitOrder)
		{
			LibraryHitOrder = libraryHitOrder;
		}

		/// <summary>
		/// Set default preferred compound name from parameter
		/// </summary>
		/// <param name="defaultPreferredCompoundName">Default preferred compound name</param>
		public void SetDefaultPreferredCompoundName(
			CompoundNameType defaultPreferredCompoundName)
		{
			DefaultPreferredCompoundName = defaultPreferredCompoundName;
		}

		/// <summary>
		/// Set all properties to default
		/// </summary>
		public void SetDefaults()
		{
			Initialize(false);
		}

		#endregion

		#region Internal overridden methods

		/// <summary>
		/// Overridden method for associate with Insight object reader to load data into qualitative
		/// settings
		/// </summary>
		/// <param name="createAuditData">Flag for updating audit trail.</param>
		internal override void OnLoadData(bool createAuditData)
			{
				// Initialize all data in the qualitative component to default
				Initialize(true);

				// load apply compound screening
				if (!LoadApplyCompoundScreening())
				{
					// errors for loading data
					throw new FormatException("QualitativeSettingsObject:OnLoadData() LoadApplyCompoundScreening failed.");
				}

				// load apply library search
				if (!LoadApplyLibrarySearch())
				{
					// errors for loading data
					throw new FormatException("QualitativeSettingsObject:OnLoadData() LoadApplyLibrarySearch failed.");
				}

				// load keep added manual results
				if (!LoadKeepAddedManualResults())
				{
					// errors for loading data
					throw new FormatException("QualitativeSettingsObject:OnLoadData() LoadKeepAddedManualResults failed.");
				}

				// load perform proc when results manually added
				if (!LoadPerformProcWhenResultsManuallyAdded())
				{
					// errors for loading data
					throw new FormatException("QualitativeSettingsObject:OnLoadData() LoadPerformProcWhenResultsManuallyAdded failed.");
				}

				// load maximum penalty
				if (!LoadMaximumPenalty())
				{
					// errors for loading data
					throw new FormatException("QualitativeSettingsObject:OnLoadData() LoadMaximumPenalty failed.");
				}

				// load penalty to use if no RI in library
				if (!LoadPenaltyToUseIfNoRIInLibrary())
				{
					// errors for loading data
					throw new FormatException("QualitativeSettingsObject:OnLoadData() LoadPenaltyToUseIfNoRIInLibrary failed.");
				}

				// load level factor
				if (!LoadLevelFactor())
				{
					// errors for loading data
					throw new FormatException("QualitativeSettingsObject:OnLoadData() LoadLevelFactor failed.");
				}

				// load RI window A
				if (!LoadRIWindowA())
				{
					// errors for loading data
					throw new FormatException("QualitativeSettingsObject:OnLoadData() LoadRIWindowA failed.");
				}

                // load RI window B
                if (!LoadRIWindowB())
                {
                    // errors for loading data
                    throw new FormatException("QualitativeSettingsObject:OnLoadData() LoadRIWindowB failed.");
                }

                // load mimimum score
                if (!LoadMinimumScore())
				{
					// errors for loading data
					throw new FormatException("QualitativeSettingsObject:OnLoadData() LoadMinimumScore failed.");
				}

				// load library hit order
				if (!LoadLibraryHitOrder())
				{
					// errors for loading data
					throw new FormatException("QualitativeSettingsObject:OnLoadData() LoadLibraryHitOrder failed.");
				}

				// load default preferred compound name
				if (!LoadDefaultPreferredCompoundName())
				{
					// errors for loading data
					throw new FormatException("QualitativeSettingsObject:OnLoadData() LoadDefaultPreferredCompoundName failed.");
				}

				// create copies for audit trail
				if (createAuditData)
				{
					// The loaded copies are taken only after every value has been read. If any
					// Load step throws, they keep whatever values they held before, for instance
					// null after Initialize(true), and OnGetCurrentAuditTrailList then logs
					// nothing.
					InitializeAuditTrailData();
				}
			}

			/// <summary>
			/// Initialize the audit trail date members.
			/// </summary>
			private void InitializeAuditTrailData()
			{
				// create audit trail data
				ApplyCompoundScreeningLoaded = ApplyCompoundScreening;
				ApplyLibrarySearchLoaded = ApplyLibrarySearch;
				KeepAddedManualResultsLoaded = KeepAddedManualResults;
				PerformProcWhenResultsManuallyAddedLoaded = PerformProcWhenResultsManuallyAdded;
				MaximumPenaltyLoaded = MaximumPenalty;
				PenaltyToUseIfNoRIInLibraryLoaded = PenaltyToUseIfNoRIInLibrary;
				LevelFactorLoaded = LevelFactor;
				RIWindowALoaded = RIWindowA;
                RIWindowBLoaded = RIWindowB;
                MinimumScoreLoaded = MinimumScore;
				LibraryHitOrderLoaded = LibraryHitOrder;
				DefaultPreferredCompoundNameLoaded = DefaultPreferredCompoundName;
			}

			/// <summary>
			/// Overridden method for associate with Insight object writer,
			/// which is invoked when writing Insight XML file.
			/// </summary>
			internal override void OnGetData()
			{
				// The writer stays untouched when the tag is null or empty, so this component then
				// adds nothing to the file.
				if (!String.IsNullOrEmpty(QualitativeSettingsTag))
				{
					_parentInsightObj.ProjectWriter.WriteStartElement(QualitativeSettingsTag);
					// InvariantCulture keeps the text in a form that TryParse can read back on any
					// machine locale, for example "True" and "20".
					_parentInsightObj.ProjectWriter.WriteElementString(ApplyCompoundScreeningTag, ApplyCompoundScreening.ToString(CultureInfo.InvariantCulture));
					_parentInsightObj.ProjectWriter.WriteElementString(ApplyLibrarySearchTag, ApplyLibrarySearch.ToString(CultureInfo.InvariantCulture));
					_parentInsightObj.ProjectWriter.WriteElementString(KeepAddedManualResultsTag, KeepAddedManualResults.ToString(CultureInfo.InvariantCulture));
					_parentInsightObj.ProjectWriter.WriteElementString(PerformProcWhenResultsManuallyAddedTag, PerformProcWhenResultsManuallyAdded.ToString(CultureInfo.InvariantCulture));
					_parentInsightObj.ProjectWriter.WriteElementString(MaximumPenaltyTag, MaximumPenalty.ToString(CultureInfo.InvariantCulture));
					_parentInsightObj.ProjectWriter.WriteElementString(PenaltyToUseIfNoRIInLibraryTag, PenaltyToUseIfNoRIInLibrary.ToString(CultureInfo.InvariantCulture));
					// Enums are written as their integer values, for example High as 20, because
					// the Load methods read them back with Int32.TryParse. Writing the member
					// names would make every later load fail.
					_parentInsightObj.ProjectWriter.WriteElementString(LevelFactorTag, ((int)LevelFactor).ToString(CultureInfo.InvariantCulture));
					_parentInsightObj.ProjectWriter.WriteElementString(RIWindowATag, RIWindowA.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(RIWindowBTag, RIWindowB.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(MinimumScoreTag, MinimumScore.ToString(CultureInfo.InvariantCulture));
					_parentInsightObj.ProjectWriter.WriteElementString(LibraryHitOrderTag, ((int)LibraryHitOrder).ToString(CultureInfo.InvariantCulture));
					_parentInsightObj.ProjectWriter.WriteElementString(DefaultPreferredCompoundNameTag, ((int)DefaultPreferredCompoundName).ToString(CultureInfo.InvariantCulture));
					_parentInsightObj.ProjectWriter.WriteEndElement();
				}
			}

			/// <summary>
			/// Overridden method for associate with Insight object writer,
			/// which is invoked to retrieve current audit trail list.
			/// </summary>
			internal override void OnGetCurrentAuditTrailList()
			{
				// check if the data has been loaded
				if (ApplyCompoundScreeningLoaded == null
					|| ApplyLibrarySearchLoaded == null
					|| KeepAddedManualResultsLoaded == null
					|| PerformProcWhenResultsManuallyAddedLoaded == null
					|| MaximumPenaltyLoaded == null
					|| RIWindowALoaded == null
					|| RIWindowBLoaded == null
					|| LevelFactorLoaded == null
					|| PenaltyToUseIfNoRIInLibraryLoaded == null
					|| MinimumScoreLoaded == null
					|| LibraryHitOrderLoaded == null
					|| DefaultPreferredCompoundNameLoaded == null
					)
				{
					// there was no data loaded
					return;
				}

				// check apply compound screening
				if (ApplyCompoundScreeningLoaded != ApplyCompoundScreening)
				{
					// add to audittrail
					var strFormat = "{0} -> {1}";
					string applyCompoundScreeningAuditTrailItem = String.Format(strFormat, (ApplyCompoundScreeningLoaded == true) ? InsightParam.InsightResource.OnString : InsightParam.InsightResource.OffString, (ApplyCompoundScreening == true) ? InsightParam.InsightResource.OnString : InsightParam.InsightResource.OffString);
					_parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.QualitativeParametersGroupId, InsightParam.InsightResource.QualitativeSectionId
						, InsightParam.InsightResource.ApplyCompoundScreeningId, applyCompoundScreeningAuditTrailItem);
				}

				// check apply library search
				if (ApplyLibrarySearchLoaded != ApplyLibrarySearch)
				{
					// add to audittrail
					var strFormat = "{0} -> {1}";
					string applyLibrarySearchAuditTrailItem = String.Format(strFormat, (ApplyLibrarySearchLoaded == true) ? InsightParam.InsightResource.OnString : InsightParam.InsightResource.OffString, (ApplyLibrarySearch == true) ? InsightParam.InsightResource.OnString : InsightParam.InsightResource.OffString);
					_parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.QualitativeParametersGroupId, InsightParam.InsightResource.QualitativeSectionId
						, InsightParam.InsightResource.ApplyLibrarySearchId, applyLibrarySearchAuditTrailItem);
				}

				// check keep added manual results
				if (KeepAddedManualResultsLoaded != KeepAddedManualResults)
				{
					// add to audittrail
					var strFormat = "{0} -> {1}";
					string keepAddedManualResultsAuditTrailItem = String.Format(strFormat, (KeepAddedManualResultsLoaded == true) ? InsightParam.InsightResource.OnString : InsightParam.InsightResource.OffString, (KeepAddedManualResults == true) ? InsightParam.InsightResource.OnString : InsightParam.InsightResource.OffString);
					_parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.QualitativeParametersGroupId, InsightParam.InsightResource.QualitativeSectionId
						, InsightParam.InsightResource.KeepAddedManualResultsId, keepAddedManualResultsAuditTrailItem);
				}

				// check perform proc when results manually added
				if (PerformProcWhenResultsManuallyAddedLoaded != PerformProcWhenResultsManuallyAdded)
				{
					// add to audittrail
					var strFormat = "{0} -> {1}";
					string performProcWhenResultsManuallyAddedAuditTrailItem = String.Format(strFormat, (PerformProcWhenResultsManuallyAddedLoaded == true) ? InsightParam.InsightResource.OnString : InsightParam.InsightResource.OffString, (PerformProcWhenResultsManuallyAdded == true) ? InsightParam.InsightResource.OnString : InsightParam.InsightResource.OffString);
					_parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.QualitativeParametersGroupId, InsightParam.InsightResource.QualitativeSectionId
						, InsightParam.InsightResource.PerformProcWhenResultsManuallyAddedId, performProcWhenResultsManuallyAddedAuditTrailItem);
				}

				// check maximum penalty
				if (MaximumPenaltyLoaded != MaximumPenalty)
				{
					// add to audittrail
					var strFormat = "{0} -> {1}";
					string maximumPenaltyAuditTrailItem = String.Format(strFormat, MaximumPenaltyLoaded, MaximumPenalty);
					_parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.QualitativeParametersGroupId, InsightParam.InsightResource.LibrarySearchParametersSectionId
						, InsightParam.InsightResource.MaximumPenaltyId, maximumPenaltyAuditTrailItem);
				}

				// check penalty to use if no RI in library
				if (PenaltyToUseIfNoRIInLibraryLoaded != PenaltyToUseIfNoRIInLibrary)
				{
					// add to audittrail
					var strFormat = "{0} -> {1}";
					string penaltyToUseIfNoRIInLibraryAuditTrailItem = String.Format(strFormat, PenaltyToUseIfNoRIInLibraryLoaded, PenaltyToUseIfNoRIInLibrary);
					_parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.QualitativeParametersGroupId, InsightParam.InsightResource.LibrarySearchParametersSectionId
						, InsightParam.InsightResource.PenaltyToUseIfNoRIInLibraryId, penaltyToUseIfNoRIInLibraryAuditTrailItem);
				}

				// check level factor
				if (LevelFactorLoaded != LevelFactor)
				{
					// add to audittrail
					var strFormat = "{0} -> {1}";
					// The cast is safe because the null check at the top returns early if this
					// value was never loaded.
					string levelFactorAuditTrailItem = String.Format(strFormat, LevelFactorTypeToString((LevelFactorType)LevelFactorLoaded), LevelFactorTypeToString(LevelFactor));
					_parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.QualitativeParametersGroupId, InsightParam.InsightResource.LibrarySearchParametersSectionId
						, InsightParam.InsightResource.LevelFactorId, levelFactorAuditTrailItem);
				}
				// check RI window
				if (RIWindowALoaded != RIWindowA || RIWindowBLoaded != RIWindowB)
				{
					// add to audittrail
					var strFormat = "{0} + {1} x 0.01 x RI -> {2} + {3} x 0.01 x RI";
					// Both loaded values are known to be non-null here because of the check at the
					// top, so the nullable arguments format as plain numbers.
					string rIWindowAuditTrailItem = String.Format(strFormat, RIWindowBLoaded, RIWindowALoaded, RIWindowB, RIWindowA);
					_parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.QualitativeParametersGroupId, InsightParam.InsightResource.LibrarySearchParametersSectionId
						, InsightParam.InsightResource.RIWindowId, rIWindowAuditTrailItem);
				}

				// check mimimum score
				if (MinimumScoreLoaded != MinimumScore)
				{
					// add to audittrail
					var strFormat = "{0} -> {1}";
					string minimumScoreAuditTrailItem = String.Format(strFormat, MinimumScoreLoaded, MinimumScore);
					_parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.QualitativeParametersGroupId, InsightParam.InsightResource.LibrarySearchParametersSectionId
						, InsightParam.InsightResource.MinimumScoreId, minimumScoreAuditTrailItem);
				}

				// check library hit order
				if (LibraryHitOrderLoaded != LibraryHitOrder)
				{
					// add to audittrail
					var strFormat = "{0} -> {1}";
					string libraryHitOrderAuditTrailItem = String.Format(strFormat, LibraryHitOrderTypeToString((LibraryHitOrderType)LibraryHitOrderLoaded), LibraryHitOrderTypeToString(LibraryHitOrder));
					_parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.QualitativeParametersGroupId, InsightParam.InsightResource.LibrarySearchParametersSectionId
						, InsightParam.InsightResource.LibraryHitOrderId, libraryHitOrderAuditTrailItem);
				}

				// check default preferred compound name
				if (DefaultPreferredCompoundNameLoaded != DefaultPreferredCompoundName)
				{
					// add to audittrail
					var strFormat = "{0} -> {1}";
					string defaultPreferredCompoundNameAuditTrailItem = String.Format(strFormat, CompoundNameTypeToString((CompoundNameType)DefaultPreferredCompoundNameLoaded), CompoundNameTypeToString(DefaultPreferredCompoundName));
					_parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.QualitativeParametersGroupId, InsightParam.InsightResource.QualitativeSectionId
						, InsightParam.InsightResource.DefaultPreferredCompoundNameId, defaultPreferredCompoundNameAuditTrailItem);
				}
			}

			/// <summary>
			/// Convert level factor type to string constant
			/// </summary>
			/// <param name="levelFactorType">level factor to convert</param>
			/// <returns></returns>
			private string LevelFactorTypeToString(LevelFactorType levelFactorType)
		{
			var levelFactorString = String.Empty;
			switch (levelFactorType)
			{
				case LevelFactorType.VeryLow:
					levelFactorString = InsightParam.InsightResource.LevelFactorTypeVeryLowString;
					break;

				case LevelFactorType.Low:
					levelFactorString = InsightParam.InsightResource.LevelFactorTypeLowString;
					break;

				case LevelFactorType.Medium:
					levelFactorString = InsightParam.InsightResource.LevelFactorTypeMediumString;
					break;

				case LevelFactorType.High:
					levelFactorString = InsightParam.InsightResource.LevelFactorTypeHighString;
					break;

				case LevelFactorType.VeryHigh:
					levelFactorString = InsightParam.InsightResource.LevelFactorTypeVeryHighString;
					break;

			}

			return levelFactorString;
		}

		/// <summary>
		/// Convert library hit order type to string constant
		/// </summary>
		/// <param name="libraryHitOrderType">library hit order to convert</param>
		/// <returns></returns>
		private string LibraryHitOrderTypeToString(LibraryHitOrderType libraryHitOrderType)
		{
			var libraryHitOrderString = String.Empty;
			switch (libraryHitOrderType)
			{
				case LibraryHitOrderType.Similarity:
					libraryHitOrderString = InsightParam.InsightResource.LibraryHitOrderTypeSimilarityString;
					break;

				case LibraryHitOrderType.Score:
					libraryHitOrderString = InsightParam.InsightResource.LibraryHitOrderTypeScoreString;
					break;

			}

			return libraryHitOrderString;
		}

		/// <summary>
		/// Convert compound name type to string constant
		/// </summary>
		/// <param name="compoundNameType">compound name type to convert</param>
		/// <returns></returns>
		private string CompoundNameTypeToString(CompoundNameType compoundNameType)
		{
			var compoundNameString = String.Empty;
			switch (compoundNameType)
			{
				case CompoundNameType.TargetName:
					compoundNameString = InsightParam.InsightResource.TargetNameString;
					break;

				case CompoundNameType.LibCompoundName:
					compoundNameString = InsightParam.InsightResource.LibCompoundNameString;
					break;

				// Unlike the other two converters, which return an empty string for unknown
				// values, this one throws.
				default:
					throw new ArgumentException(string.Format("QualitativeSettingsObject:CompoundNameTypeToString() failed. An unsupported CompoundNameType was specified: {0}.", compoundNameType));
			}

			return compoundNameString;
		}

		/// <summary>
		/// Overridden method for associate with Insight object writer,
		/// which is invoked when Insight XML file is written successfully.
		/// </summary>
		internal override void OnClearModifiedFlagAndAuditTrail()
		{
			// After a successful write, the current values become the new baseline, so the next
			// audit list reports only changes made after this save.
			InitializeAuditTrailData();
		}

		/// <summary>
		/// Overridden method for associate with Insight object reader,
		/// which is invoked when Insight XML file is not successfully loaded
		/// and Insight object reader is going to destory the Insight object.
		/// </summary>
		internal override void OnClose()
		{
			// Initialize all properties in the qualitative component to default
			Initialize(true);
		}

		/// <summary>
		/// Load apply compound screening
		/// </summary>
		/// <returns>True: parsing success</returns>
		private bool LoadApplyCompoundScreening()
		{
			bool loadStatus = false;
			// Files older than version 3 carry no qualitative settings node, so loading reports
			// success and leaves the value set by Initialize(true). From version 3 on, a missing
			// node or text that Boolean.TryParse rejects (it accepts "True"/"False" in any case)
			// returns false, and OnLoadData then throws FormatException.
			if (_parentInsightObj.InsightObjectVersion > 2)
			{
				XmlNode applyCompoundScreeningNode = _parentInsightObj.GetNode(QualitativeSettingsTag + "/" + ApplyCompoundScreeningTag);
				bool applyCompoundScreening;
				if (applyCompoundScreeningNode != null
					&& Boolean.TryParse(applyCompoundScreeningNode.InnerXml, out applyCompoundScreening))
				{
					// Success
					ApplyCompoundScreening = applyCompoundScreening;
					loadStatus = true;
				}
			}
			else
			{
				loadStatus = true;
			}
			return (loadStatus);
		}

		/// <summary>
		/// Load apply library search
		/// </summary>
		/// <returns>True: parsing success</returns>
		private bool LoadApplyLibrarySearch()
		{
			bool loadStatus = false;
			if (_parentInsightObj.InsightObjectVersion > 2)
			{
				XmlNode applyLibrarySearchNode = _parentInsightObj.GetNode(QualitativeSettingsTag + "/" + ApplyLibrarySearchTag);
				bool applyLibrarySearch;
				if (applyLibrarySearchNode != null
					&& Boolean.TryParse(applyLibrarySearchNode.InnerXml, out applyLibrarySearch))
				{
					// Success
					ApplyLibrarySearch = applyLibrarySearch;
					loadStatus = true;
				}
			}
			else
			{
				loadStatus = true;
			}
			return (loadStatus);
		}

		/// <summary>
		/// Load keep added manual results
		/// </summary>
		/// <returns>True: parsing success</returns>
		private bool LoadKeepAddedManualResults()
		{
			bool loadStatus = false;
			if (_parentInsightObj.InsightObjectVersion > 2)
			{
				XmlNode keepAddedManualResultsNode = _parentInsightObj.GetNode(QualitativeSettingsTag + "/" + KeepAddedManualResultsTag);
				bool keepAddedManualResults;
				if (keepAddedManualResultsNode != null
					&& Boolean.TryParse(keepAddedManualResultsNode.InnerXml, out keepAddedManualResults))
				{
					// Success
					KeepAddedManualResults = keepAddedManualResults;
					loadStatus = true;
				}
			}
			else
			{
				loadStatus = true;
			}
			return (loadStatus);
		}

		/// <summary>
		/// Load perform proc when results manually added
		/// </summary>
		/// <returns>True: parsing success</returns>
		private bool LoadPerformProcWhenResultsManuallyAdded()
		{
			bool loadStatus = false;
			if (_parentInsightObj.InsightObjectVersion > 2)
			{
				XmlNode performProcWhenResultsManuallyAddedNode = _parentInsightObj.GetNode(QualitativeSettingsTag + "/" + PerformProcWhenResultsManuallyAddedTag);
				bool performProcWhenResultsManuallyAdded;
				if (performProcWhenResultsManuallyAddedNode != null
					&& Boolean.TryParse(performProcWhenResultsManuallyAddedNode.InnerXml, out performProcWhenResultsManuallyAdded))
				{
					// Success
					PerformProcWhenResultsManuallyAdded = performProcWhenResultsManuallyAdded;
					loadStatus = true;
				}
			}
			else
			{
				loadStatus = true;
			}
			return (loadStatus);
		}

		/// <summary>
		/// Load maximum penalty
		/// </summary>
		/// <returns>True: parsing success</returns>
		private bool LoadMaximumPenalty()
		{
			bool loadStatus = false;
			if (_parentInsightObj.InsightObjectVersion > 2)
			{
				XmlNode maximumPenaltyNode = _parentInsightObj.GetNode(QualitativeSettingsTag + "/" + MaximumPenaltyTag);
				int maximumPenalty;
				if (maximumPenaltyNode != null
					&& Int32.TryParse(maximumPenaltyNode.InnerXml, out maximumPenalty))
				{
					// Success
					MaximumPenalty = maximumPenalty;
					loadStatus = true;
				}
			}
			else
			{
				loadStatus = true;
			}
			return (loadStatus);
		}

		/// <summary>
		/// Load penalty to use if no RI in library
		/// </summary>
		/// <returns>True: parsing success</returns>
		private bool LoadPenaltyToUseIfNoRIInLibrary()
		{
			bool loadStatus = false;
			if (_parentInsightObj.InsightObjectVersion > 2)
			{
				XmlNode penaltyToUseIfNoRIInLibraryNode = _parentInsightObj.GetNode(QualitativeSettingsTag + "/" + PenaltyToUseIfNoRIInLibraryTag);
				int penaltyToUseIfNoRIInLibrary;
				if (penaltyToUseIfNoRIInLibraryNode != null
					&& Int32.TryParse(penaltyToUseIfNoRIInLibraryNode.InnerXml, out penaltyToUseIfNoRIInLibrary))
				{
					// Success
					PenaltyToUseIfNoRIInLibrary = penaltyToUseIfNoRIInLibrary;
					loadStatus = true;
				}
			}
			else
			{
				loadStatus = true;
			}
			return (loadStatus);
		}

		/// <summary>
		/// Load level factor
		/// </summary>
		/// <returns>True: parsing success</returns>
		private bool LoadLevelFactor()
		{
			bool loadStatus = false;
			if (_parentInsightObj.InsightObjectVersion > 2)
			{
				XmlNode levelFactorNode = _parentInsightObj.GetNode(QualitativeSettingsTag + "/" + LevelFactorTag);
				int levelFactor;
				if (levelFactorNode != null
					&& Int32.TryParse(levelFactorNode.InnerXml, out levelFactor))
				{
					// Success
					LevelFactor = (LevelFactorType)levelFactor;
					loadStatus = true;
				}
			}
			else
			{
				loadStatus = true;
			}
			return (loadStatus);
		}

        /// <summary>
        /// Load RI window A
        /// </summary>
        /// <returns>True: parsing success</returns>
        private bool LoadRIWindowA()
		{
			bool loadStatus = false;
			if (_parentInsightObj.InsightObjectVersion > 2)
			{
				XmlNode riWindowANode = _parentInsightObj.GetNode(QualitativeSettingsTag + "/" + RIWindowATag);
				int riWindowA;
				if (riWindowANode != null
					&& Int32.TryParse(riWindowANode.InnerXml, out riWindowA))
				{
					// Success
					RIWindowA = riWindowA;
					loadStatus = true;
				}
			}
			else
			{
				loadStatus = true;
			}
			return (loadStatus);
		}

        /// <summary>
        /// Load RI window B
        /// </summary>
        /// <returns>True: parsing success</returns>
        private bool LoadRIWindowB()
        {
            bool loadStatus = false;
            if (_parentInsightObj.InsightObjectVersion > 2)
            {
                XmlNode riWindowBNode = _parentInsightObj.GetNode(QualitativeSettingsTag + "/" + RIWindowBTag);
                int riWindowB;
                if (riWindowBNode != null
                    && Int32.TryParse(riWindowBNode.InnerXml, out riWindowB))
                {
                    // Success
                    RIWindowB = riWindowB;
                    loadStatus = true;
                }
            }
            else
            {
                loadStatus = true;
            }
            return (loadStatus);
        }

        /// <summary>
        ///  Load mimimum score
        /// </summary>
        /// <returns>True: parsing success</returns>
        private bool LoadMinimumScore()
		{
			bool loadStatus = false;
			if (_parentInsightObj.InsightObjectVersion > 2)
			{
				XmlNode minimumScoreNode = _parentInsightObj.GetNode(QualitativeSettingsTag + "/" + MinimumScoreTag);
				int minimumScore;
				if (minimumScoreNode != null
					&& Int32.TryParse(minimumScoreNode.InnerXml, out minimumScore))
				{
					// Success
					MinimumScore = minimumScore;
					loadStatus = true;
				}
				
				// Note that minimum score does not exist in version 3
				if (_parentInsightObj.InsightObjectVersion == 3)
				{
					loadStatus = true;
				}
			}
			else
			{
				loadStatus = true;
			}
			return (loadStatus);
		}

		/// <summary>
		/// Load library hit order
		/// </summary>
		/// <returns>True: parsing success</returns>
		private bool LoadLibraryHitOrder()
		{
			bool loadStatus = false;
			if (_parentInsightObj.InsightObjectVersion > 2)
			{
				XmlNode libraryHitOrderNode = _parentInsightObj.GetNode(QualitativeSettingsTag + "/" + LibraryHitOrderTag);
				int libraryHitOrder;
				if (libraryHitOrderNode != null
					&& Int32.TryParse(libraryHitOrderNode.InnerXml, out libraryHitOrder))
				{
					// Success
					LibraryHitOrder = (LibraryHitOrderType)libraryHitOrder;
					loadStatus = true;
				}
				
				// Note that library hit order does not exist in version 3
				if (_parentInsightObj.InsightObjectVersion == 3)
				{
					loadStatus = true;
				}
			}
			else
			{
				loadStatus = true;
			}
			return (loadStatus);
		}

		/// <summary>
		/// Load default preferred compound name
		/// </summary>
		/// <returns>True: parsing success</returns>
		private bool LoadDefaultPreferredCompoundName()
		{
			bool loadStatus = false;
			if (_parentInsightObj.InsightObjectVersion > 2)
			{
				XmlNode defaultPreferredCompoundNameNode = _parentInsightObj.GetNode(QualitativeSettingsTag + "/" + DefaultPreferredCompoundNameTag);
				int defaultPreferredCompoundName;
				if (defaultPreferredCompoundNameNode != null
					&& Int32.TryParse(defaultPreferredCompoundNameNode.InnerXml, out defaultPreferredCompoundName))
				{
					// Success
					DefaultPreferredCompoundName = (CompoundNameType)defaultPreferredCompoundName;
					loadStatus = true;
				}
				
				// Note that default preferred compound name does not exist in version 3
				if (_parentInsightObj.InsightObjectVersion == 3)
				{
					loadStatus = true;
				}
			}
			else
			{
				loadStatus = true;
			}
			return (loadStatus);
		}
		#endregion
	}

		public partial class ReviewStatusObject : InsightObjectComponent
		{
			private const string ReviewStatusVersionTag = "version";

			private const int Version1 = 1;
			private const int Version2 = 2;
			/// <summary>
			/// This is the review status format version that this code writes, and it equals
			/// Version2.
			/// </summary>
			private const int Version = Version2;

			private InsightObject _parentInsightObj;

			private Dictionary<String, SampleReviewStatus> _statuses;
			private Dictionary<String, SampleReviewStatus> _statusesLoaded;

			private bool _anySentStatuses;

			public ReviewStatusObject()
			{
				Initialize(true);
			}

			public ReviewStatusObject(ReviewStatusObject rhs)
				: this()
			{
				// The constructor runs this() first, so Initialize(true) has already reset the
				// fields before Copy fills them from rhs.
				Copy(rhs, true);
			}

			internal ReviewStatusObject(InsightObject insightObj)
				: this()
			{
				// This is the only constructor that sets the parent, so objects made through the
				// other constructors have a null _parentInsightObj.
				_parentInsightObj = insightObj;
			}

			public bool AnySentStatuses
			{
				get
				{
					// When _statuses is null, the result is false and nothing is cached.
					if (_anySentStatuses == false && _statuses != null)
					{
						// This runs only while no committed status has been found. Once the
						// property returns true it stays cached, even if the statuses are changed
						// later. A false result is worked out again on each call. A sample whose
						// Compounds is null counts as having no committed compound.
						_anySentStatuses = _statuses.Any(s => s.Value.Compounds != null && s.Value.Compounds.Any(c => IsReviewStatusCommitted(GetCompoundReviewStatus(s.Key, c.Key))));
					}
					return _anySentStatuses;
				}
			}

			/// <summary>
			/// Only Accepted, Complete, RerunComplete and Sent count as committed. Every other
			/// status, including any added to the enum later, returns false.
			/// </summary>
			public static Boolean IsReviewStatusCommitted(ReviewStatuses status)
			{
				switch (status)
				{
					case ReviewStatuses.Accepted:
					case ReviewStatuses.Complete:
					case ReviewStatuses.RerunComplete:
					case ReviewStatuses.Sent:
						return true;

					default:
						return false;
				}
			}
		}
	}
}
