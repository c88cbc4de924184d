/*
 * Holds one GUMSynchronizedState inside a ReactivePropertySlim and updates it from four observable
 * feeds and from direct setters. Every accessor except State locks on the property object. The
 * observers and setters change fields of the current state in place and never assign Value; only
 * ParseFromByteArray replaces Value. Assigning Value is therefore the only path by which the
 * OnAcquisitionEndTimeChanged and OnErrorListChanged streams can see a new state. Completion from
 * any feed is ignored, so the state keeps its last values. An error from a feed is thrown back out
 * of that feed's OnError call.
 */
using System;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using Google.Protobuf;
using Reactive.Bindings;
using Calvetix.SYLEDOR.Device;
using Calvetix.SYLEDOR;

namespace Calvetix.SYLEDOR
{
    public class GUMSynchronizedStateWrapper : IObserver<InstrumentStatus>, IObserver<CommunicationEngineState>, IObserver<SystemCheckStatus>, IObserver<InstrumentErrorInfoList>
    {
        /// <summary>
        /// Projects the whole-state stream, so it follows replacements of Value, not in-place field
        /// changes.
        /// </summary>
        public IObservable<int> OnAcquisitionEndTimeChanged => _state.Select(x => x.AcquisitionEndTimeMs);

        public IObservable<InstrumentErrorInfoList> OnErrorListChanged => _state.Select(x => x.InstrumentErrors);

        /// <summary>
        /// Returns a protobuf clone, so a caller's changes don't reach the held state.
        /// </summary>
        public GUMSynchronizedState State => _state.Value.Clone();
        public bool AllowsUnstableStart {
            get {
                lock(_state)
                {
                    return _state.Value.AllowsUnstableStart;
                }
            }
            set {
                lock( _state )
                {
                    _state.Value.AllowsUnstableStart = value;
                }
            }
        }
        public int AcquisitionEndTime_ms
        {
            get {
                lock( _state )
                {
                    return _state.Value.AcquisitionEndTimeMs;
                }
            }
            set {
                lock( _state )
                {
                    _state.Value.AcquisitionEndTimeMs = value;
                }
            }
        }

        /// <summary>
        /// This object is both the holder and the single lock shared by every member.
        /// </summary>
        private readonly ReactivePropertySlim<GUMSynchronizedState> _state = new ReactivePropertySlim<GUMSynchronizedState>(new GUMSynchronizedState( ) );

        public byte[] SerializeToByteArray( )
        {
            lock(_state)
            {
                using( var m = new MemoryStream( ) )
                {
                    _state.Value.WriteTo( m );
                    // A state with every field at its default writes zero bytes and returns an
                    // empty array.
                    return m.ToArray( );
                }
            }
        }

        /// <summary>
        /// Replaces the entire state, including AllowsUnstableStart and AcquisitionEndTimeMs, with
        /// the parsed message; malformed bytes make the protobuf parser throw.
        /// </summary>
        public void ParseFromByteArray( byte[] bytes )
        {
            lock( _state )
            {
                _state.Value = GUMSynchronizedState.Parser.ParseFrom( bytes );
            }
        }

        /// <summary>
        /// Does the same as the CommunicationEngineState observer, for callers that are not
        /// subscribed to a feed.
        /// </summary>
        public void SetCommunicationEngineState( CommunicationEngineState state )
        {
            lock( _state )
            {
                _state.Value.CeState = state;
            }
        }

        public void SetErrorList( InstrumentErrorInfoList list )
        {
            lock( _state )
            {
                _state.Value.InstrumentErrors = list;
            }
        }

        public CommunicationEngineState GetCommunicationEngineState( )
        {
            lock ( _state )
            {
                return _state.Value.CeState;
            }
        }

        /// <summary>
        /// Reads through the current CeState, which any feed or setter may have replaced.
        /// </summary>
        public bool IsPortOpened( )
        {
            lock ( _state )
            {
                return _state.Value.CeState.IsPortOpened( );
            }
        }

        public bool IsDeviceInitialized( )
        {
            lock( _state )
            {
                return _state.Value.CeState.IsInitialized();
            }
        }


        // internal parts
        void IObserver<InstrumentStatus>.OnCompleted( )
        {
        }

        /// <summary>
        /// Throws the feed's exception on the publisher's thread rather than storing it.
        /// </summary>
        void IObserver<InstrumentStatus>.OnError( Exception error )
        {
            throw error;
        }

        /// <summary>
        /// Overwrites only the instrument status field; other fields keep their values.
        /// </summary>
        void IObserver<InstrumentStatus>.OnNext( InstrumentStatus value )
        {
            lock( _state )
            {
                _state.Value.InstStatus = value;
            }
        }

        void IObserver<CommunicationEngineState>.OnCompleted( )
        {
        }

        void IObserver<CommunicationEngineState>.OnError( Exception error )
        {
            throw error;
        }

        void IObserver<CommunicationEngineState>.OnNext( CommunicationEngineState value )
        {
            lock( _state )
            {
                _state.Value.CeState = value;
            }
        }

        void IObserver<SystemCheckStatus>.OnCompleted( )
        {
        }

        void IObserver<SystemCheckStatus>.OnError( Exception error )
        {
            throw error;
        }

        void IObserver<SystemCheckStatus>.OnNext( SystemCheckStatus value )
        {
            lock(_state)
            {
                _state.Value.SystemCheckStatus = value;
            }
        }

        /// <summary>
        /// Does the same as SetErrorList, but through the subscription.
        /// </summary>
        void IObserver<InstrumentErrorInfoList>.OnNext( InstrumentErrorInfoList value )
        {
            lock( _state )
            {
                _state.Value.InstrumentErrors = value;
            }
        }

        void IObserver<InstrumentErrorInfoList>.OnError( Exception error )
        {
            throw error;
        }

        void IObserver<InstrumentErrorInfoList>.OnCompleted( )
        {
        }
    }
}
