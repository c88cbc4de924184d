/*
 * Holds the timing of one loop: start and end times, loop time, sampling rate, data-point count
 * and an ordered list of key IDs. The copy constructor gives the copy its own key ID list. Equals
 * and GetHashCode cover all six values, with the list compared in order.
 */
namespace Calvetix.MIVILIA {
  public sealed class LoopTimeParamMIVILIA {
    private uint startTimeMsec_;
    public uint StartTimeMsec {
      get { return startTimeMsec_; }
      set { startTimeMsec_ = value; }
    }
    private uint endTimeMsec_;
    public uint EndTimeMsec {
      get { return endTimeMsec_; }
      set { endTimeMsec_ = value; }
    }
    private readonly System.Collections.Generic.List<uint> keyIdList_ = new System.Collections.Generic.List<uint>();
    public System.Collections.Generic.List<uint> KeyIdList {
      get { return keyIdList_; }
    }
    private uint loopTimeMsec_;
    public uint LoopTimeMsec {
      get { return loopTimeMsec_; }
      set { loopTimeMsec_ = value; }
    }
    private double samplingRate_;
    public double SamplingRate {
      get { return samplingRate_; }
      set { samplingRate_ = value; }
    }
    private uint dataPoints_;
    public uint DataPoints {
      get { return dataPoints_; }
      set { dataPoints_ = value; }
    }

    public LoopTimeParamMIVILIA() {
    }

    public LoopTimeParamMIVILIA(LoopTimeParamMIVILIA other) : this() {
      startTimeMsec_ = other.startTimeMsec_;
      endTimeMsec_ = other.endTimeMsec_;
      // A new list with the same IDs, so editing the copy's KeyIdList does not change the source.
      keyIdList_ = new System.Collections.Generic.List<uint>(other.keyIdList_);
      loopTimeMsec_ = other.loopTimeMsec_;
      samplingRate_ = other.samplingRate_;
      dataPoints_ = other.dataPoints_;
    }

    public LoopTimeParamMIVILIA Clone() {
      return new LoopTimeParamMIVILIA(this);
    }

    public override bool Equals(object other) {
      return Equals(other as LoopTimeParamMIVILIA);
    }

    public bool Equals(LoopTimeParamMIVILIA other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (StartTimeMsec != other.StartTimeMsec) return false;
      if (EndTimeMsec != other.EndTimeMsec) return false;
      // Order matters: key IDs [1, 2] and [2, 1] make two parameters unequal.
      if(!System.Linq.Enumerable.SequenceEqual(keyIdList_, other.keyIdList_)) return false;
      if (LoopTimeMsec != other.LoopTimeMsec) return false;
      if (SamplingRate != other.SamplingRate) return false;
      if (DataPoints != other.DataPoints) return false;
      return true;
    }

    /// <summary>
    /// Fields at zero add nothing to the hash. The hash of every key ID in the list is always mixed in.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (StartTimeMsec != 0) hash ^= StartTimeMsec.GetHashCode();
      if (EndTimeMsec != 0) hash ^= EndTimeMsec.GetHashCode();
      // Each ID multiplies what is already in the hash by 31 before the XOR, so the start and end
      // contributions above are scrambled by the loop while the fields below are not. For example,
      // with all scalars zero and key IDs [2, 3]: 1*31 ^ 2 = 29, then 29*31 ^ 3 = 899 ^ 3 = 896.
      foreach (uint keyId in keyIdList_) hash = (hash * 31) ^ keyId.GetHashCode();
      if (LoopTimeMsec != 0) hash ^= LoopTimeMsec.GetHashCode();
      if (SamplingRate != 0D) hash ^= SamplingRate.GetHashCode();
      if (DataPoints != 0) hash ^= DataPoints.GetHashCode();
      return hash;
    }

    public int GetKeyIDCount()
    {
      return this.KeyIdList.Count;
    }

  }

}
