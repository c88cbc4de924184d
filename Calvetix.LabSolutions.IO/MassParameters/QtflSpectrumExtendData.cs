using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>Polarity as stored with a Q-TOF spectrum</summary>
    internal enum QtflPolarity : byte
    {
        None = 0,
        Positive = 1,
        Negative = 2,
    }

    /// <summary>Pushing rate of the Q-TOF pulser</summary>
    internal enum QtflPushingRate : byte
    {
        PushingRate_8kHz = 0,
    }

    /// <summary>An event number (1 origin)</summary>
    internal class EventNo
    {
        private readonly short _eventNo;

        internal EventNo(short eventNo)
        {
            _eventNo = eventNo;
        }

        internal short Get() => _eventNo;
    }

    /// <summary>
    /// Acquisition settings kept beside a Q-TOF spectrum: CID gas, ion accumulation, polarity and
    /// pushing rate.
    /// </summary>
    internal class QtflSpectrumExtendData
    {
        internal bool UseCIDGas { get; private set; }

        internal bool UseIonAccumulate { get; private set; }

        internal QtflPolarity Polarity { get; private set; }

        internal QtflPushingRate PushingRate { get; private set; }

        internal QtflPolarity ConvertPolarity(Polarities polarity)
        {
            switch (polarity)
            {
                case Polarities.Positive: return QtflPolarity.Positive;
                case Polarities.Negative: return QtflPolarity.Negative;
                default: return QtflPolarity.None;
            }
        }

        internal void SetData(bool useCIDGas, bool useIonAccumulate, QtflPolarity polarity, QtflPushingRate pushingRate)
        {
            UseCIDGas = useCIDGas;
            UseIonAccumulate = useIonAccumulate;
            Polarity = polarity;
            PushingRate = pushingRate;
        }
    }
}
