/*
 * Holds the scan survey condition: a flag followed by four lists (exclusive ions, inclusive ions,
 * reference ions, isotope patterns). Each list is stored as an Int16 count followed by that many
 * entries. SetByteStream first empties all four lists, so reading again replaces their contents
 * instead of adding to them. GetByteStream always writes version 1, with a module size equal to
 * the full serialized length including the lists. The getters hand out the live lists, so in-place
 * edits are what the next write serializes; Clone gives each list fresh cloned entries.
 */
using System.Collections.Generic;
using System.IO;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    internal class Tlm3030ScanSurveyCondition
    {
        private readonly uint TLM3030SCANSURVEYCONDITION_CURRENT_VERSION = 1;

        /// <summary>
        /// Read and written as a raw UInt16 and carried over by MemberwiseClone in Clone.
        /// </summary>
        internal ushort _exclusiveListFlag;

        private List<STlm3030ExclusiveIon> _tlm3030ExclusiveIonList = new List<STlm3030ExclusiveIon>();

        private List<STlm3030InclusiveIon> _tlm3030InclusiveIonList = new List<STlm3030InclusiveIon>();

        private List<STlm3030ReferenceIon> _tlm3030ReferenceIonList = new List<STlm3030ReferenceIon>();

        private List<STlm3030IsotopePattern> _tlm3030IsotopePatternList = new List<STlm3030IsotopePattern>();

        public Tlm3030ScanSurveyCondition(BinaryReader reader)
        {
            SetByteStream(reader);
        }

        /// <summary>
        /// Release of memory
        /// </summary>
        private void ReleaseMemory()
        {
            _tlm3030ExclusiveIonList.Clear();
            _tlm3030InclusiveIonList.Clear();
            _tlm3030ReferenceIonList.Clear();
            _tlm3030IsotopePatternList.Clear();
        }

        /// <summary>
        /// Expand from protocol structure to this class
        /// </summary>
        /// <param name="reader">Binary reader</param>
        public void SetByteStream(BinaryReader reader)
        {
            // SetByteStream may run on an existing instance, and without this clear a second read
            // would append to the old entries.
            ReleaseMemory();

            uint version = reader.ReadUInt32();

            // Only version 1 carries a module size; for any other version value the flag is read
            // right after the version.
            if (TLM3030SCANSURVEYCONDITION_CURRENT_VERSION == version)
            {
                reader.ReadUInt32(); //片方のclassのSetByteStreamだと判定する際に使用する。
            }

            _exclusiveListFlag = reader.ReadUInt16();

            // A count of zero or below skips the loop and leaves the list empty; because the count
            // is an Int16, at most 32767 entries are read.
            int size = reader.ReadInt16();
            for (int i = 0; i < size; i++)
            {
                STlm3030ExclusiveIon sTlm3030ExclusiveIon = new STlm3030ExclusiveIon();

                sTlm3030ExclusiveIon.SetByteStream(reader);

                _tlm3030ExclusiveIonList.Add(sTlm3030ExclusiveIon);
            }

            size = reader.ReadInt16();
            for (int i = 0; i < size; i++)
            {
                STlm3030InclusiveIon sTlm3030InclusiveIon = new STlm3030InclusiveIon();

                sTlm3030InclusiveIon.SetByteStream(reader);

                _tlm3030InclusiveIonList.Add(sTlm3030InclusiveIon);
            }

            size = reader.ReadInt16();
            for (int i = 0; i < size; i++)
            {
                STlm3030ReferenceIon sTlm3030ReferenceIon = new STlm3030ReferenceIon();

                sTlm3030ReferenceIon.SetByteStream(reader);

                _tlm3030ReferenceIonList.Add(sTlm3030ReferenceIon);
            }

            // The four lists must be read in exactly this order to match the order GetByteStream
            // writes them.
            size = reader.ReadInt16();
            for (int i = 0; i < size; i++)
            {
                STlm3030IsotopePattern sTlm3030IsotopePattern = new STlm3030IsotopePattern();

                sTlm3030IsotopePattern.SetByteStream(reader);

                _tlm3030IsotopePatternList.Add(sTlm3030IsotopePattern);
            }

        }

        /// <summary>
        /// Stream data from byte stream
        /// </summary>
        /// <param name="writer">Binary writer</param>
        internal void GetByteStream(BinaryWriter writer)
        {
            writer.Write(TLM3030SCANSURVEYCONDITION_CURRENT_VERSION);
            // Unlike the event classes, the size written here is the full length from
            // GetByteStreamLength, lists included; with all lists empty it is 4 + 4 + 2 + 4 × 2 =
            // 18.
            writer.Write(GetByteStreamLength());

            writer.Write(_exclusiveListFlag);

            int count = _tlm3030ExclusiveIonList.Count;
            // The count is narrowed to short; a list longer than 32767 entries would write a count
            // that differs from the number of entries that follow.
            writer.Write((short)count);
            foreach (var exclusiveIon in _tlm3030ExclusiveIonList)
            {
                exclusiveIon.GetByteStream(writer);
            }

            count = _tlm3030InclusiveIonList.Count;
            writer.Write((short)count);
            foreach (var inclusiveIon in _tlm3030InclusiveIonList)
            {
                inclusiveIon.GetByteStream(writer);
            }

            count = _tlm3030ReferenceIonList.Count;
            writer.Write((short)count);
            foreach (var referexrnceIon in _tlm3030ReferenceIonList)
            {
                referexrnceIon.GetByteStream(writer);
            }

            count = _tlm3030IsotopePatternList.Count;
            writer.Write((short)count);
            foreach (var isotopePettern in _tlm3030IsotopePatternList)
            {
                isotopePettern.GetByteStream(writer);
            }
        }

        /// <summary>
        /// Stream data from byte size
        /// </summary>
        /// <returns>Data size</returns>
        internal uint GetByteStreamLength()
        {
            uint length = 0;

            length += 4; //Version
            length += 4; //ModuleSize
            length += 2; //_exclusiveListFlag
            length += 2; //_tlm3030ExclusiveIonList size

            // Multiplies the first entry's length by the count, which holds only while every entry
            // serializes to the same size; three exclusive ions of L bytes each, with the other
            // lists empty, give 18 + 3L.
            if (_tlm3030ExclusiveIonList.Count > 0)
            {
                uint length2 = _tlm3030ExclusiveIonList[0].GetByteStreamLength();
                length += (uint)(length2 * _tlm3030ExclusiveIonList.Count);
            }

            length += 2; //_tlm3030InclusiveIonList size
            if (_tlm3030InclusiveIonList.Count > 0)
            {
                uint length2 = _tlm3030InclusiveIonList[0].GetByteStreamLength();
                length += (uint)(length2 * _tlm3030InclusiveIonList.Count);
            }

            length += 2; //_tlm3030ReferenceIonList size
            if (_tlm3030ReferenceIonList.Count > 0)
            {
                uint length2 = _tlm3030ReferenceIonList[0].GetByteStreamLength();
                length += (uint)(length2 * _tlm3030ReferenceIonList.Count);
            }

            length += 2; //_tlm3030IsotopePatternList size
            if (_tlm3030IsotopePatternList.Count > 0)
            {
                uint length2 = _tlm3030IsotopePatternList[0].GetByteStreamLength();
                length += (uint)(length2 * _tlm3030IsotopePatternList.Count);
            }

            return length;
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Data of the same contents</returns>
        internal Tlm3030ScanSurveyCondition Clone()
        {
            var newScanSurveyCondition = (Tlm3030ScanSurveyCondition)this.MemberwiseClone();

            //同じものを入れていたけど違う物を作らないといけない
            if (this._tlm3030ExclusiveIonList != null)
            {
                // Each branch builds a new list of cloned entries, so the copy and the source can
                // be edited independently.
                newScanSurveyCondition._tlm3030ExclusiveIonList = new List<STlm3030ExclusiveIon>();
                foreach (STlm3030ExclusiveIon eIon in this._tlm3030ExclusiveIonList)
                {
                    newScanSurveyCondition._tlm3030ExclusiveIonList.Add(eIon.Clone());
                }
            }

            if (this._tlm3030InclusiveIonList != null)
            {
                newScanSurveyCondition._tlm3030InclusiveIonList = new List<STlm3030InclusiveIon>();
                foreach (STlm3030InclusiveIon iIon in this._tlm3030InclusiveIonList)
                {
                    newScanSurveyCondition._tlm3030InclusiveIonList.Add(iIon.Clone());
                }
            }

            if (this._tlm3030ReferenceIonList != null)
            {
                newScanSurveyCondition._tlm3030ReferenceIonList = new List<STlm3030ReferenceIon>();
                foreach (STlm3030ReferenceIon rIon in this._tlm3030ReferenceIonList)
                {
                    newScanSurveyCondition._tlm3030ReferenceIonList.Add(rIon.Clone());
                }
            }

            if (this._tlm3030IsotopePatternList != null)
            {
                newScanSurveyCondition._tlm3030IsotopePatternList = new List<STlm3030IsotopePattern>();
                foreach (STlm3030IsotopePattern iPat in this._tlm3030IsotopePatternList)
                {
                    newScanSurveyCondition._tlm3030IsotopePatternList.Add(iPat.Clone());
                }
            }

            return newScanSurveyCondition;
        }

        /// <summary>
        /// Returns the live list, not a copy; adding or removing entries changes what GetByteStream
        /// writes and what GetByteStreamLength counts.
        /// </summary>
        public List<STlm3030ExclusiveIon> GetSTlm3030ExclusiveIonList()
        {
            return this._tlm3030ExclusiveIonList;
        }

        public List<STlm3030InclusiveIon> GetSTlm3030InclusiveIonList()
        {
            return this._tlm3030InclusiveIonList;
        }

        public List<STlm3030ReferenceIon> GetSTlm3030ReferenceIonList()
        {
            return _tlm3030ReferenceIonList;
        }

        public List<STlm3030IsotopePattern> GetSTlm3030IsotopePatternList()
        {
            return _tlm3030IsotopePatternList;
        }


    }
}
