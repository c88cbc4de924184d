/*
 * Gives the two measurement parameter messages declared in the companion partial file their text
 * form and value equality. ToString renders the current field values as JSON through
 * Google.Protobuf's diagnostic formatter. Equals and GetHashCode compare and hash every scalar and
 * list field. The object overload of Equals funnels into the typed overload. GetHashCode only
 * folds in fields that Equals also checks, so equal instances always hash alike.
 */
using System;
using System.Reactive.Linq;

namespace Calvetix.SYLEDOR.Device
{
    #region MeasureBaseParameter
    public partial class MeasureBaseParameter : IEquatable<MeasureBaseParameter>
    {
        [System.Diagnostics.DebuggerNonUserCode]
        public override string ToString()
        {
            // The text is built from the current field values, so it changes whenever any property
            // or list content changes.
            return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(MeasureBaseParameter obj)
        {
            // Null is unequal, and the same reference is equal without reading any field. The
            // runtime type must match exactly before fields are compared.
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;

            // Scalars are checked first, and the first difference returns false.
            if (EventNumber != obj.EventNumber) return false;
            if (VoltageTableNumber != obj.VoltageTableNumber) return false;
            if (AdditionRepeat != obj.AdditionRepeat) return false;
            if (DataCount != obj.DataCount) return false;
            // RepeatedField's own Equals compares the lists element by element in order. The same
            // values in a different order, or a different count, make the instances unequal.
            if (false == q1MzList_.Equals(obj.q1MzList_)) return false;

            return true;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object obj)
        {
            // An argument of another type becomes null through "as", which the typed overload
            // turns into false.
            return Equals(obj as MeasureBaseParameter);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode()
        {
            // The hash starts at 1 and each field is XORed in, skipping zero scalars. Example:
            // EventNumber 3 and DataCount 3 cancel out and give 1 again, so different instances
            // can collide, but equal ones still match.
            int hash = 1;

            if (EventNumber != 0)
            {
                hash ^= EventNumber.GetHashCode();
            }

            if (VoltageTableNumber != 0)
            {
                hash ^= VoltageTableNumber.GetHashCode();
            }

            if (AdditionRepeat != 0)
            {
                hash ^= AdditionRepeat.GetHashCode();
            }

            if (DataCount != 0)
            {
                hash ^= DataCount.GetHashCode();
            }

            // The list hash depends on its contents, so changing Q1MzList after using an instance
            // as a hash key changes its hash.
            hash ^= q1MzList_.GetHashCode();

            return hash;
        }

    }
    #endregion
    #region MeasurePeakParameter
    public partial class MeasurePeakParameter : IEquatable<MeasurePeakParameter>
    {

        [System.Diagnostics.DebuggerNonUserCode]
        public override string ToString()
        {
            return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(MeasurePeakParameter obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;

            // Same order of checks as MeasureBaseParameter, with Mode, ScanRepeat and
            // DataCountPerDa added. Each of the eight lists must then match element by element.
            if (EventNumber != obj.EventNumber) return false;
            if (VoltageTableNumber != obj.VoltageTableNumber) return false;
            if (Mode != obj.Mode) return false;
            if (AdditionRepeat != obj.AdditionRepeat) return false;
            if (ScanRepeat != obj.ScanRepeat) return false;
            if (DataCountPerDa != obj.DataCountPerDa) return false;
            if (false == startMz10MuList_.Equals(obj.startMz10MuList_)) return false;
            if (false == endMz10MuList_.Equals(obj.endMz10MuList_)) return false;
            if (false == mzMarginFront10MuList_.Equals(obj.mzMarginFront10MuList_)) return false;
            if (false == mzMarginBehind10MuList_.Equals(obj.mzMarginBehind10MuList_)) return false;
            if (false == q1ResolutionList_.Equals(obj.q1ResolutionList_)) return false;
            if (false == isCheckPeakList_.Equals(obj.isCheckPeakList_)) return false;
            if (false == eventVoltageNumberList_.Equals(obj.eventVoltageNumberList_)) return false;
            // Elements of this list are nested messages, compared through their own Equals rather
            // than by reference.
            if (false == eventElectrodeTableList_.Equals(obj.eventElectrodeTableList_)) return false;

            return true;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object obj)
        {
            return Equals(obj as MeasurePeakParameter);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode()
        {
            // Same XOR scheme as the base message: six scalars guarded by nonzero checks, then all
            // eight list hashes unconditionally.
            int hash = 1;

            if (EventNumber != 0)
            {
                hash ^= EventNumber.GetHashCode();
            }

            if (VoltageTableNumber != 0)
            {
                hash ^= VoltageTableNumber.GetHashCode();
            }

            if (Mode != 0)
            {
                hash ^= Mode.GetHashCode();
            }

            if (AdditionRepeat != 0)
            {
                hash ^= AdditionRepeat.GetHashCode();
            }

            if (ScanRepeat != 0)
            {
                hash ^= ScanRepeat.GetHashCode();
            }

            if (DataCountPerDa != 0)
            {
                hash ^= DataCountPerDa.GetHashCode();
            }

            hash ^= startMz10MuList_.GetHashCode();
            hash ^= endMz10MuList_.GetHashCode();
            hash ^= mzMarginFront10MuList_.GetHashCode();
            hash ^= mzMarginBehind10MuList_.GetHashCode();
            hash ^= q1ResolutionList_.GetHashCode();
            hash ^= isCheckPeakList_.GetHashCode();
            hash ^= eventVoltageNumberList_.GetHashCode();
            hash ^= eventElectrodeTableList_.GetHashCode();

            return hash;
        }

    }


    #endregion
}
