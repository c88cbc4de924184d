/*
 * Holds one analog-output setting: a mode, a used flag, a table of Int32 values and a table of
 * mass-range entries, each table prefixed by an Int16 count. SetByteStream reads version 1, which
 * adds a module size, or version 0, which does not; the data after the header has the same layout
 * in both. GetByteStream always writes version 1, using the full length as the module size. Clone
 * copies both tables so the copy can be edited on its own.
 */
using System.Collections.Generic;
using System.IO;

using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    internal class TlmAnalogoutParam
    {
        private readonly uint TLMANALOGOUTPARAM_CURRENT_VERSION = 1;
        private ushort _mode;
        private ushort _usedFlag;

        /// <summary>
        /// Values are written in list order after their Int16 count.
        /// </summary>
        private List<int> _mcTableList = new List<int>();
        private List<STlmAnalogoutMic> _micTableList = new List<STlmAnalogoutMic>();

        public TlmAnalogoutParam()
        {
        }

        public void SetByteStream(BinaryReader reader)
        {
            uint version = reader.ReadUInt32();

            if (TLMANALOGOUTPARAM_CURRENT_VERSION == version)
            {
                // The module size is read and skipped; the rest of the version 1 layout matches
                // the version 0 branch below.
                reader.ReadUInt32(); //片方のclassのSetByteStreamだと判定する際に使用する。
                _mode = reader.ReadUInt16();
                _usedFlag = reader.ReadUInt16();
                short mcTableCont = reader.ReadInt16();

                for (int i = 0; i < mcTableCont; i++)
                {
                    _mcTableList.Add(reader.ReadInt32());
                }

                short micTableCont = reader.ReadInt16();

                for (int i = 0; i < micTableCont; i++)
                {
                    // Each entry reads 16 bytes: two raw masses and two reserved values.
                    STlmAnalogoutMic mic = new STlmAnalogoutMic(reader);

                    _micTableList.Add(mic);
                }
            }
            else if (0 == version)
            {
                _mode = reader.ReadUInt16();
                _usedFlag = reader.ReadUInt16();
                short mcTableCont = reader.ReadInt16();

                for (int i = 0; i < mcTableCont; i++)
                {
                    _mcTableList.Add(reader.ReadInt32());
                }

                short micTableCont = reader.ReadInt16();

                for (int i = 0; i < micTableCont; i++)
                {
                    STlmAnalogoutMic mic = new STlmAnalogoutMic(reader);

                    _micTableList.Add(mic);
                }
            }
        }

        /// <summary>
        /// Stream data from byte stream
        /// </summary>
        /// <param name="writer">Binary writer</param>
        internal void GetByteStream(BinaryWriter writer)
        {
            writer.Write(TLMANALOGOUTPARAM_CURRENT_VERSION);
            // The full length from GetByteStreamLength, so the module size counts both tables.
            writer.Write(GetByteStreamLength());

            writer.Write(_mode);
            writer.Write(_usedFlag);

            writer.Write((short)_mcTableList.Count);

            foreach (int mc in _mcTableList)
            {
                writer.Write(mc);
            }

            writer.Write((short)_micTableList.Count);
            foreach (STlmAnalogoutMic micTable in _micTableList)
            {
                micTable.GetByteStream(writer);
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
            length += 2; //_mode
            length += 2; //_usedFlag
            length += 2; //_mcTableList

            // Example: two table values and three mass-range entries give 14 + 2 × 4 + 2 + 3 × 16
            // = 72 bytes.
            length += (uint)(sizeof(int) * _mcTableList.Count);

            length += 2; //_micTableList
            if (_micTableList.Count > 0)
            {
                //size固定
                uint length2 = _micTableList[0].GetByteStreamLength();
                length += (uint)(length2 * _micTableList.Count);
            }
            return length;
        }

        /// <summary>
        /// Clone TlmAnalogoutParam structure and returns
        /// </summary>
        /// <returns>Cloned structure</returns>
        internal TlmAnalogoutParam Clone()
        {
            var newAnalogoutPara = (TlmAnalogoutParam)this.MemberwiseClone();

            // The copy constructor gives an independent list of int values; the mass-range entries
            // are objects and are cloned one by one below.
            newAnalogoutPara._mcTableList = new List<int>(this._mcTableList); //コピーコンストラクタ

            newAnalogoutPara._micTableList = new List<STlmAnalogoutMic>();

            foreach (STlmAnalogoutMic mic in this._micTableList)
            {
                newAnalogoutPara._micTableList.Add(mic.Clone());
            }

            return newAnalogoutPara;
        }
    }
}
