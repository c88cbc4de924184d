/*
 * Gives every new EventData an empty event header before any copying or parsing.
 */
using Google.Protobuf;

namespace Calvetix.SYLEDOR.Device
{
    public sealed partial class EventData : IMessage<EventData>
    {
        /// <summary>
        /// 生成時にイベントヘッダを初期化する
        /// </summary>
        partial void OnConstruction()
        {
            EventHeader = new EventHeader();
        }
    }
}
