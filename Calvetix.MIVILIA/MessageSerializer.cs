using Google.Protobuf;
using Google.Protobuf.Collections;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Calvetix.MIVILIA.Debugger;
using System.Collections.Concurrent;

namespace Calvetix.MIVILIA
{
  /// <summary>
  /// Extension method for serializing messages.
  /// </summary>
  public static class MessageSerializer
  {
    /// <summary>
    /// Serializes an object.
    /// </summary>
    /// <param name="message">The IMessage interface.</param>
    /// <returns>Returns an byte[] object.</returns>
    public static byte[] Serialize( this IMessage message )
    {
      using( var stream = new MemoryStream() )
      {
        // CodedOutputStream buffers its output, so the flush must come before ToArray or the tail
        // of the message would be missing from the returned bytes.
        var cos = new CodedOutputStream( stream );
        message.WriteTo( cos );
        cos.Flush();
        return stream.ToArray();
      }
    }

    /// <summary>
    /// Deserializes an object.
    /// </summary>
    /// <typeparam name="T">The instance type.</typeparam>
    /// <param name="data">The data serialized.</param>
    /// <returns>Returns an object of type T.</returns>
    public static T Deserialize<T>( byte[] data ) where T : IMessage<T>, new()
    {
      return Deserialize( new T(), data );
    }

    /// <summary>
    /// Deserializes an object.
    /// </summary>
    /// <typeparam name="T">The instance type.</typeparam>
    /// <param name="target">The target.</param>
    /// <param name="data">The data serialized.</param>
    /// <returns>Returns an object of type T.</returns>
    public static T Deserialize<T>( this T target, byte[] data ) where T : IMessage<T>
    {
      // MergeFrom appends repeated fields to what the target already holds, so every list is
      // emptied first. Scalar fields are not reset, and they keep their old values wherever the
      // data does not carry them.
      ClearList( target );

      MessageExtensions.MergeFrom( target, data );

      return target;
    }

    /// <summary>
    /// No lists are cleared here, so repeated fields in the data are added to the target's existing
    /// contents.
    /// </summary>
    public static void Deserialize( this IMessage target, byte[] data )
    {
      var memo = target.IsInitialized();
      MessageExtensions.MergeFrom( target, data );
    }

    /// <summary>
    /// リストを再帰的にクリアする
    /// </summary>
    /// <param name="obj">クリアするオブジェクト</param>
    public static void ClearList( object obj )
    {
      if( obj == null ) return;

      // Walks the public instance properties. Any value implementing IList, protobuf repeated
      // fields included, is cleared, and any other non-null value is searched the same way for
      // nested lists.
      var properties = obj.GetType().GetProperties(
        BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty );

      foreach( var property in properties )
      {
        // Indexers cannot be read without arguments, so they are skipped.
        if( property.GetIndexParameters().Length != 0 ) continue;

        var value = property.GetValue( obj );
        if( value == null ) continue;

        var list = value as IList;
        if( list != null )
        {
          list.Clear();
          continue;
        }

        ClearList( property.GetValue( obj ) );
      }
    }
  }
}
