/*
 * Holds the native byte image of one managed object, or of an array of them, in a COM task memory
 * block whose address is Handle. The constructors serialize through the converter and copy the
 * bytes into a new block. ConvertTo goes the other way and reads the block back into a managed
 * object. Dispose, or the finalizer, frees the block and calls Free on the intermediate source
 * object when it is IAllocatable.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    internal static partial class NativeStructures
    {
        public class ConversionStream< ST, DT > : IDisposable
        {
            /// <summary>
            /// Supplies serialization, deserialization and the size calculation for the block.
            /// </summary>
            Converter< ST, DT > _converter;

            /// <summary>
            /// Zero means no block is held; ConvertTo and Dispose both test for it. Because the
            /// field is public, a caller can also assign it.
            /// </summary>
            public IntPtr Handle;

            /// <summary>
            /// The serialized bytes can contain pointers owned by the intermediate source object
            /// (see ConversionPointerField.ConvertFrom). The object is therefore kept and freed
            /// only in Dispose.
            /// </summary>
            IAllocatable _allocatableSource = null;

            /// <summary>
            /// Leaves Handle zero; a caller can assign a block before calling ConvertTo.
            /// </summary>
            public ConversionStream( Converter< ST, DT > converter )
            {
                _converter = converter;
            }

            public ConversionStream( Converter< ST, DT > converter, DT destinationObject )
                : this( converter )
            {
                // A null object leaves Handle zero and allocates nothing.
                if( destinationObject != null )
                {
                    using( var memoryStream = new MemoryStream() )
                    {
                        var binaryWtiter = new BinaryWriter( memoryStream );
                        _allocatableSource = _converter.SerializeFrom( binaryWtiter, destinationObject ) as IAllocatable;
                        var bytes = memoryStream.ToArray();
                        // The block is exactly as large as the serialized structure plus its
                        // trailing elements.
                        Handle = Marshal.AllocCoTaskMem( bytes.Length );
                        Marshal.Copy( bytes, 0, Handle, bytes.Length );
                    }
                }
            }

            public ConversionStream( Converter< ST, DT > converter, DT[] destinationObject )
                : this( converter )
            {
                if( destinationObject != null )
                {
                    using( var memoryStream = new MemoryStream() )
                    {
                        var binaryWtiter = new BinaryWriter( memoryStream );
                        // Array elements are written back to back, each followed by its own
                        // trailing elements.
                        _allocatableSource = _converter.SerializeFromForSinglePointer( binaryWtiter, destinationObject ) as IAllocatable;
                        var bytes = memoryStream.ToArray();
                        Handle = Marshal.AllocCoTaskMem( bytes.Length );
                        Marshal.Copy( bytes, 0, Handle, bytes.Length );
                    }
                }
            }

            ~ConversionStream()
            {
                Dispose( false );
            }

            public void Dispose()
            {
                Dispose( true );
                GC.SuppressFinalize( this );
            }

            /// <summary>
            /// The same cleanup runs whether it is called from Dispose or from the finalizer.
            /// </summary>
            protected virtual void Dispose( bool isDisposing )
            {

                if( Handle != System.IntPtr.Zero )
                {
                    System.Runtime.InteropServices.Marshal.FreeCoTaskMem( Handle );
                    // Zeroing the handle makes a second call, for example from the finalizer, free
                    // nothing.
                    Handle = System.IntPtr.Zero;
                }

                if( _allocatableSource != null )
                {
                    _allocatableSource.Free();
                    _allocatableSource = null;
                }
            }

            /// <summary>
            /// The head structure is marshaled first so the converter can work out the full size,
            /// trailing elements included. Only then are that many bytes copied and deserialized.
            /// </summary>
            public DT ConvertTo( bool validateBytes = true )
            {
                DT destinationObject = default( DT );
                if( Handle != IntPtr.Zero )
                {
                    object source = Marshal.PtrToStructure( Handle, typeof( ST ) );
                    byte[] bytes = new byte[ _converter.SizeOf( source ) ];
                    System.Runtime.InteropServices.Marshal.Copy( Handle, bytes, 0, bytes.Length );

                    using( var binaryReader = new BinaryReader( new MemoryStream( bytes ) ) )
                        destinationObject = _converter.DeserializeTo( binaryReader, default( DT ), validateBytes );

                    _allocatableSource = source as IAllocatable;
                }
                return destinationObject;
            }

            /// <summary>
            /// Reads the element at index from an array block, using the size computed from the
            /// first element as the stride: with a size of 100, index 2 starts 200 bytes in. Every
            /// element is assumed to have that same size.
            /// </summary>
            public DT ConvertTo( int index )
            {
                DT destinationObject = default( DT );
                if( Handle != IntPtr.Zero )
                {
                    object source = Marshal.PtrToStructure( Handle, typeof( ST ) );
                    int sizeOfStruct = _converter.SizeOf( source );
                    byte[] bytes = new byte[ sizeOfStruct ];
                    System.Runtime.InteropServices.Marshal.Copy( Handle + ( index * sizeOfStruct ), bytes, 0, bytes.Length );

                    using( var binaryReader = new BinaryReader( new MemoryStream( bytes ) ) )
                        destinationObject = _converter.DeserializeTo( binaryReader, default( DT ) );

                    _allocatableSource = source as IAllocatable;
                }
                return destinationObject;
            }
        }
    }
}
