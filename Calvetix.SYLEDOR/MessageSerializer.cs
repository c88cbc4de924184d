/*
 * Deserializes protobuf messages into an object. It first empties every list reachable through the
 * target's public properties, then merges the bytes in. Repeated fields therefore end up holding
 * only the incoming items instead of appending to old ones. Singular fields absent from the data
 * keep their previous values, because MergeFrom overwrites only fields that are present.
 */
using Google.Protobuf;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
namespace Calvetix.SYLEDOR
{
    public static class MessageSerializer
    {
        public static T Deserialize<T>(byte[] data) where T:IMessage<T>, new()
        {
            return Deserialize( new T( ), data );
        }

        public static T Deserialize<T>( this T target, byte[] data ) where T : IMessage<T>
        {
            ClearList( target );

            target.MergeFrom( data );

            return target;
        }

        /// <summary>
        /// Walks public non-indexed properties; lists are cleared, and any other non-null value is
        /// searched recursively for lists.
        /// </summary>
        public static void ClearList( object obj )
        {
            if( obj == null )
            {
                return;
            }

            foreach( var p in obj.GetType( ).GetProperties( BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty ) )
            {
                if( p.GetIndexParameters() .Length == 0 )
                {
                    object value = p.GetValue( obj );
                    if( value != null )
                    {
                        if( value is IList list )
                        {
                            list.Clear( );
                        }
                        else
                        {
                            ClearList( p.GetValue( obj ) );
                        }
                    }
                }
            }
        }
    }
}
