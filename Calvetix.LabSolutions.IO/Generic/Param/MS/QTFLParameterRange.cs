/*
 * Defines fixed value ranges for QuantTOF acquisition parameters and selects the detector
 * high-voltage range for a device. Each range is a QTFLParameterRange<T> built from minimum,
 * maximum, default and step, in that order, and read back through accessor methods. The
 * non-generic class and the generic class are separate types: the non-generic one only holds
 * shared static instances of the generic one plus the selector GetDetectorHV.
 */
using Calvetix.LabSolutions.IO.GummInformation;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// QuantTOF parameter range.
    /// </summary>
    internal class QTFLParameterRange
    {
        #region Defines

        /// <summary>
        /// Min, Max, Default, Step.
        /// </summary>
        internal static readonly QTFLParameterRange<int>
            DetectorHV_ESI_APCI_DUIS = new QTFLParameterRange<int>(0, 2500, 2000, 10);

        /// <summary>
        /// Same minimum, default and step as the range above, but the maximum is 2900 instead of
        /// 2500. GetDetectorHV returns it only for the MSID_QTFL9050 device.
        /// </summary>
        internal static readonly QTFLParameterRange<int>
            DetectorHV_ESI_APCI_DUIS_9050 = new QTFLParameterRange<int>(0, 2900, 2000, 10);

        internal static readonly QTFLParameterRange<int> LensDC_CE = new QTFLParameterRange<int>(0, 180000, 35000, 100);

        internal static readonly QTFLParameterRange<int>
            LensDC_CES = new QTFLParameterRange<int>(0, 180000, 17000, 100);

        internal static readonly QTFLParameterRange<int>
            SIM_Precursor_MZ_ppm = new QTFLParameterRange<int>(3, 35000, 20, 1);

        internal static readonly QTFLParameterRange<uint> Event_Time = new QTFLParameterRange<uint>(10, 655000, 100, 1);

        internal static readonly QTFLParameterRange<uint>
            NoiseThresholdCoef = new QTFLParameterRange<uint>(0, 100, 4, 1);

        internal static readonly QTFLParameterRange<uint>
            DDA_Exclude_MzTolerance = new QTFLParameterRange<uint>(1, 100, 5, 1);

        /// <summary>
        /// The three DDA factor ranges use int because their minimums are negative; the other
        /// ranges with a zero or positive floor are split between int and uint.
        /// </summary>
        internal static readonly QTFLParameterRange<int>
            DDA_QuadraticFactor = new QTFLParameterRange<int>(-10000, 10000, 0, 1);

        internal static readonly QTFLParameterRange<int>
            DDA_LinearFactor = new QTFLParameterRange<int>(-100000, 100000, 40, 1);

        internal static readonly QTFLParameterRange<int>
            DDA_OffsetFactor = new QTFLParameterRange<int>(-999999, 999999, -10000, 1);

        #endregion

        #region Get range function.

        /// <summary>
        /// For every interface type except OTHERS, only the device decides the result. OTHERS
        /// always gets the 0 to 2500 range, even on MSID_QTFL9050. The listed types, None, NANOESI
        /// and any other value get 0 to 2900 on MSID_QTFL9050 and 0 to 2500 otherwise. For example,
        /// ESI on MSID_QTFL9050 returns DetectorHV_ESI_APCI_DUIS_9050.
        /// </summary>
        internal static QTFLParameterRange<int> GetDetectorHV(IonizationType mainInterfaceType, DeviceIds deviceId)
        {
            switch (mainInterfaceType)
            {
                case IonizationType.OTHERS:
                    return QTFLParameterRange.DetectorHV_ESI_APCI_DUIS;
                case IonizationType.ESI:
                case IonizationType.APCI:
                case IonizationType.APPI:
                case IonizationType.MICROESI:
                case IonizationType.DUIS:
                case IonizationType.PESI:
                case IonizationType.MALDI:
                    if (DeviceIds.MSID_QTFL9050 == deviceId)
                    {
                        return QTFLParameterRange.DetectorHV_ESI_APCI_DUIS_9050;
                    }

                    return QTFLParameterRange.DetectorHV_ESI_APCI_DUIS;
                // These cases share their body with default, so any IonizationType value not named
                // in the switch falls here and is treated the same as ESI.
                case IonizationType.None:
                case IonizationType.NANOESI:
                default:
                    if (DeviceIds.MSID_QTFL9050 == deviceId)
                    {
                        return QTFLParameterRange.DetectorHV_ESI_APCI_DUIS_9050;
                    }

                    return QTFLParameterRange.DetectorHV_ESI_APCI_DUIS;
            }
        }

        #endregion
    }

    /// <summary>
    /// QuantTOF range per datatype.
    /// </summary>
    internal class QTFLParameterRange<T>
    {
        #region User-defined properties

        /// <summary>
        /// Minimum possible value.
        /// </summary>
        private T _min;

        /// <summary>
        /// Maximum possible value.
        /// </summary>
        private T _max;

        /// <summary>
        /// Default value.
        /// </summary>
        private T _default;

        /// <summary>
        /// Step.
        /// </summary>
        private T _step;

        /// <summary>
        /// Retrieves the Min Value.
        /// </summary>
        /// <returns>The Min value.</returns>
        public T Min()
        {
            // The accessors are methods rather than properties and return the values fixed at
            // construction; no setter exists.
            return _min;
        }

        /// <summary>
        /// Retrieves the Max value.
        /// </summary>
        /// <returns>The Max value.</returns>
        public T Max()
        {
            return _max;
        }

        /// <summary>
        /// Retrieves the Default value.
        /// </summary>
        /// <returns>The Default value.</returns>
        public T Default()
        {
            return _default;
        }

        /// <summary>
        /// Retrieves the Step value.
        /// </summary>
        /// <returns>The Step value.</returns>
        public T Step()
        {
            return _step;
        }

        #endregion

        #region Custom Constructors

        /// <summary>
        /// Defines a parameter range.
        /// </summary>
        /// <param name="minVal">The minimum value.</param>
        /// <param name="maxVal">The maximum value.</param>
        /// <param name="defaultVal">The default value.</param>
        /// <param name="stepVal">The step value.</param>
        public QTFLParameterRange(T minVal, T maxVal, T defaultVal, T stepVal)
        {
            // Values are stored exactly as given. Nothing checks that the minimum does not exceed
            // the maximum, that the default lies between them or that the step is positive.
            _min = minVal;
            _max = maxVal;
            _default = defaultVal;
            _step = stepVal;
        }

        #endregion
    }
}
