
namespace Calvetix.LabSolutions.IO.Generic.Param
{
    /// <summary>
    /// Class that stores quantitation check parameters
    /// </summary>
    public class QCCheckParam
    {

        /// <summary> Checks whether the standard sample meets the quantitation range limit. In this case, the value of the bit.  </summary>
        public const ushort CHECK_QCFLAG_QUANTLIMIT = 0x01;
        /// <summary> Checks whether the standard sample in excess of the detection limit. In this case, the value of the bit.  </summary>
        public const ushort CHECK_QCFLAG_DETECTLIMIT = 0x02;

        /// <summary>Structure version</summary>
        public ushort StructureVersion { get; internal set; }
        /// <summary>Standard</summary>
        public QCCheckSample Standard { get; internal set; }
        /// <summary>Control</summary>
        public QCCheckSample Control { get; internal set; }
        /// <summary> Unknown </summary>
        public QCCheckSample Unknown { get; internal set; }
        /// <summary> UnspikedSample, SpikedSample </summary>
        public QCCheckSample Spiked { get; internal set; }

        /// <summary>
        /// Bit field tested against CHECK_QCFLAG_QUANTLIMIT (0x01) and CHECK_QCFLAG_DETECTLIMIT
        /// (0x02); other bits are kept and compared but never read here.
        /// </summary>
        internal short CheckFlag { get; set; } = 0;

        /// <summary> Whether the standard sample meets the quantitation range limit. true : Check, false : Uncheck </summary>
        public bool IsUseQuantLimit
        {
            get
            {
                // Only the quantitation-limit bit counts, so a CheckFlag of 3 reports true here
                // and in IsUseDetectLimit alike.
                return ((CheckFlag & CHECK_QCFLAG_QUANTLIMIT) == 0) ? false : true;
            }
        }

        /// <summary>Checks whether the standard sample in excess of the detection limit. true : Check, false : Uncheck  </summary>
        public bool IsUseDetectLimit
        {
            get
            {
                // A CheckFlag of 2 gives true here but false for IsUseQuantLimit.
                return ((CheckFlag & CHECK_QCFLAG_DETECTLIMIT) == 0) ? false : true;
            }
        }

        /// <summary>
        /// Every sample slot starts filled, so callers and Clone can dereference them without null
        /// checks.
        /// </summary>
        internal QCCheckParam()
        {
            Standard = new QCCheckSample();
            Control = new QCCheckSample();
            Unknown = new QCCheckSample();
            Spiked = new QCCheckSample();
        }

        /// <summary>
        /// The shallow copy shares the four sample objects, so each is replaced with its own copy;
        /// without that, editing the clone would change this instance too.
        /// </summary>
        internal QCCheckParam Clone()
        {
            QCCheckParam param = (QCCheckParam)MemberwiseClone();
            param.Standard = Standard.Clone();
            param.Control = Control.Clone();
            param.Unknown = Unknown.Clone();
            param.Spiked = Spiked.Clone();
            return param;
        }

        /// <summary>
        /// Returns true when anything differs, the reverse of an equality test; each
        /// QCCheckSample.Compare also returns true on difference, which is why its result goes
        /// straight into the OR chain.
        /// </summary>
        internal bool Compare( QCCheckParam trgParam )
        {
            if( ( StructureVersion != trgParam.StructureVersion ) ||
                ( Standard.Compare( trgParam.Standard ) ) ||
                ( Control.Compare( trgParam.Control ) ) ||
                ( Unknown.Compare( trgParam.Unknown ) ) ||
                ( Spiked.Compare( trgParam.Spiked ) )   ||
                ( CheckFlag != trgParam.CheckFlag ))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary> Specify a sample type
        /// Receive the operation of quantitative check condition corresponding to this
        /// </summary>
        public QCCheckSample GetQcSampleBySampleType(SampleTypeKind sampleType)
        {
            // Standard
            if(SampleTypeKind.Standard == sampleType)
            {
                return Standard;
            }
            // QC
            else if(Tool.IsTypeControlKind(sampleType))
            {
                // Every kind that Tool.IsTypeControlKind accepts maps to the one shared Control
                // setting.
                return Control;
            }
            //Addition method
            else if( SampleTypeKind.Spiked == sampleType
                  || SampleTypeKind.Unspiked == sampleType)
            {
                // Spiked and unspiked samples share one setting object, so a change made through
                // either kind shows up for both.
                return Spiked;
            }
            // The unknown sample Unknown
            else
            {
                // Any kind not matched above, including values added to SampleTypeKind later,
                // falls back to Unknown rather than failing.
                return Unknown;
            }
        }        
    }
}
