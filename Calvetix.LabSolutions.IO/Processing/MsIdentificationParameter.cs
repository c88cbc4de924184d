using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Processing
{
    /// <summary>
    /// Represents the parameters required for MS identification, including common parameters and compound-specific
    /// parameters.
    /// </summary>
    /// <param name="commonParameter">The common parameters used for MS identification, such as mass spectrum processing settings, target
    /// compound detection settings, and profile/centroid data type.</param>
    /// <param name="compoundParameters">The compound-specific parameters used for MS identification, such as the compoundsetting, hakeiparam, identTable.</param>
    /// <param name="colPerformParam">The column performance parameters.</param>
    public class MsIdentificationParameter(
        MsIdentificationCommonParameter commonParameter,
        List<MsIdentificationCompoundParameter> compoundParameters,
        ColPerfomParam colPerformParam)
    {
        /// <summary>
        /// Each constructor argument is checked in property order, so when several are null the
        /// first one listed is the one reported.
        /// </summary>
        public MsIdentificationCommonParameter CommonParameter { get; } = commonParameter ?? throw new ArgumentNullException(nameof(commonParameter));

        public List<MsIdentificationCompoundParameter> CompoundParameters { get; } = createCompoundParameters(compoundParameters);

        public ColPerfomParam ColPerformParam { get; } = colPerformParam ?? throw new ArgumentNullException(nameof(colPerformParam));

        /// <summary>
        /// Requires the list to be ordered by compound ID with no gaps, starting at 1, so that
        /// CompoundParameters[id - 1] is the entry for that ID.
        /// </summary>
        private static List<MsIdentificationCompoundParameter> createCompoundParameters(List<MsIdentificationCompoundParameter> compoundParameters)
        {

            if (compoundParameters == null)
            {
                throw new ArgumentNullException(nameof(compoundParameters));
            }

            // Verify IDs matche with indexes
            for (short index = 1; index <= compoundParameters.Count; index++) // ここの index は1から始まる
            {
                // Example: IDs 1, 2, 4 fail at the third entry, because 4 does not equal 3; an
                // empty list passes.
                if (compoundParameters[index - 1].Id != index) // ここの index は0から始まる
                {
                    throw new ArgumentException($"Compound ID {index} does not match the index in the {nameof(compoundParameters)}."); 
                }
            }

            // The caller's list is kept as given rather than copied, so later changes to it are
            // visible through this property.
            return compoundParameters;
        }
    }

    /// <summary>
    /// Represents the parameters required for MS identification, including mass spectrum processing, target compound
    /// detection settings, and profile/centroid data type.
    /// </summary>
    /// <param name="massSpcProcessParam">The mass spectrum processing parameters for MS identification. These parameters control how the mass
    /// spectrum data is processed, such as noise reduction and data transformation settings.</param>
    /// <param name="quantitationParam">The target compound detection parameters for MS identification. These parameters define how target
    /// compounds are identified in the mass spectrum data, including settings for quantitation and detection
    /// criteria.</param>
    /// <param name="isProfile">A boolean value indicating whether the data is in profile format (true) or centroid format(false).Profile
    /// format contains the full shape of the spectrum, while centroid format represents the peaks as individual points.
    /// </param>
    public class MsIdentificationCommonParameter(
        MassSpcProcessParam massSpcProcessParam, 
        QuantitationParam quantitationParam,
        bool isProfile)
    {
        public MassSpcProcessParam MassSpcProcessParam { get; } = massSpcProcessParam ?? throw new ArgumentNullException(nameof(massSpcProcessParam));


        public QuantitationParam QuantitationParam { get; } = quantitationParam ?? throw new ArgumentNullException(nameof(quantitationParam));


        /// <summary>
        /// True means profile data, false means centroid data.
        /// </summary>
        public bool IsProfile { get; } = isProfile;
    }

    /// <summary>
    /// Represents the parameters required for MS identification, including compound settings, hakei parameters, ident
    /// table, and manual ident rt.
    /// </summary>
    /// <param name="compoundSetting">The MassCompoundTable that defines the settings for the compound.</param>
    /// <param name="hakeiParam">The HakeiParam object that contains the parameters for Hakei.</param>
    /// <param name="identTable">The list of MassIdentTable objects that contain the ident table.</param>
    /// <param name="manualIdentRt">The manual ident rt.</param>
    /// <exception cref="ArgumentNullException">Thrown when compoundSetting, hakeiParam, or identTable is null.</exception>
    public class MsIdentificationCompoundParameter(
        MassCompoundTable compoundSetting,
        HakeiParam hakeiParam,
        List<MassIdentTable> identTable,
        int? manualIdentRt)
    {
        /// <summary>
        /// Gets the unique identifier of the compound, which is equal to the compound setting's identification number.
        /// </summary>
        public short Id => CompoundSetting.IdNo;

        public MassCompoundTable CompoundSetting { get; } = compoundSetting ?? throw new ArgumentNullException(nameof(compoundSetting));

        public HakeiParam HakeiParam { get; } = hakeiParam ?? throw new ArgumentNullException(nameof(hakeiParam));

        /// <summary>
        /// An empty ident table is allowed; only null is rejected.
        /// </summary>
        public List<MassIdentTable> IdentTable { get; } = identTable ?? throw new ArgumentNullException(nameof(identTable));

        /// <summary>
        /// Null means no manual identification retention time was recorded for this compound.
        /// </summary>
        public int? ManualIdentRt { get; } = manualIdentRt;
    }

    /// <summary>
    /// Provides extension and utility methods for converting data objects and parameters to and from MS identification
    /// parameter representations.
    /// </summary>
    /// <remarks>This class offers methods to transform MassDataProcObject instances into
    /// MsIdentificationParameter objects, enabling integration with MS identification workflows. It also supports
    /// constructing MsIdentificationParameter objects from individual quantitative, processing, and compound-related
    /// parameters. All methods are static and designed for use in scenarios where explicit conversion between these data
    /// structures is required.</remarks>
    public static class MsIdentificationParameterHelper
    {
        /// <summary>
        /// Converts the specified MassDataProcObject to an MsIdentificationParameter object.
        /// </summary>
        /// <param name="massDataProcObject">The data processing object to read the parameters from.</param>
        /// <param name="isProfile">Whether the data is profile</param>
        /// <returns>The MsIdentificationParameter object</returns>
        public static MsIdentificationParameter ToMsIdentificationParameter(this MassDataProcObject massDataProcObject, bool isProfile)
        {
            if (massDataProcObject == null)
            {
                throw new ArgumentNullException(nameof(massDataProcObject));
            }

            //
            // Common parameters
            //
            massDataProcObject.GetQuantitativeParameters(out var quantitativeParameter)
                .IfFailedLogError("no quantitative parameter.");

            // The result of this call is not checked, so a missing spectrum processing parameter
            // only shows up as the constructor's ArgumentNullException.
            massDataProcObject.GetSpcProcessParam(out var massSpcProcessParam);

            var commonParameter = new MsIdentificationCommonParameter(massSpcProcessParam, quantitativeParameter, isProfile);

            Dictionary<short, int> manualIdentList;
            // Manual identifications are read only when the flag equals exactly 1; any other value
            // leaves the list empty, so no compound gets a manual RT.
            if (quantitativeParameter.KeepManualIdentification == 1)
            {
                massDataProcObject.GetManualIdentList(out manualIdentList)
                    .IfFailedLogWarning("no manual ident list.");
            }
            else
            {
                // Empty so that TryGetValue below simply finds nothing.
                manualIdentList = [];
            }


            //
            // Compound parameters
            //
            massDataProcObject.GetCompoundTable(out var compounds, 1, -1, false)
                .IfFailedLogError("no target compound table.");


            var compoundParameters = new List<MsIdentificationCompoundParameter>();

            // The compound table's order becomes the list order, and MsIdentificationParameter
            // rejects it unless the IdNo values run 1, 2, 3… in that order.
            foreach (var compound in compounds)
            {
                massDataProcObject.GetPeakPickParam(out var hakeiParam, compound.IdNo)
                    .IfFailedLogError($"Failed to get HakeiParam: CompoundId {compound.IdNo}");
                massDataProcObject.GetIdentPeakTableRef(out var refIonTable, compound.IdNo)
                    .IfFailedLogError($"Failed to get ref ion table: CompoundId {compound.IdNo}");

                int? manualIdentRt = null;
                // Compounds with no entry in the manual list keep a null RT.
                if (manualIdentList.TryGetValue(compound.IdNo, out var rt))
                {
                    manualIdentRt = rt;
                }

                var compoundParameter = new MsIdentificationCompoundParameter(
                    compound,
                    hakeiParam,
                    refIonTable,
                    manualIdentRt);

                compoundParameters.Add(compoundParameter);
            }


            // A failure is only logged, but a null column performance parameter is still rejected
            // by the MsIdentificationParameter constructor.
            massDataProcObject.GetColPerfomParam(out var colPerformParam)
                .IfFailedLogWarning("no column performance parameter.");


            //
            // Return the MsIdentificationParameter object
            //

            return new MsIdentificationParameter(commonParameter, compoundParameters, colPerformParam);
        }

        /// <summary>
        /// Converts the specified parameters to an MsIdentificationParameter object.
        /// </summary>
        /// <param name="quantitativeParameter">The quantitative parameter.</param>
        /// <param name="massSpcProcessParam">The mass spc process param.</param>
        /// <param name="manualIdents">The manual ident list.</param>
        /// <param name="massCompoundTables">The compound table</param>
        /// <param name="refIonLists">The ref ion list</param>
        /// <param name="hakeiParameters">The hakei parameter</param>
        /// <param name="colPerformParam">The col perform param.</param>
        /// <param name="isProfile">Whether the data is profile</param>
        /// <returns>The MsIdentificationParameter object</returns>
        /// <exception cref="ArgumentNullException">Thrown when quantitativeParameter is null.</exception>
        public static MsIdentificationParameter ToMsIdentificationParameter(
            QuantitationParam quantitativeParameter,
            MassSpcProcessParam massSpcProcessParam,
            Dictionary<short, int> manualIdents,
            List<MassCompoundTable> massCompoundTables,
            Dictionary<short, List<MassIdentTable>> refIonLists,
            Dictionary<short, HakeiParam> hakeiParameters,
            ColPerfomParam colPerformParam,
            bool isProfile)
        {
            // Only this argument is checked up front; the other nulls fail in the constructors or
            // when the loop dereferences them.
            if (quantitativeParameter == null)
            {
                throw new ArgumentNullException(nameof(quantitativeParameter));
            }

            //
            // Common parameters
            //
            var commonParameter = new MsIdentificationCommonParameter(massSpcProcessParam, quantitativeParameter, isProfile);

            //
            // Compound parameters
            //
            var compoundParameters = new List<MsIdentificationCompoundParameter>();

            foreach (var compound in massCompoundTables)
            {
                // Compounds with no HakeiParam are skipped silently, which leaves a gap in the IDs
                // and makes the final constructor throw.
                if (hakeiParameters.TryGetValue(compound.IdNo, out var hakeiParam))
                {
                    // When no ref ion table exists, refIonTable stays null and the compound
                    // parameter constructor throws ArgumentNullException.
                    refIonLists.TryGetValue(compound.IdNo, out var refIonTable);

                    int? manualIdentRt = null;
                    if (manualIdents.TryGetValue(compound.IdNo, out var rt))
                    {
                        manualIdentRt = rt;
                    }

                    var compoundParameter = new MsIdentificationCompoundParameter(
                        compound,
                        hakeiParam,
                        refIonTable,
                        manualIdentRt);

                    compoundParameters.Add(compoundParameter);
                }
            }

            //
            // Return the MsIdentificationParameter object
            //

            return new MsIdentificationParameter(commonParameter, compoundParameters, colPerformParam);
        }
    }
}
