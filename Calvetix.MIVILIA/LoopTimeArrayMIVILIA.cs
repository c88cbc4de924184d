/*
 * Holds one loop-time configuration: a parameter list, an acquisition event list, four limit and
 * analysis-window values, and a map from integer key IDs to data-point counts. The copy
 * constructor, which Clone uses, builds an independent copy. Equals and GetHashCode compare by
 * content, so two separately built instances with the same values match. The map is created at
 * construction and never reassigned afterwards, so the KeyId2DataPoints getter never returns null.
 * That getter is the only way to change the map's contents.
 */
namespace Calvetix.MIVILIA {
  public sealed class LoopTimeArrayMIVILIA {
    private LoopTimeParamListMIVILIA loopTimeParamList_;
    private readonly System.Collections.Generic.Dictionary<int,uint> keyId2DataPoints_ = new System.Collections.Generic.Dictionary<int, uint>();
    public LoopTimeParamListMIVILIA LoopTimeParamList {
      get { return loopTimeParamList_; }
      set { loopTimeParamList_ = value; }
    }
    private AcquisitionEventListMIVILIA eventList_;
    public AcquisitionEventListMIVILIA EventList {
      get { return eventList_; }
      set { eventList_ = value; }
    }
    private uint maxLoopTimeMsec_;
    public uint MaxLoopTimeMsec {
      get { return maxLoopTimeMsec_; }
      set { maxLoopTimeMsec_ = value; }
    }
    private uint maxEventNum_;
    public uint MaxEventNum {
      get { return maxEventNum_; }
      set { maxEventNum_ = value; }
    }
    private uint analysisStartTimeMsec_;
    public uint AnalysisStartTimeMsec {
      get { return analysisStartTimeMsec_; }
      set { analysisStartTimeMsec_ = value; }
    }
    private uint analysisEndTimeMsec_;
    public uint AnalysisEndTimeMsec {
      get { return analysisEndTimeMsec_; }
      set { analysisEndTimeMsec_ = value; }
    }
    public System.Collections.Generic.Dictionary<int,uint> KeyId2DataPoints {
      get { return keyId2DataPoints_; }
    }

    public LoopTimeArrayMIVILIA() {
      EventList = new AcquisitionEventListMIVILIA();
      LoopTimeParamList = new LoopTimeParamListMIVILIA();
    }

    /// <summary>
    /// Chaining to this() first builds fresh lists, which the next two lines then replace. A null
    /// list in the source stays null in the copy rather than becoming an empty list.
    /// </summary>
    public LoopTimeArrayMIVILIA(LoopTimeArrayMIVILIA other) : this() {
      LoopTimeParamList = other.loopTimeParamList_ != null ? other.LoopTimeParamList.Clone() : null;
      EventList = other.eventList_ != null ? other.EventList.Clone() : null;
      maxLoopTimeMsec_ = other.maxLoopTimeMsec_;
      maxEventNum_ = other.maxEventNum_;
      analysisStartTimeMsec_ = other.analysisStartTimeMsec_;
      analysisEndTimeMsec_ = other.analysisEndTimeMsec_;
      // A new dictionary with the same pairs, so adding to the copy's map leaves the source's map
      // untouched.
      keyId2DataPoints_ = new System.Collections.Generic.Dictionary<int,uint>(other.keyId2DataPoints_);
    }

    public LoopTimeArrayMIVILIA Clone() {
      return new LoopTimeArrayMIVILIA(this);
    }

    public override bool Equals(object other) {
      return Equals(other as LoopTimeArrayMIVILIA);
    }

    public bool Equals(LoopTimeArrayMIVILIA other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals counts two nulls as equal and one null as unequal; otherwise it calls the
      // first list's Equals.
      if (!object.Equals(LoopTimeParamList, other.LoopTimeParamList)) return false;
      if (!object.Equals(EventList, other.EventList)) return false;
      if (MaxLoopTimeMsec != other.MaxLoopTimeMsec) return false;
      if (MaxEventNum != other.MaxEventNum) return false;
      if (AnalysisStartTimeMsec != other.AnalysisStartTimeMsec) return false;
      if (AnalysisEndTimeMsec != other.AnalysisEndTimeMsec) return false;
      if(!DataPointsEqual(KeyId2DataPoints, other.KeyId2DataPoints)) return false;
      return true;
    }

    private static bool DataPointsEqual(System.Collections.Generic.Dictionary<int,uint> a, System.Collections.Generic.Dictionary<int,uint> b) {
      // Equal counts, plus every key of a being found in b with the same value, means both maps
      // hold the same pairs whatever their insertion order. For example, {1:10, 2:20} matches
      // {2:20, 1:10}, but {1:10} does not match {1:11}.
      if (a.Count != b.Count) return false;
      foreach (var pair in a) {
        uint value;
        if (!b.TryGetValue(pair.Key, out value) || value != pair.Value) return false;
      }
      return true;
    }

    /// <summary>
    /// Zero-valued and null fields add nothing to the hash. The dictionary's entry count is always
    /// mixed in.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (loopTimeParamList_ != null) hash ^= LoopTimeParamList.GetHashCode();
      if (eventList_ != null) hash ^= EventList.GetHashCode();
      if (MaxLoopTimeMsec != 0) hash ^= MaxLoopTimeMsec.GetHashCode();
      if (MaxEventNum != 0) hash ^= MaxEventNum.GetHashCode();
      if (AnalysisStartTimeMsec != 0) hash ^= AnalysisStartTimeMsec.GetHashCode();
      if (AnalysisEndTimeMsec != 0) hash ^= AnalysisEndTimeMsec.GetHashCode();
      // Only the map's count enters the hash, not its pairs, so maps that DataPointsEqual accepts
      // always contribute the same value.
      hash ^= KeyId2DataPoints.Count.GetHashCode();
      return hash;
    }
  }

}
