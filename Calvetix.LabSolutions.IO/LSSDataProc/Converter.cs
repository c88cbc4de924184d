/*
 * Converts between a native structure ST and a managed object DT through a list of ConversionField
 * objects built once from the two types. A native record is the fixed ST structure, followed by a
 * run of separate element records when a variable-array list field exists; the number of those
 * records comes from the structure itself. DeserializeTo reads the structure, converts it and then
 * appends the trailing elements, while SerializeFrom fills a fresh ST from DT, writes it and then
 * writes the extra elements. SizeOf computes the same total in bytes, and the CreateStream methods
 * place these serialized bytes in unmanaged memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

using OrdinalDictionary = System.Collections.Generic.Dictionary< System.Type, int >;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    internal static partial class NativeStructures
    {
        public class Converter< ST, DT >
        {
            /// <summary>
            /// Every conversion applies these fields in list order.
            /// </summary>
            protected List< ConversionField > _conversionFields = null;
            /// <summary>
            /// Only the first list field marked as a variable array takes part in trailing
            /// elements. Any other list field is handled only by its own ConvertTo and ConvertFrom.
            /// </summary>
            protected ConversionListField _conversionListField = null;

            /// <summary>
            /// Stays null when there is no such list field; every use is guarded by the list-field
            /// check.
            /// </summary>
            protected Type _sourceElementType = null;

            public Converter()
            {
                _conversionFields = new List< ConversionField >();
                AddConversionFileds( _conversionFields, typeof( ST ), typeof( DT ) );
                // The null check inside the predicate skips any null entry in the field list.
                _conversionListField = _conversionFields.OfType< ConversionListField >().FirstOrDefault( ( field ) => field?.IsVariableArray ?? false );
                if( _conversionListField != null )
                    _sourceElementType = _conversionListField.SourceElementType;
            }

            /// <summary>
            /// A null destination is created with Activator, which allows DT to have a non-public
            /// parameterless constructor.
            /// </summary>
            public DT ConvertTo( object sourceObject, DT destinationObject = default( DT ) )
            {
                if( destinationObject == null )
                    destinationObject = (DT)Activator.CreateInstance( typeof( DT ), true );

                foreach( ConversionField field in _conversionFields )
                    field.ConvertTo( sourceObject, destinationObject );

                return destinationObject;
            }

            /// <summary>
            /// Reads in the same order SerializeFrom writes: the structure first, then the trailing
            /// element records. The parsed structure is also handed back through sourceObject.
            /// </summary>
            public DT DeserializeTo( BinaryReader binaryReader, out ST sourceObject, DT destinationObject = default( DT ), bool validateBytes = true )
            {
                sourceObject = (ST)BinaryConverter.ReadStructure( binaryReader, typeof( ST ), false );
                destinationObject = ConvertTo( sourceObject, destinationObject );

                if( _conversionListField != null )
                {
                    // The count comes from the structure just read. A count of zero or below reads
                    // nothing.
                    int count = _conversionListField.GetAdditionalElementCount( sourceObject );
                    while( count-- > 0 )
                    {
                        var element = BinaryConverter.ReadStructure( binaryReader, _sourceElementType, false );
                        _conversionListField.AddElement( element, destinationObject );
                    }
                }

                return destinationObject;
            }

            public DT DeserializeTo( BinaryReader binaryReader, DT destinationObject = default( DT ), bool validateBytes = true )
            {
                ST sourceObject;
                return DeserializeTo( binaryReader, out sourceObject, destinationObject, validateBytes );
            }

            /// <summary>
            /// A null source is replaced by a new ST instance. Callers must use the returned
            /// object, because a value-type ST is updated only inside the returned box.
            /// </summary>
            public object ConvertFrom( object sourceObject, object destinationObject )
            {
                if( sourceObject == null )
                    sourceObject = BinaryConverter.CreateInstance( typeof( ST ), 0 );

                foreach( ConversionField field in _conversionFields )
                    field.ConvertFrom( sourceObject, destinationObject );

                return sourceObject;
            }

            /// <summary>
            /// SerializeFromForSinglePointer treats the result as an ST array with one slot per
            /// destination element.
            /// </summary>
            public object ConvertFromForSinglePointer( DT[] destinationObject )
            {
                return BinaryConverter.CreateInstance( typeof( ST[] ), destinationObject.Length );
            }

            public object SerializeFrom( BinaryWriter binaryWriter, DT destinationObject )
            {
                // The source object is returned so the caller can release whatever its fields
                // allocated.
                object sourceObject = this.ConvertFrom( null, destinationObject );
                BinaryConverter.WriteStructure( binaryWriter, sourceObject );

                if( _conversionListField != null )
                {
                    foreach( var element in _conversionListField.GetAdditionalElementList( sourceObject, destinationObject ) )
                        BinaryConverter.WriteStructure( binaryWriter, element );
                }

                return sourceObject;
            }

            /// <summary>
            /// Writes every destination element as its own structure, directly followed by that
            /// element's trailing records, so the output is one contiguous run of records.
            /// </summary>
            public object SerializeFromForSinglePointer( BinaryWriter binaryWriter, DT[] destinationObject )
            {
                ST[] sourceObject = (ST[])ConvertFromForSinglePointer( destinationObject );

                var dests = destinationObject.Select( ( dest, index ) => ( dest, index ) );
                foreach( var item in dests )
                {
                    DT dest = item.dest;
                    int index = item.index;
                    foreach( ConversionField field in _conversionFields )
                    {
                        // Each field writes into a boxed copy of the slot. Storing the box back
                        // after every field keeps the changes when ST is a value type.
                        object src = sourceObject[ index ];
                        field.ConvertFrom( src, dest );
                        sourceObject[ index ] = (ST)src;
                    }
                    BinaryConverter.WriteStructure( binaryWriter, sourceObject[ index ] );

                    if( _conversionListField != null )
                    {
                        foreach( var element in _conversionListField.GetAdditionalElementList( sourceObject[ index ], dest ) )
                            BinaryConverter.WriteStructure( binaryWriter, element );
                    }
                }

                return sourceObject;
            }

            /// <summary>
            /// Example: a 100-byte structure with three trailing 8-byte elements gives 100 + 3 × 8
            /// = 124 bytes.
            /// </summary>
            public int SizeOf( object sourceObject )
            {
                int sizeOfStruct = 0;

                sizeOfStruct += Marshal.SizeOf( typeof( ST ) );

                if( _conversionListField != null )
                {
                    // The count is read from sourceObject, so it must be the structure the bytes
                    // came from.
                    int count = _conversionListField.GetAdditionalElementCount( sourceObject );
                    sizeOfStruct += Marshal.SizeOf( _sourceElementType ) * count;
                }

                return sizeOfStruct;
            }

            public ConversionStream< ST, DT > CreateStream()
            {
                return new ConversionStream< ST, DT >( this );
            }

            public ConversionStream< ST, DT > CreateStream( DT destinationObject )
            {
                return new ConversionStream< ST, DT >( this, destinationObject );
            }

            public ConversionStream< ST, DT > CreateStream( DT[] destinationObject )
            {
                return new ConversionStream< ST, DT >( this, destinationObject );
            }

            public StreamPointer< ST, DT > CreateStreamPtr( DT[] destinationObject )
            {
                return new StreamPointer< ST, DT >( this, destinationObject );
            }

            /// <summary>
            /// Checks a deserialization by serializing destinationObject again and comparing the
            /// result with the same number of bytes just before the reader's current position. The
            /// reader position is restored afterwards.
            /// </summary>
            internal bool CheckConversionDataBytes( BinaryReader binaryReader, DT destinationObject, int? checkByteSize = null )
            {
                long position = binaryReader.BaseStream.Position;
                byte[] serializedBytes = null;
                using( BinaryWriter binaryWriter = new BinaryWriter( new MemoryStream() ) )
                {
                    this.SerializeFrom( binaryWriter, destinationObject );
                    byte[] bytes = ( (MemoryStream)binaryWriter.BaseStream ).ToArray();
                    serializedBytes = bytes;
                }

                var deserializedBytes = new byte[ serializedBytes.Length ];
                var ss = binaryReader.BaseStream as MemoryStream;
                // Bytes are read back only from a MemoryStream; any other stream leaves the
                // comparison buffer all zeros.
                if( ss != null )
                {
                    binaryReader.BaseStream.Position = position - deserializedBytes.Length;
                    binaryReader.BaseStream.Read( deserializedBytes, 0, deserializedBytes.Length );
                    binaryReader.BaseStream.Position = position;
                }

                // When a limit is given, only that many leading bytes of both buffers are
                // compared; a limit of 8 compares just the first 8.
                if( checkByteSize != null )
                {
                    serializedBytes = serializedBytes.Take( checkByteSize.Value ).ToArray();
                    deserializedBytes = deserializedBytes.Take( checkByteSize.Value ).ToArray();
                }

                bool compareValue = deserializedBytes.SequenceEqual( serializedBytes );

                return compareValue;
            }

            /// <summary>
            /// An optional delegate that takes the converter, a reader and a destination object; it
            /// has the same shape as CheckConversionDataBytes without the size limit.
            /// </summary>
            public Func< Converter< ST, DT >, BinaryReader, DT, bool > CheckConversionDataBytesExternal
            {
                get; set;
            }
        }
    }
}
