/*
 * Turns an array of managed objects into an array of native pointers for native calls that take a
 * pointer array, creating one ConversionStream per element through the converter. The pointers
 * stay usable only until Dispose frees every stream's block.
 */
using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic;

using OrdinalDictionary = System.Collections.Generic.Dictionary< System.Type, int >;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    internal static partial class NativeStructures
    {
        public class StreamPointer< ST, DT > : IDisposable
        {
            /// <summary>
            /// Owns the streams; disposing them frees the memory that _ptrArray points into.
            /// </summary>
            public ConversionStream< ST, DT >[] _streamArray = null;
            /// <summary>
            /// Copies of each stream's Handle taken at construction. A null source element gives a
            /// zero entry, because its stream allocates nothing.
            /// </summary>
            public IntPtr[] _ptrArray = null;

            /// <summary>
            /// A null array throws when its Length is read; an empty array gives empty arrays of
            /// streams and pointers.
            /// </summary>
            public StreamPointer( Converter< ST, DT > converter, DT[] destinationObjList )
            {
                _streamArray = new ConversionStream< ST, DT >[ destinationObjList.Length ];
                _ptrArray = new IntPtr[ destinationObjList.Length ];
                for( int index = 0; index < destinationObjList.Length; index++ )
                {
                    _streamArray[ index ] = converter.CreateStream( destinationObjList[ index ] );
                    _ptrArray[ index ] = _streamArray[ index ].Handle;
                }
            }

            /// <summary>
            /// The finalizer disposes the streams too. Each ConversionStream zeroes its handle
            /// after freeing it, so a block is never freed twice.
            /// </summary>
            ~StreamPointer()
            {
                Dispose();
            }

            /// <summary>
            /// Finalization is not suppressed here, so the finalizer later runs this again on
            /// streams that are already disposed.
            /// </summary>
            public void Dispose()
            {
                if( _streamArray != null )
                {
                    foreach( var item in _streamArray )
                    {
                        if( item != null )
                            item.Dispose();
                    }
                }
            }
        }


    }
}
