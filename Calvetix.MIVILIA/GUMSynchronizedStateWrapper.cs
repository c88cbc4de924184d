/*
 * Keeps one GUMSynchronizedState protobuf message and lets several sources update parts of it.
 * Four instrument observables push values through the explicit IObserver.OnNext methods. Callers
 * set or read single fields through the Set and Get methods, and can move the whole state as
 * bytes. Every access takes the same lock, which is the ReactivePropertySlim instance itself. Only
 * ParseFromByteArray assigns a new Value; every other writer changes the current message in place.
 */
using Google.Protobuf;
using Reactive.Bindings;
using Calvetix.MIVILIA.Device;
using System;
using System.IO;
using System.Reactive.Linq;

namespace Calvetix.MIVILIA
{
    /// <summary>
    /// サイズが大きいためProtobufの生成クラスを継承できない
    /// そのため、Composition に移行してWrap する。
    /// </summary>
    public class GUMSynchronizedStateWrapper :
        IObserver<InstrumentStatusMSNT>,
        IObserver<CommunicationEngineState>,
        IObserver<SystemCheckStatus>,
        IObserver<AutoTuningProgressInfo>
    {
        /// <summary>
        /// Holds the current message and is also the lock object for every member. Subscribers of
        /// the two observables below get a new element when Value is assigned, not when a field of
        /// the held message changes.
        /// </summary>
        private readonly ReactivePropertySlim<GUMSynchronizedState> _state = new ReactivePropertySlim<GUMSynchronizedState>(new GUMSynchronizedState());
        /// <summary>
        /// Emits the end time of each assigned state and drops repeats. For example, states with
        /// 5000, 5000 and 6000 give 5000, then 6000.
        /// </summary>
        public IObservable<int> OnAcquisitionEndTimeChanged =>
            _state.Select(x => x.AcquisitionEndTimeMs).DistinctUntilChanged();
        public IObservable<InstrumentErrorInfoList> OnErrorListChanged =>
            _state.Select(x => x.InstrumentErrors);

        /// <summary>
        /// Returns a copy, so changes the caller makes to it do not reach the shared message.
        /// </summary>
        public GUMSynchronizedState State => _state.Value.Clone();

        public int AcquisitionEndTime_ms
        {
            get
            {
                lock (_state)
                {
                    return _state.Value.AcquisitionEndTimeMs;
                }
            }
            set
            {
                lock (_state)
                {
                    _state.Value.AcquisitionEndTimeMs = value;
                }
            }
        }

        public byte[] SerializeToByteArray()
        {
            lock (_state)
            {
                using (var memory = new MemoryStream())
                {
                    _state.Value.WriteTo(memory);
                    // A state with every field at its default writes zero bytes and returns an
                    // empty array.
                    return memory.ToArray();
                }
            }
        }

        public void ParseFromByteArray(byte[] bytes)
        {
            lock (_state)
            {
                // The bytes are parsed before the assignment, so a parse exception leaves the
                // previous state in place. The assignment notifies subscribers while the lock is
                // still held.
                _state.Value = GUMSynchronizedState.Parser.ParseFrom(bytes);
            }
        }

        public void SetCommunicationEngineState(CommunicationEngineState state)
        {
            lock (_state)
            {
                _state.Value.CeState = state;
            }
        }

        public void SetErrorList(InstrumentErrorInfoList list)
        {
            lock (_state)
            {
                _state.Value.InstrumentErrors = list;
            }
        }

        public void SetAutoStartStopInfo(AutoStartStopInfo info)
        {
            lock(_state)
            {
                _state.Value.AutoStartStopInfo = info;
            }
        }

        public CommunicationEngineState GetCommunicationEngineState()
        {
            lock (_state)
            {
                return _state.Value.CeState;
            }
        }

        public bool IsPortOpened()
        {
            lock (_state)
            {
                return _state.Value.CeState.IsPortOpened();
            }
        }

        public bool IsDeviceInitialized()
        {
            lock (_state)
            {
                return _state.Value.CeState.IsInitialized();
            }
        }

        void IObserver<InstrumentStatusMSNT>.OnCompleted()
        {
        }

        void IObserver<InstrumentStatusMSNT>.OnError(Exception error)
        {
            // Errors from a source are thrown back to whoever called OnError. OnCompleted does
            // nothing, so the last pushed value stays in the state.
            throw error;
        }

        void IObserver<InstrumentStatusMSNT>.OnNext(InstrumentStatusMSNT value)
        {
            lock (_state)
            {
                _state.Value.InstStatus = value;
            }
        }

        void IObserver<CommunicationEngineState>.OnCompleted()
        {
        }

        void IObserver<CommunicationEngineState>.OnError(Exception error)
        {
            throw error;
        }

        void IObserver<CommunicationEngineState>.OnNext(CommunicationEngineState value)
        {
            lock (_state)
            {
                // Writes the same field as SetCommunicationEngineState, so whichever of the two
                // runs last wins.
                _state.Value.CeState = value;
            }
        }

        void IObserver<SystemCheckStatus>.OnCompleted()
        {
        }

        void IObserver<SystemCheckStatus>.OnError(Exception error)
        {
            throw error;
        }

        void IObserver<SystemCheckStatus>.OnNext(SystemCheckStatus value)
        {
            lock (_state)
            {
                _state.Value.SystemCheckStatus = value;
            }
        }

        void IObserver<AutoTuningProgressInfo>.OnCompleted()
        {
        }

        void IObserver<AutoTuningProgressInfo>.OnError(Exception error)
        {
            throw error;
        }

        void IObserver<AutoTuningProgressInfo>.OnNext(AutoTuningProgressInfo value)
        {
            lock (_state)
            {
                _state.Value.AutoTuningProgress = value;
            }
        }
    }
}
