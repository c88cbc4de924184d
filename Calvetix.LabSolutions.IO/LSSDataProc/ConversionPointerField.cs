/*
 * Maps a native pointer field onto a generic list property; the number of elements sits in a
 * sibling count field of the same structure. The constructor checks the shapes of both sides and
 * sets IsValid, and both conversion methods do nothing unless it is true. ConvertTo copies count
 * elements out of unmanaged memory, reads them one by one with the element accessor and fills the
 * list. ConvertFrom writes the list into a newly allocated COM task memory block and stores its
 * address back in the pointer field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    using char16 = System.Char;

    internal static partial class NativeStructures
    {
        private class ConversionPointerField : ConversionField
        {
            /// <summary>
            /// Looked up by name on the source field's declaring type; its value gives the number
            /// of elements behind the pointer.
            /// </summary>
            private IMemberInfo _elementCountFieldInfo;

            /// <summary>
            /// Reads and writes one element in its native binary form; its Type also fixes the byte
            /// size of each element.
            /// </summary>
            private ElementAccessor _sourceElementAccessor;

            public ConversionPointerField( IMemberInfo sourceFieldInfo, Type destinationType, string destinationPropertyName, string elementCountFieldName, Type sourceElementType ) :
                base( sourceFieldInfo, destinationType, destinationPropertyName )
            {
                // When the destination property was not found, none of the setup below runs.
                if( DestinationPropertyInfo != null )
                {
                    _elementCountFieldInfo = FieldMemberInfo.GetField( sourceFieldInfo.DeclaringType, elementCountFieldName );

                    Type destinationPropertyType = DestinationPropertyInfo.Type;
                    // A List<float> destination yields exactly one argument, float, which becomes
                    // DestinationElementType.
                    var destinationPropertyElementTypes = destinationPropertyType.GetGenericArguments();

                    _sourceElementAccessor = GetElementAccessor( sourceElementType );

                    // Valid only when all of these hold: the count field can be read and written,
                    // the source field is an IntPtr, and the destination property is readable, has
                    // exactly one generic argument and implements IList. An accessor must also
                    // exist for the element type.
                    if( ( _elementCountFieldInfo?.CanRead == true )
                        && ( _elementCountFieldInfo?.CanWrite == true )
                        && ( SourceFieldInfo.Type == typeof( IntPtr ) )
                        && ( DestinationPropertyInfo.CanRead == true )
                        && ( destinationPropertyElementTypes.Length == 1 )
                        && ( typeof( IList ).IsAssignableFrom( destinationPropertyType ) )
                        && ( _sourceElementAccessor != null )
                    )
                    {
                        DestinationElementType = destinationPropertyElementTypes[ 0 ];
                        IsValid = true;
                    }
                    else
                        IsValid = false;
                }
            }

            /// <summary>
            /// Null when no accessor was found for the element type.
            /// </summary>
            public Type SourceElementType
            {
                get
                {
                    return _sourceElementAccessor?.Type;
                }
            }

            public Type DestinationElementType { get; private set; }

            public override void ConvertTo( object sourceObject, object destinationObject )
            {
                if( IsValid )
                {
                    object rawValue = SourceFieldInfo.GetValue( sourceObject );
                    if( rawValue is IntPtr )
                    {
                        IntPtr ptr = (IntPtr)rawValue;
                        var destinationIList = DestinationPropertyInfo.GetValue( destinationObject ) as IList;
                        if( destinationIList != null )
                        {
                            // The count field's value is converted to int before it is used as a
                            // loop bound and a size factor.
                            int count = ConvertTo<int>( _elementCountFieldInfo.GetValue( sourceObject ) );
                            // The list is cleared before the pointer is checked, so a zero pointer
                            // leaves an empty list rather than stale entries.
                            destinationIList.Clear();
                            if( ptr != IntPtr.Zero )
                            {
                                // The buffer size is element size times count: three 4-byte
                                // elements need 12 bytes. The whole block is copied once, then
                                // parsed from memory.
                                var bytes = new byte[ Marshal.SizeOf( SourceElementType ) * count ];
                                Marshal.Copy( ptr, bytes, 0, bytes.Length );

                                using( var memoryStream = new MemoryStream( bytes ) )
                                {
                                    var binaryReader = new BinaryReader( memoryStream );
                                    for( int index = 0; index < count; index++ )
                                    {
                                        var source = _sourceElementAccessor.Read( binaryReader );
                                        var destination = NativeStructures.ConvertTo( source, DestinationElementType );
                                        destinationIList.Add( destination );
                                    }
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Runs the opposite way from ConvertTo: the list on the destination object is written
            /// out behind the pointer field of the source object.
            /// </summary>
            public override void ConvertFrom( object sourceObject, object destinationObject )
            {
                if( IsValid )
                {
                    object rawValue = SourceFieldInfo.GetValue( sourceObject );
                    if( rawValue is IntPtr )
                    {
                        IntPtr ptr = (IntPtr)rawValue;
                        var sourceIList = DestinationPropertyInfo.GetValue( destinationObject ) as IList;
                        if( sourceIList != null )
                        {
                            // The number of elements written comes from the count field, not from
                            // the list, and the count field is not changed here.
                            int count = ConvertTo<int>( _elementCountFieldInfo.GetValue( sourceObject ) );
                            using( var memoryStream = new MemoryStream() )
                            {
                                var binaryWriter = new BinaryWriter( memoryStream );
                                for( int index = 0; index < count; index++ )
                                {
                                    // Slots past the end of the list are converted from null, and
                                    // list entries beyond count are ignored. With count 3 and a
                                    // list of 2, the third slot comes from null; if that converts
                                    // to null, the accessor writes nothing for it.
                                    object source = NativeStructures.ConvertTo( index < sourceIList.Count ? sourceIList[ index ] : null, SourceElementType );
                                    _sourceElementAccessor.Write( binaryWriter, source );
                                }
                                var destinationBytes = memoryStream.ToArray();
                                // The old block is released with FreeCoTaskMem, so any non-zero
                                // pointer found here must come from a COM task memory allocation.
                                if( ptr != IntPtr.Zero )
                                    Marshal.FreeCoTaskMem( ptr );
                                ptr = Marshal.AllocCoTaskMem( destinationBytes.Length );
                                Marshal.Copy( destinationBytes, 0, ptr, destinationBytes.Length );
                                // Afterwards the source object holds the only reference to the new
                                // block.
                                SourceFieldInfo.SetValue( sourceObject, ptr );
                            }
                        }
                    }
                }
            }
        }

    }
}
