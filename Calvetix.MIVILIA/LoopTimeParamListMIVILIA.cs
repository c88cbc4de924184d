/*
 * Wraps an ordered list of loop-time parameters with deep copying and order-sensitive value
 * equality. The index and add methods work with clones of the elements, while the LoopTimeParam
 * getter exposes the live list itself.
 */
namespace Calvetix.MIVILIA {
  public sealed class LoopTimeParamListMIVILIA {
    private readonly System.Collections.Generic.List<LoopTimeParamMIVILIA> loopTimeParam_ = new System.Collections.Generic.List<LoopTimeParamMIVILIA>();

    public System.Collections.Generic.List<LoopTimeParamMIVILIA> LoopTimeParam {
      get { return loopTimeParam_; }
    }

    public LoopTimeParamListMIVILIA() {
    }

    public LoopTimeParamListMIVILIA(LoopTimeParamListMIVILIA other) : this() {
      // Clones each element and keeps null entries as null, so the copy shares no element objects.
      loopTimeParam_ = other.loopTimeParam_.ConvertAll(item => item == null ? null : item.Clone());
    }

    public LoopTimeParamListMIVILIA Clone() {
      return new LoopTimeParamListMIVILIA(this);
    }

    public override bool Equals(object other) {
      return Equals(other as LoopTimeParamListMIVILIA);
    }

    public bool Equals(LoopTimeParamListMIVILIA other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!System.Linq.Enumerable.SequenceEqual(loopTimeParam_, other.loopTimeParam_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      foreach (var item in loopTimeParam_) {
        // Polynomial hash over the elements in order, wrapping on overflow. For example, an empty
        // list gives 1, and one element with hash h gives 31 + h.
        hash = unchecked(hash * 31 + (item == null ? 0 : item.GetHashCode()));
      }
      return hash;
    }

    public System.Collections.Generic.List<LoopTimeParamMIVILIA> GetLoopTimetListRef()
    {
      // A new list holding the same element references: reordering it leaves this list alone, but
      // changing an element changes it here too.
      var list = new System.Collections.Generic.List<LoopTimeParamMIVILIA>();
      foreach (var item in this.LoopTimeParam)
      {
        list.Add(item);
      }
      return list; 
    }

    public LoopTimeParamMIVILIA GetLoopTimeParam(int index)
    {
      // An out-of-range index returns a new default parameter instead of throwing.
      if (0 > index || this.LoopTimeParam.Count <= index)
      {
        return new LoopTimeParamMIVILIA();
      }
      return this.LoopTimeParam[index].Clone();
    }

    public void AddLoopTimeParam(LoopTimeParamMIVILIA loopTimeParam)
    {
      this.LoopTimeParam.Add(loopTimeParam.Clone());
    }
  }

}
