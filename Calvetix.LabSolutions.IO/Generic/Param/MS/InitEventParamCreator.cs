
namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// Fills a QTFL.EventParam with the default settings of one acquisition mode. Each mode sets
    /// only the fields it uses, and every other field keeps the value it had on entry.
    /// </summary>
    internal static class InitEventParamCreator
    {
        /// <summary>
        /// MS defaults are a start and end m/z range, no precursor, and noise exclusion off.
        /// </summary>
        static void InitializeMS(ref QTFL.EventParam dst )
        {   
            dst.AcqMode                  = QTFL.ACQ_MODE_QTFL.AtypeMs ; // Acquisition mode
            // The end m/z default is ten times the start, which keeps StartMz below EndMz.
            dst.StartMz                  = 100000000000 ; // Start m/z
            dst.EndMz                    = 1000000000000 ; // End m/z
            // The compound name is reset to an empty byte string rather than left at the caller's
            // value.
            dst.CompoundName             = Google.Protobuf.ByteString.CopyFromUtf8(""); // Compound name
            dst.UseIonAccumulate         = true ; // Use Ion Accumulate
            dst.EventTime                = QTFLParameterRange.Event_Time.Default(); // Event Time
            dst.PulserInjectionTimes     = 0  ; // Injection Interval
            dst.SaveProfile              = true  ; // Save profile
            dst.Q1Resolution             = QTFL.Q1_RESOLUTION.UnitResolution ; // Q1 resolution
            dst.UseTuningForDLQarray     = true ; // Use Tuning file for DLQarray
            dst.UseTuningForQ1Prerod     = true ; // Use Tuning file for Q1Prerod
            // The cast relies on MsNoiseExclusionMode and QTFL.NOISE_EXCLUSION_MODE having the
            // same numeric values.
            dst.NoiseExclusionMode       = (QTFL.NOISE_EXCLUSION_MODE)(MsNoiseExclusionMode._None); // noise exclusion setting mode
        }

        /// <summary>
        /// MS/MS defaults are the MS range plus a precursor m/z, a collision energy range, and
        /// noise exclusion set to the precursor.
        /// </summary>
        static void InitializeMSMS(ref QTFL.EventParam dst )
        {   
            dst.AcqMode                  = QTFL.ACQ_MODE_QTFL.AtypeMsms ; // Acquisition mode
            dst.StartMz                  = 100000000000 ; // Start m/z
            dst.EndMz                    = 1000000000000 ; // End m/z
            dst.PrecursorMz              = 100000000000 ; // PrecursorMz m/z
            dst.CompoundName             = Google.Protobuf.ByteString.CopyFromUtf8(""); // Compound name
            // Only an existing CollisionEnergy is filled. When it is null no object is created,
            // and the range stays unset.
            if(  dst.CollisionEnergy != null ){
                // The range is centred on the LensDC_CE default with a half-width of the
                // LensDC_CES default. With 30 and 10 it would run from 20 to 40.
                dst.CollisionEnergy.Maximum      = QTFLParameterRange.LensDC_CE.Default() + QTFLParameterRange.LensDC_CES.Default();
                dst.CollisionEnergy.Minimum      = QTFLParameterRange.LensDC_CE.Default() - QTFLParameterRange.LensDC_CES.Default();
            }
            dst.UseIonAccumulate         = true ; // Use Ion Accumulate
            dst.EventTime                = QTFLParameterRange.Event_Time.Default(); // Event Time
            dst.PulserInjectionTimes     = 0 ; // Injection Interval
            dst.SaveProfile              = true ; // Save profile
            dst.Q1Resolution             = QTFL.Q1_RESOLUTION.UnitResolution ; // Q1 resolution
            dst.UseTuningForDLQarray     = true ; // Use Tuning file for DLQarray
            dst.UseTuningForQ1Prerod     = true ; // Use Tuning file for Q1Prerod
            dst.NoiseExclusionMode = (QTFL.NOISE_EXCLUSION_MODE)MsNoiseExclusionMode._SetPrecursor;
        }

        /// <summary>
        /// MRM defaults are precursor and product m/z with no scan range, and a single collision
        /// energy.
        /// </summary>
        static void InitializeMRM(ref QTFL.EventParam dst )
        {   
            dst.AcqMode                  = QTFL.ACQ_MODE_QTFL.AtypeMrm ; // Acquisition mode
            dst.PrecursorMz              = 100000000000 ; // PrecursorMz m/z
            dst.ProductMz                = 100000000000 ; // ProductMz m/z
            dst.CompoundName             = Google.Protobuf.ByteString.CopyFromUtf8(""); // Compound name
            if (dst.CollisionEnergy != null)
            {
             // Minimum and maximum are equal, so the energy is fixed rather than swept.
             dst.CollisionEnergy.Maximum      = QTFLParameterRange.LensDC_CE.Default() ;
             dst.CollisionEnergy.Minimum      = QTFLParameterRange.LensDC_CE.Default() ;
            }
            dst.UseIonAccumulate         = true ; // Use Ion Accumulate
            dst.EventTime                = QTFLParameterRange.Event_Time.Default(); // Event Time
            dst.PulserInjectionTimes     = 0 ; // Injection Interval
            dst.SaveProfile              = true ; // Save profile
            dst.Q1Resolution             = QTFL.Q1_RESOLUTION.UnitResolution ; // Q1 resolution
            dst.UseTuningForDLQarray     = true ; // Use Tuning file for DLQarray
            dst.UseTuningForQ1Prerod     = true ; // Use Tuning file for Q1Prerod
            dst.NoiseExclusionMode       = (QTFL.NOISE_EXCLUSION_MODE)MsNoiseExclusionMode._SetPrecursor; // noise exclusion setting mode
        }

        /// <summary>
        /// SIM defaults set a precursor m/z only; collision energy and scan range are not touched.
        /// </summary>
        static void InitializeSIM(ref QTFL.EventParam dst )
        {   
            dst.AcqMode                  = QTFL.ACQ_MODE_QTFL.AtypeSim ; // Acquisition mode
            dst.PrecursorMz              = 100000000000 ; // PrecursorMz m/z
            dst.CompoundName             = Google.Protobuf.ByteString.CopyFromUtf8(""); // Compound name
            dst.UseIonAccumulate         = true ; // Use Ion Accumulate
            dst.EventTime                = QTFLParameterRange.Event_Time.Default(); // Event Time
            dst.PulserInjectionTimes     = 0 ; // Injection Interval
            dst.SaveProfile              = true ; // Save profile
            dst.Q1Resolution             = QTFL.Q1_RESOLUTION.UnitResolution ; // Q1 resolution
            dst.UseTuningForDLQarray     = true ; // Use Tuning file for DLQarray
            dst.UseTuningForQ1Prerod     = true ; // Use Tuning file for Q1Prerod
            dst.NoiseExclusionMode       = (QTFL.NOISE_EXCLUSION_MODE)MsNoiseExclusionMode._None; // noise exclusion setting mode
        }

        /// <summary>
        /// Modes other than the four handled leave dst unchanged.
        /// </summary>
        internal static void InitializeParam( ref QTFL.EventParam dst, QTFL.ACQ_MODE_QTFL mode )
        {
            switch ( mode )
            {
                case QTFL.ACQ_MODE_QTFL.AtypeMs:
                    InitializeMS( ref dst );
                    break ;
               
                case QTFL.ACQ_MODE_QTFL.AtypeMsms:
                    InitializeMSMS( ref dst );
                    break ;
               
                case QTFL.ACQ_MODE_QTFL.AtypeMrm:
                    InitializeMRM( ref dst );
                    break ;
               
                case QTFL.ACQ_MODE_QTFL.AtypeSim:
                    InitializeSIM( ref dst );
                    break ;

            }
        }
    }
}
