/*
 * Handles a variable-length list property whose extra entries are stored as separate native
 * records after a fixed structure. When reading, Converter.DeserializeTo passes each trailing
 * record to AddElement, which converts it and appends it to the destination list. When writing,
 * Converter.SerializeFrom enumerates GetAdditionalElementList, which turns every destination entry
 * past the source array's length back into a source-side record. Both paths do nothing unless the
 * field is valid and marked as a variable array.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    using char16 = System.Char;

    internal static partial class NativeStructures
    {
        public partial class ConversionListField : ConversionField
        {
            /// <summary>
            /// If the destination property does not hold an IList, including when it is null, the
            /// element is silently dropped.
            /// </summary>
            public void AddElement( object sourceElement, object destinationObject )
            {
                if( IsValid && IsVariableArray )
                {
                    IList destinationIList = DestinationPropertyInfo.GetValue( destinationObject ) as IList;
                    if( destinationIList != null )
                        AddElement( sourceElement, destinationIList );
                }
            }

            /// <summary>
            /// This is an iterator, so the conversions run only while the caller enumerates.
            /// Entries already covered by the source array are skipped: with a source array of
            /// length 2 and a destination list of 5 entries, three records are yielded.
            /// </summary>
            public IEnumerable< object > GetAdditionalElementList( object sourceObject, object destinationObject )
            {
                if( IsValid && IsVariableArray )
                {
                    Array sourceArray = SourceFieldInfo.GetValue( sourceObject ) as Array;
                    if( sourceArray != null )
                    {
                        IList destinationIList = DestinationPropertyInfo.GetValue( destinationObject ) as IList;
                        if( destinationIList != null )
                        {
                            var additionalDestinationList = destinationIList.Cast< object >().Skip( sourceArray.Length );
                            foreach( var destElement in additionalDestinationList )
                            {
                                // A fresh element instance is created for each entry and filled
                                // from the destination entry. If the instance is IConvertible it
                                // converts itself; otherwise the generic conversion to
                                // SourceElementType is used.
                                object sourceElement = BinaryConverter.CreateInstance( SourceElementType, 0 );
                                IConvertible ic = sourceElement as IConvertible;
                                if( ic != null )
                                    sourceElement = ic.ConvertFrom( destElement );
                                else
                                    sourceElement = NativeStructures.ConvertTo( destElement, SourceElementType );
                                yield return sourceElement;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// If the source element implements IConvertible, it produces its own destination
            /// value. Any other element goes through the generic conversion to
            /// DestinationElementType.
            /// </summary>
            private void AddElement( object sourceElement, IList destinationList )
            {
                object destinationElement = null;

                IConvertible ic = sourceElement as IConvertible;
                if( ic != null )
                    destinationElement = ic.ConvertTo();
                else
                    destinationElement = NativeStructures.ConvertTo( sourceElement, DestinationElementType );

                destinationList.Add( destinationElement );
            }
        }
    }
}
