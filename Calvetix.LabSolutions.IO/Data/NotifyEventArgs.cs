using System;

namespace Calvetix.LabSolutions.IO.Data
{
    /// <summary>
    /// イベントの引数を運ぶクラス
    /// </summary>
    internal class NotifyEventArgs : EventArgs
    {
        /// <summary>
        /// イベントID
        /// </summary>
        internal EventId EventId { get; private set; }

        /// <summary>
        /// 化合物ID
        /// </summary>
        internal short CompoundId { get; private set; }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="eventid">イベントID</param>
        /// <param name="compId">化合物ID</param>
        internal NotifyEventArgs(EventId eventid, short compId)
        {
            // Both values are set only here, so they stay fixed for the life of the event.
            EventId = eventid;
            CompoundId = compId;
        }
    }
}
