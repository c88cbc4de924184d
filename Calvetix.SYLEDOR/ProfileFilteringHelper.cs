/*
 * Wraps the converter's profile filter in a static helper whose FIR filter settings are read from
 * the local machine registry on first use. Each setting falls back to a built-in default when the
 * key or its value is absent. The filter built from those settings is then reused for every later
 * call.
 */
using Calvetix.Converter;
using System.Collections.Generic;
using Microsoft.Win32;
using DataConverter = Calvetix.Converter;

namespace Calvetix.SYLEDOR
{
    public static class ProfileFilteringHelper
    {
        private static DataConverter.ProfileFilteringHelper _impl = null;
        private static bool _isLoaded = false;

        // DefaultMode
        private const DataConverter.FilteringMode _defaultMode = DataConverter.FilteringMode.LowPass;
        // DefaultFilteringPoint
        private const int _defaultFilteringPoint = 9;
        // DefaultCutOffFrequency
        private const int _defaultCutOffFrequency = 25;
        // DefaultSamplingFrequency
        private const int _defaultSamplingFrequency = 150;

        private static void LoadFilteringCondition()
        {
            // OpenSubKey returns null when the key does not exist, and the null-conditional reads
            // below then fall back to the defaults.
            RegistryKey regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CALVETIX\LabSolutions\LabSolutions2\CurrentVersion\LCMS\SYLEDOR");

            DataConverter.FilteringMode mode = (DataConverter.FilteringMode)System.Enum.ToObject(
                typeof(DataConverter.FilteringMode), regKey?.GetValue("FIR Filtering Mode") ?? _defaultMode);
            // The stored values must be DWORDs, because the boxed registry object is cast straight
            // to int.
            int numberOfPoints = (int)(regKey?.GetValue("FIR Filtering Point") ?? _defaultFilteringPoint);
            int cutOffFrequency = (int)(regKey?.GetValue("FIR Cut Off Frequency") ?? _defaultCutOffFrequency);
            int samplingFrequency = (int)(regKey?.GetValue("FIR Sampling Frequency") ?? _defaultSamplingFrequency);
            _impl = new DataConverter.ProfileFilteringHelper(mode, numberOfPoints, cutOffFrequency, samplingFrequency);
            _isLoaded = true;
        }

        public static void FilteringAroundLastPoint(IList<uint> intensities, int targetPointCount = 0)
        {
            // Settings load only on the first call, so registry changes made afterwards have no
            // effect for the rest of the process.
            if (!_isLoaded) LoadFilteringCondition();
            _impl.FilteringAroundLastPoint(intensities, targetPointCount);
        }
    }
}
