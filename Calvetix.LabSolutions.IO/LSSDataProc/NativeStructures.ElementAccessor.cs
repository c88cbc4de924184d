/*
 * Pairs a native element type with delegates that read one element from a BinaryReader and write
 * one to a BinaryWriter. ConversionPointerField uses it to step through arrays behind a pointer,
 * and its Type sets the byte size of each element.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic;

using OrdinalDictionary = System.Collections.Generic.Dictionary< System.Type, int >;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    internal static partial class NativeStructures
    {
        private class ElementAccessor
        {
            /// <summary>
            /// Either delegate may be null; Read and Write both check before calling it.
            /// </summary>
            private Func<BinaryReader, object> _readDelegate;
            private Action<BinaryWriter, object> _writeDelegate;

            public ElementAccessor( Type type, Func<BinaryReader,object> readDelegate, Action< BinaryWriter, object> writeDelegate )
            {
                Type = type;
                _readDelegate = readDelegate;
                _writeDelegate = writeDelegate;
            }

            public Type Type
            {
                get;
            }

            /// <summary>
            /// Advances the reader by whatever the delegate consumes. It returns null when there is
            /// no read delegate.
            /// </summary>
            public object Read( BinaryReader binaryReader )
            {
                object value = null;
                if( _readDelegate != null )
                    value = _readDelegate( binaryReader );
                return value;
            }

            /// <summary>
            /// Writes nothing when there is no write delegate or the value is null, so a null value
            /// takes up no bytes in the output.
            /// </summary>
            public void Write( BinaryWriter binaryWriter, object value )
            {
                if( _writeDelegate != null && ( value != null ) )
                    _writeDelegate( binaryWriter, value );
            }
        }

    }
}
