/*
 * Encodes a message to bytes and decodes it from the implementer's own state.
 */
namespace Calvetix.SYLEDOR
{
    /// <summary>
    /// メッセージのエンコード・デコード用インタフェース
    /// </summary>
    public interface ICompatibleMessage
    {
        byte[] GetEncodedMessageByteArray();

        void DecodeMessage();
    }
}
