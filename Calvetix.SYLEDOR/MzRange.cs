/*
 * Holds an m/z window as two unsigned start and end values in the 10mu unit of its property names.
 * It can widen a window given only by its start into a start/end pair, using the lower and upper
 * extraction offsets that MzConverter supplies and converts.
 */
using System;

namespace Calvetix.SYLEDOR
{
    /// <include file='help/MzRange.xml' path='help/construct[@name="MzRange"]/doc'/>
    public class MzRange
    {
        /// <include file='help/MzRange.xml' path='help/member[@name="StartMz10mu"]/doc'/>
        public UInt32 StartMz10mu { get; set; }

        /// <include file='help/MzRange.xml' path='help/member[@name="EndMz10mu"]/doc'/>
        public UInt32 EndMz10mu { get; set; }

        /// <include file='help/MzRange.xml' path='help/construct[@name="DefaultConstructor"]/doc'/>
        public MzRange() { }

        /// <include file='help/MzRange.xml' path='help/construct[@name="Constructor"]/doc'/>
        public MzRange(UInt32 startMz10mu, UInt32 endMz10mu)
        {
            StartMz10mu = startMz10mu;
            EndMz10mu = endMz10mu;
        }

        /// <include file='help/MzRange.xml' path='help/method[@name="AdjustMzRangeForMC"]/doc'/>
        public void AdjustMzRangeForMC()
        {
            uint lower = MzConverter.From10000uTo10Mu(MzConverter.MCExtractLower10000u);
            uint upper = MzConverter.From10000uTo10Mu(MzConverter.MCExtractUpper10000u);
            // Runs only when EndMz10mu is 0, that is, when the window has only a start; a set End
            // leaves both bounds alone. End is computed from the untouched Start before Start is
            // lowered, and Start is clamped at 0 so the unsigned subtraction cannot wrap. With
            // offsets of 50 and 70 after conversion, Start 1000 gives End 1070 and Start 950,
            // while Start 30 gives Start 0.
            if (this.EndMz10mu == 0)
            {
                this.EndMz10mu = StartMz10mu + upper;
                StartMz10mu = StartMz10mu >= lower ? StartMz10mu - lower : 0;
            }
        }
    }
}
