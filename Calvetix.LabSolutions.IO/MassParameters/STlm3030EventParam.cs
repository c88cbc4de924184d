using System.IO;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// Survey (auto MS/MS) settings of a triple-quadrupole event.
    /// </summary>
    internal class STlm3030SurveyParam
    {
        /// <summary>Auto exclusion on/off</summary>
        public short _autoExcludeFlag;

        /// <summary>Exclusion time [ms]</summary>
        public int _banishmentTime;

        /// <summary>Minimum repeat time [ms]</summary>
        public int _minimumRepeatTime;

        /// <summary>Isotope exclusion on/off</summary>
        public short _isotopeExcludeFlag;

        /// <summary>Isotope exclusion range start, end [1/10000 u]</summary>
        public int[] _isotopeExcludeRange = new int[2];

        public STlm3030SurveyParam()
        {
        }

        public void SetByteStream(BinaryReader reader)
        {
            _autoExcludeFlag = reader.ReadInt16();
            _banishmentTime = reader.ReadInt32();
            _minimumRepeatTime = reader.ReadInt32();
            _isotopeExcludeFlag = reader.ReadInt16();
            for (int i = 0; i < _isotopeExcludeRange.Length; i++)
            {
                _isotopeExcludeRange[i] = reader.ReadInt32();
            }
        }

        internal void GetByteStream(BinaryWriter writer)
        {
            writer.Write(_autoExcludeFlag);
            writer.Write(_banishmentTime);
            writer.Write(_minimumRepeatTime);
            writer.Write(_isotopeExcludeFlag);
            for (int i = 0; i < _isotopeExcludeRange.Length; i++)
            {
                writer.Write(_isotopeExcludeRange[i]);
            }
        }

        internal uint GetByteStreamLength()
        {
            using (var ms = new MemoryStream())
            using (var writer = new BinaryWriter(ms))
            {
                // Measured by writing to a scratch stream, so it always matches GetByteStream.
                GetByteStream(writer);
                return (uint)ms.Length;
            }
        }

        internal STlm3030SurveyParam Clone()
        {
            var newObj = (STlm3030SurveyParam)this.MemberwiseClone();
            newObj._isotopeExcludeRange = (int[])this._isotopeExcludeRange.Clone();
            return newObj;
        }
    }

    /// <summary>
    /// Dependent-event condition of a triple-quadrupole event.
    /// </summary>
    internal class STlm3030DependentParam
    {
        /// <summary>Execution condition</summary>
        public short _execCondition;

        /// <summary>Intensity threshold</summary>
        public int _intensity;

        public STlm3030DependentParam()
        {
        }

        public void SetByteStream(BinaryReader reader)
        {
            _execCondition = reader.ReadInt16();
            _intensity = reader.ReadInt32();
        }

        internal void GetByteStream(BinaryWriter writer)
        {
            writer.Write(_execCondition);
            writer.Write(_intensity);
        }

        internal uint GetByteStreamLength()
        {
            using (var ms = new MemoryStream())
            using (var writer = new BinaryWriter(ms))
            {
                // Measured by writing to a scratch stream, so it always matches GetByteStream.
                GetByteStream(writer);
                return (uint)ms.Length;
            }
        }

        internal STlm3030DependentParam Clone()
        {
            return (STlm3030DependentParam)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Common parameters of a triple-quadrupole scan or SIM event: event time, resolutions, parent event,
    /// auto MS/MS kind, interface voltages (HV) and the survey/dependent settings.
    /// </summary>
    internal class STlm3030EventParam
    {
        private const int HV_COUNT = 8;

        /// <summary>Event time [ms]</summary>
        public int _eventTime;

        /// <summary>Q1 resolution</summary>
        public ushort _q1Resolution;

        /// <summary>Q3 resolution</summary>
        public ushort _q3Resolution;

        /// <summary>Parent event (auto MS/MS)</summary>
        public short _parentEventID;

        /// <summary>Auto MS/MS event kind (2: survey, 3: dependent)</summary>
        public short _autoMSMSEvent;

        /// <summary>Interface, ..., corona needle, focus voltages [mV]</summary>
        public int[] _hv = new int[HV_COUNT];

        /// <summary>Bit i set: _hv[i] entered (not from the tuning file)</summary>
        public ushort _useHvFlag;

        /// <summary>Survey settings</summary>
        public STlm3030SurveyParam _surveyParam = new STlm3030SurveyParam();

        /// <summary>Dependent-event settings</summary>
        public STlm3030DependentParam _dependentParam = new STlm3030DependentParam();

        public STlm3030EventParam()
        {
        }

        public STlm3030EventParam(BinaryReader reader)
        {
            SetByteStream(reader);
        }

        public void SetByteStream(BinaryReader reader)
        {
            _eventTime = reader.ReadInt32();
            _q1Resolution = reader.ReadUInt16();
            _q3Resolution = reader.ReadUInt16();
            _parentEventID = reader.ReadInt16();
            _autoMSMSEvent = reader.ReadInt16();
            for (int i = 0; i < _hv.Length; i++)
            {
                _hv[i] = reader.ReadInt32();
            }
            _useHvFlag = reader.ReadUInt16();
            _surveyParam.SetByteStream(reader);
            _dependentParam.SetByteStream(reader);
        }

        /// <summary>Version 0 layout: no voltages, no survey/dependent settings.</summary>
        internal void ReadVer0(BinaryReader reader)
        {
            _eventTime = reader.ReadInt32();
            _q1Resolution = reader.ReadUInt16();
            _q3Resolution = reader.ReadUInt16();
            _parentEventID = reader.ReadInt16();
            _autoMSMSEvent = reader.ReadInt16();
        }

        /// <summary>Version 1 layout: no survey/dependent settings.</summary>
        internal void ReadVer1(BinaryReader reader)
        {
            _eventTime = reader.ReadInt32();
            _q1Resolution = reader.ReadUInt16();
            _q3Resolution = reader.ReadUInt16();
            _parentEventID = reader.ReadInt16();
            _autoMSMSEvent = reader.ReadInt16();
            for (int i = 0; i < _hv.Length; i++)
            {
                _hv[i] = reader.ReadInt32();
            }
            _useHvFlag = reader.ReadUInt16();
        }

        internal void GetByteStream(BinaryWriter writer)
        {
            writer.Write(_eventTime);
            writer.Write(_q1Resolution);
            writer.Write(_q3Resolution);
            writer.Write(_parentEventID);
            writer.Write(_autoMSMSEvent);
            for (int i = 0; i < _hv.Length; i++)
            {
                writer.Write(_hv[i]);
            }
            writer.Write(_useHvFlag);
            _surveyParam.GetByteStream(writer);
            _dependentParam.GetByteStream(writer);
        }

        internal uint GetByteStreamLength()
        {
            using (var ms = new MemoryStream())
            using (var writer = new BinaryWriter(ms))
            {
                // Measured by writing to a scratch stream, so it always matches GetByteStream.
                GetByteStream(writer);
                return (uint)ms.Length;
            }
        }

        internal STlm3030EventParam Clone()
        {
            var newObj = (STlm3030EventParam)this.MemberwiseClone();
            newObj._hv = (int[])this._hv.Clone();
            newObj._surveyParam = this._surveyParam.Clone();
            newObj._dependentParam = this._dependentParam.Clone();
            return newObj;
        }

        internal int GetHv(int index) => _hv[index];

        internal void SetHv(int index, int hv) => _hv[index] = hv;

        /// <summary>true: the entered voltage is used, not the tuning file's</summary>
        internal bool IsUseHv(int index) => (_useHvFlag & (1 << index)) != 0;

        internal void SetUseHv(int index, bool use)
        {
            if (use)
            {
                _useHvFlag |= (ushort)(1 << index);
            }
            else
            {
                _useHvFlag &= (ushort)~(1 << index);
            }
        }
    }
}
