/*
 * Reads a stream of fixed 52-byte records into a list of IntelligentMS2Item objects and exposes
 * them by index and count. IntelligentMS2Item only holds one record's fields, declared in the
 * order they are read.
 */
using System.Collections.Generic;
using System.IO;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.Tlm
{
    class IntelligentMS2Item
    {
        public int Link1 { get; set; }
        public int Link2 { get; set; }
        public short EventNo { get; set; }
        public short EventType { get; set; }
        public short AcqMode { get; set; }
        public short ProbeType { get; set; }
        public short IFType { get; set; }
        public short Polarity { get; set; }
        public uint StartScan { get; set; }
        public uint EndScan { get; set; }
        public uint ExecCond { get; set; }
        public uint ExecOrder { get; set; }
        public uint ExecMZ { get; set; }
    }

    class IntelligentMS2ItemList
    {
        /// <summary>
        /// Bytes per record: two Int32 (8), six Int16 (12), five UInt32 (20) and 12 unused bytes,
        /// 52 in all.
        /// </summary>
        private readonly int INTELLIGENT_MS2ITEM_SIZE = 52;

        /// <summary>
        /// Null until Load is given a non-null stream, so Count, the indexer and Clear need a Load
        /// first.
        /// </summary>
        private List<IntelligentMS2Item> _arrayIntelligentMS2;

        public IntelligentMS2Item this[int i]
        {
            get
            {
                return this._arrayIntelligentMS2[i];
            }
        }

        public int Count
        {
            get
            {
                return this._arrayIntelligentMS2.Count;
            }
        }

        public void Clear()
        {
            this._arrayIntelligentMS2.Clear();
        }

        public IoModuleResult Load(System.Runtime.InteropServices.ComTypes.IStream stream)
        {
            // A null stream fails without touching the current list.
            if (stream == null)
            {
                return IoModuleResult.E_UNSUPPORTEDFILE;
            }

            // The list is replaced before reading, so a failed read keeps only the records read
            // before the failure.
            this._arrayIntelligentMS2 = new List<IntelligentMS2Item>();

            IoModuleResult ret = IoModuleResult.E_UNSUPPORTEDFILE;
            try
            {
                var byts = CompoundFile.ReadStream(stream);
                using (var readr = new BinaryReader(new MemoryStream(byts)))
                {
                    // Trailing bytes short of a full record are ignored: 110 bytes give 2 records
                    // and 6 leftover bytes.
                    int IntelligentMS2Num = byts.Length / INTELLIGENT_MS2ITEM_SIZE;
                    for (int i = 0; i < IntelligentMS2Num; i++)
                    {
                        var ms2item = new IntelligentMS2Item();

                        ms2item.Link1 = readr.ReadInt32();
                        ms2item.Link2 = readr.ReadInt32();
                        ms2item.EventNo = readr.ReadInt16();
                        ms2item.EventType = readr.ReadInt16();
                        ms2item.AcqMode = readr.ReadInt16();
                        ms2item.ProbeType = readr.ReadInt16();
                        ms2item.IFType = readr.ReadInt16();
                        ms2item.Polarity = readr.ReadInt16();
                        ms2item.StartScan = readr.ReadUInt32();
                        ms2item.EndScan = readr.ReadUInt32();
                        ms2item.ExecCond = readr.ReadUInt32();
                        ms2item.ExecOrder = readr.ReadUInt32();
                        ms2item.ExecMZ = readr.ReadUInt32();

                        // 未使用 12byte
                        for (int j = 0; j < 3; j++)
                        {
                            // Skips the 12 unused bytes so the next record starts on its 52-byte
                            // boundary.
                            readr.ReadUInt32();
                        }
                        
                        this._arrayIntelligentMS2.Add(ms2item);
                    }
                }
                ret = IoModuleResult.S_OK;
            }
            catch
            {
            }
            // Any exception while reading leaves ret at E_UNSUPPORTEDFILE.
            return ret;
        }
    }
}
