/*
 * Wraps one ReplicationServerToClientRawData message that carries streamed display data. It holds
 * a centroid spectrum block with two graph slots, a per-event list of chromatogram columns, the
 * latest retention time and the latest scan number. One side fills it through the Set, Add and
 * Adjust methods and calls SerializeToByteArray; the other side replaces it whole with
 * ParseFromByteArray and reads it through the Get methods. Most members hold _dataLock while they
 * touch _data. AdjustChromatoDisplayDataMemory must shape the chromatogram buffers before
 * AddChromatogramPoint writes into them, because points are written by position into existing
 * entries.
 */
using System;
using System.Collections.Generic;
using Calvetix.MIVILIA.Device;
using Calvetix.MIVILIA.Debugger;
using System.Linq;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace Calvetix.MIVILIA
{
    /// <summary>
    /// StreamingのServerToClient用Protocol BufferのWrapper
    /// </summary>
    public class ReplicationServerToClientRawDataWrapper
    {
        /// <summary>
        /// Separates display slots that both show event number 0: the first zero in an EventNoList
        /// is firstLoopTop and the second is secondLoopTop (see GetLoopType).
        /// </summary>
        private enum LoopType
        {
            firstLoopTop = 0,
            secondLoopTop,
        }
        /// <summary>
        /// カラムの上限値
        /// </summary>
        private const int _maxColumnCount = 80;
        /// <summary>
        /// シリアライズされたバイト配列
        /// </summary>
        private ReplicationServerToClientRawData _data = new ReplicationServerToClientRawData();
        /// <summary>
        /// _dataへのアクセスを排他するためのロックオブジェクト
        /// </summary>
        private readonly object _dataLock = new object();

        /// <summary>
        /// シリアライズメソッド
        /// </summary>
        /// <returns></returns>
        public byte[] SerializeToByteArray()
        {
            lock (_dataLock)
            {
                // In proto3 an all-default message serializes to zero bytes, so this check rejects
                // a message with nothing set yet. The message is serialized once for the check and
                // again for the return value.
                DebugLog.OutputErrorAndThrowExIfFalse(_data.ToByteArray().Length != 0,
                    "Replication data length is zero", new ArgumentNullException());

                return _data.ToByteArray();
            }
        }

        /// <summary>
        /// デシリアライズメソッド
        /// </summary>
        /// <param name="bytes"></param>
        public void ParseFromByteArray(byte[] bytes)
        {
            lock (_dataLock)
            {
                // A null array fails with NullReferenceException before the length check can run.
                DebugLog.OutputErrorAndThrowExIfFalse(bytes.Length != 0,
                    "Replication data length is zero", new ArgumentOutOfRangeException());

                // Parsing replaces _data with a new message instead of merging into it, so the
                // previous buffers and their shapes are discarded.
                _data = ReplicationServerToClientRawData.Parser.ParseFrom(bytes);
            }
        }

        /// <summary>
        /// マススペクトルの入力データ取得
        /// </summary>
        /// <returns>マススペクトルの入力データ</returns>
        public CentroidSpectrumDisplayData GetCentroidSpectrumDisplayData()
        {
            lock (_dataLock)
            {
                // Unlike the chromatogram getters, this one calls no Clone.
                return _data.CentroidSpectrumDisplayData;
            }
        }
        /// <summary>
        /// クロマトグラムの入力データ取得
        /// </summary>
        /// <param name="eventNo">取得するイベントNo</param>
        /// <param name="columnIndex">取得するカラムのインデックス</param>
        /// <returns>クロマトグラムの入力データのクローン(対象の表示データが無かったらnull)</returns>
        public Chromatogram GetChromatogramDisplayData(int eventNo, int columnIndex)
        {
            lock (_dataLock)
            {
                // eventNo is 1-based and is shifted by one to index the list. columnIndex is
                // 0-based and must be below _maxColumnCount, so 0 to 79.
                if (eventNo < 1)
                {
                    throw new ArgumentOutOfRangeException();
                }
                if (columnIndex < 0 ||
                    _maxColumnCount <= columnIndex)
                {
                    throw new ArgumentOutOfRangeException();
                }

                int eventCount = _data.ChromatogramDisplayData.Count;
                // A request outside the current buffers is not an error. For example, eventNo 2
                // with one stored event gives eventCount 1 <= 1 and returns null; a columnIndex
                // past that event's column count also returns null.
                if (eventCount == 0 ||
                    eventCount <= eventNo - 1 ||
                    _data.ChromatogramDisplayData[eventNo - 1].EveryColumn.Count <= columnIndex)
                {
                    return null;
                }

                // Returns a clone so the caller can use it after the lock is released while
                // AddChromatogramPoint keeps writing to the stored column.
                return _data.ChromatogramDisplayData[eventNo - 1].EveryColumn[columnIndex].Clone();
            }
        }

        /// <summary>
        /// クロマトグラムの入力データ取得
        /// </summary>
        /// <returns>クロマトグラムの入力データのクローン</returns>
        public System.Collections.Generic.IEnumerable<ChromatogramDisplayData> GetChromatogramDisplayData()
        {
            lock (_dataLock)
            {
                // Returns a cloned list so callers can iterate it outside the lock.
                return _data.ChromatogramDisplayData.Clone();
            }
        }
        /// <summary>
        /// 現在の保持時間取得
        /// </summary>
        /// <returns>現在の保持時間</returns>
        public int GetRetentionTime()
        {
            // Milliseconds, as stored by SetRetentionTime.
            return _data.LatestRetentionTimeMs;
        }

        /// <summary>
        /// 最後に測定したScanNo取得
        /// </summary>
        /// <returns>最後に測定したScanNo</returns>
        public uint GetLatestScanNo()
        {
            return _data.LatestScanNo;
        }

        /// <summary>
        /// マススペクトルのデータをセットする
        /// </summary>
        /// <param name="centroidSpectra"></param>
        public void SetLatestCentroidSpectra(CentroidSpectrumDisplayData centroidSpectra)
        {
            lock (_dataLock)
            {
                _data.CentroidSpectrumDisplayData.SetSpectrum(centroidSpectra);
            }
        }

        /// <summary>
        /// スペクトルリストを初期化する
        /// </summary>
        public void ResetSpectrumList()
        {
            lock (_dataLock)
            {
                _data.CentroidSpectrumDisplayData.ResetCentroidSpectrum();
            }
        }

        /// <summary>
        /// マススペクトルパラメータの変更に応じてデータを入れ替える
        /// </summary>
        /// <param name="oldParam">更新前パラメータ</param>
        /// <param name="newParam">更新後パラメータ</param>
        public void AdjustCentroidSpectrumDisplayDataMemory(CentroidSpectrumDisplayParameter oldParam,
            CentroidSpectrumDisplayParameter newParam)
        {
            // The snapshot is taken before any slot is written, so slots can swap data. With old
            // EventNoList [3, 5] and new [5, 3], slot 0 takes old slot 1 and slot 1 takes old slot
            // 0. Reading the live data instead, slot 1 would see the already overwritten slot 0.
            var oldData = _data.CentroidSpectrumDisplayData.Clone();

            // 更新後パラメータに合わせてData入れ替え
            for (int newDispIndex = 0; newDispIndex < newParam.EventNoList.Count; newDispIndex++)
            {
                bool isChanged = false;
                int newEventNo = newParam.EventNoList[newDispIndex];

                // Each new slot is compared with every old slot by event number. If several old
                // slots match, the last one copied wins.
                for (int oldDispIndex = 0; oldDispIndex < oldParam.EventNoList.Count; oldDispIndex++)
                {
                    if (newEventNo == oldParam.EventNoList[oldDispIndex])
                    {
                        // Event number 0 can appear twice, so a zero entry only takes an old zero
                        // with the same loop type. Example: old [0, 0], new [0, 7]. New slot 0
                        // (firstLoopTop) takes old slot 0 but not old slot 1 (secondLoopTop). New
                        // slot 1 (event 7) finds no match and is cleared.
                        if (newEventNo == 0)
                        {
                            LoopType newLoopType = GetLoopType(newParam, newDispIndex);
                            LoopType oldLoodType = GetLoopType(oldParam, oldDispIndex);
                            if (newLoopType == oldLoodType)
                            {
                                SetCentroidSpectrumDisplayData(newDispIndex,
                                    oldDispIndex, oldData);
                                isChanged = true;
                            }
                        }
                        else
                        {
                            SetCentroidSpectrumDisplayData(newDispIndex,
                                oldDispIndex, oldData);
                            isChanged = true;
                        }
                    }
                }

                // 一致しなかった場合
                if (!isChanged)
                {
                    // 以前のデータを無効化
                    switch (newDispIndex)
                    {
                        // Only two display slots exist. An unmatched slot is reset to event 0 with
                        // an empty spectrum, and any index past 1 throws IndexOutOfRangeException.
                        case 0:
                            _data.CentroidSpectrumDisplayData.EventNoGraph1 = 0;
                            _data.CentroidSpectrumDisplayData.CentroidGraph1 = new CentroidSpectrum();
                            break;

                        case 1:
                            _data.CentroidSpectrumDisplayData.EventNoGraph2 = 0;
                            _data.CentroidSpectrumDisplayData.CentroidGraph2 = new CentroidSpectrum();
                            break;

                        default:
                            DebugLog.OutputDebug("無効な表示インデックスです。");
                            throw new IndexOutOfRangeException();
                    }
                }
            }
        }

        /// <summary>
        /// マススペクトルのデータをセットする
        /// </summary>
        /// <param name="newDispIndex">書き換え対象のインデックス</param>
        /// <param name="oldDispIndex">書き換え対象になるデータがあるインデックス</param>
        /// <param name="oldData">書き換え前データ</param>
        private void SetCentroidSpectrumDisplayData(int newDispIndex,
            int oldDispIndex,
            CentroidSpectrumDisplayData oldData)
        {
            // Copies one slot of the snapshot into one slot of the live data. Both indexes must be
            // 0 or 1; otherwise a debug line is logged and IndexOutOfRangeException is thrown.
            var oldEventNo = 0;
            var oldSpectrum = new CentroidSpectrum();

            switch (oldDispIndex)
            {
                case 0:
                    oldEventNo = oldData.EventNoGraph1;
                    oldSpectrum = oldData.CentroidGraph1;
                    break;

                case 1:
                    oldEventNo = oldData.EventNoGraph2;
                    oldSpectrum = oldData.CentroidGraph2;
                    break;

                default:
                    DebugLog.OutputDebug("無効な表示インデックスです。");
                    throw new IndexOutOfRangeException();
            }

            switch (newDispIndex)
            {
                case 0:
                    _data.CentroidSpectrumDisplayData.CentroidGraph1 = oldSpectrum;
                    _data.CentroidSpectrumDisplayData.EventNoGraph1 = oldEventNo;
                    break;

                case 1:
                    _data.CentroidSpectrumDisplayData.CentroidGraph2 = oldSpectrum;
                    _data.CentroidSpectrumDisplayData.EventNoGraph2 = oldEventNo;
                    break;

                default:
                    DebugLog.OutputDebug("無効な表示インデックスです。");
                    throw new IndexOutOfRangeException();
            }
        }

        /// <summary>
        /// MSマススペクトル用のループタイプを取得する
        /// </summary>
        /// <param name="param"></param>
        /// <param name="paramIndex"></param>
        private LoopType GetLoopType(CentroidSpectrumDisplayParameter param, int paramIndex)
        {
            // Counts the zero entries from index 0 up to and including paramIndex. With
            // EventNoList [0, 0], index 1 counts 2 (secondLoopTop) and index 0 counts 1. A count
            // of 0 or above 2 throws ArgumentOutOfRangeException; the caller only passes zero
            // entries, so the count is at least 1.
            var loopTypeNumber = 0;
            for (int dataIndex = 0; dataIndex <= paramIndex; dataIndex++)
            {
                if (param.EventNoList[dataIndex] == 0)
                {
                    loopTypeNumber++;
                }
            }
            switch (loopTypeNumber)
            {
                case 1:
                    return LoopType.firstLoopTop;

                case 2:
                    return LoopType.secondLoopTop;

                default:
                    DebugLog.OutputDebug("無効な値です。");
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// クロマトグラムのデータ取得
        /// </summary>
        /// <param name="chromatoDispDataList">クロマトグラムのデータ</param>
        public void AddChromatogramPoint(IEnumerable<ChromatogramDisplayData> chromatoDispDataList)
        {
            lock (_dataLock)
            {
                // Incoming events and columns are matched to the stored ones by position. The
                // stored data must have at least as many events, and each event at least as many
                // columns, as the input, or the indexer throws. Indexed yields (item, index), so
                // Item1 is the element and Item2 its position.
                foreach (var dispIndex_Element in chromatoDispDataList.Indexed())
                {
                    var element = dispIndex_Element.Item1;
                    var index = dispIndex_Element.Item2;
                    foreach (var colIndex_Element in element.EveryColumn.Indexed())
                    {
                        var column = colIndex_Element.Item1;
                        var colIndex = colIndex_Element.Item2;
                        _data.ChromatogramDisplayData[index].EveryColumn[colIndex].AddChromatogram(column);
                    }
                }
            }
        }

        /// <summary>
        /// クロマトグラムの入力データを初期化する
        /// </summary>
        public void ResetChromatoDispData()
        {
            lock (_dataLock)
            {
                // After clearing, AddChromatogramPoint has no entries to write into, and
                // AdjustChromatoDisplayDataMemory will expect an old parameter list with no
                // events.
                _data.ChromatogramDisplayData.Clear();
            }
        }

        /// <summary>
        /// 現在の保持時間を設定
        /// </summary>
        /// <param name="retentionTime_ms">現在の保持時間[msec]</param>
        public void SetRetentionTime(int retentionTime_ms)
        {
            _data.LatestRetentionTimeMs = retentionTime_ms;
        }

        /// <summary>
        /// 最後に測定したScanNoを設定
        /// </summary>
        /// <param name="scanNo">最後に測定したScanNo</param>
        public void SetLatestScanNo(uint scanNo)
        {
            _data.LatestScanNo = scanNo;
        }

        /// <summary>
        /// クロマトグラム表示パラメータの変更に応じて受信データのバッファを入れ替える
        /// </summary>
        /// <param name="oldParam">更新前パラメータ</param>
        /// <param name="newParam">更新後パラメータ</param>
        public void AdjustChromatoDisplayDataMemory(
            IEnumerable<ChromatogramDisplayParameter> oldParam,
            IEnumerable<ChromatogramDisplayParameter> newParam)
        {
            lock (_dataLock)
            {
                // This is the live list, not a copy. Later reads from it still see old values,
                // because old columns are only read at indexes this pass does not overwrite.
                var oldData = _data.ChromatogramDisplayData;

                // 更新前パラメータと更新前Dataのイベントは一致しているか確認
                if (oldData.Count != oldParam.Count())
                {
                    throw new ArgumentException("Event number of data and display paramter are not equal");
                }

                // 更新前パラメータと更新前Dataのカラムは一致しているか確認
                for (int eventIndex = 0; eventIndex < oldData.Count; eventIndex++)
                {
                    // Each stored event must have as many columns as its old parameter. Together
                    // with the event count check, this ensures old parameter indexes address
                    // stored data.
                    if (oldData.ElementAt(eventIndex).EveryColumn.Count !=
                        oldParam.ElementAt(eventIndex).EveryColumn.Count)
                    {
                        throw new ArgumentException("Column number of data and display paramter are not equal");
                    }
                }

                // Eventの数が足りなかったら足す
                while (newParam.Count() > _data.ChromatogramDisplayData.Count)
                {
                    // 更新後Paramに合わせた数のカラムを確保する
                    int newColumncount = newParam.ElementAt(_data.ChromatogramDisplayData.Count).EveryColumn.Count;
                    // Missing events are appended, each with as many empty columns as the matching
                    // new parameter event. For example, going from 2 events to 3 adds one event
                    // sized to newParam[2].
                    _data.ChromatogramDisplayData.Add(new ChromatogramDisplayData());
                    for (int columnIndex = 0; columnIndex < newColumncount; columnIndex++)
                    {
                        _data.ChromatogramDisplayData.Last().EveryColumn.Add(new Chromatogram());
                    }
                }

                // 更新前Dataを丸ごと書き換え
                for (int eventIndex = 0; eventIndex < newParam.Count(); eventIndex++)
                {
                    // Events past the old parameter count were just created with the right shape,
                    // so the rewrite stops there.
                    if (oldParam.Count() - 1 < eventIndex)  // 正しくない処理なので抜ける
                    {
                        break;
                    }
                    var newEventParam = newParam.ElementAt(eventIndex).EveryColumn;
                    var targetEvent = _data.ChromatogramDisplayData[eventIndex].EveryColumn;

                    // 更新前Dataのカラム数が足りなかったら足す
                    while (newEventParam.Count > targetEvent.Count)
                    {
                        // Grows the event to the new column count with empty columns before any
                        // column is written by index.
                        targetEvent.Add(new Chromatogram());
                    }

                    // A column whose index existed in the old parameters keeps its data in place.
                    // Only columns past the old count are looked up by content.
                    for (int newColumnIndex = 0; newColumnIndex < newEventParam.Count; newColumnIndex++)
                    {
                        var oldColumnParam = oldParam.ElementAt(eventIndex).EveryColumn; // 古いParam先取り

                        // 同じインデックスのカラムが更新前Paramの範囲を超えていたら検索対象
                        if (oldColumnParam.Count - 1 < newColumnIndex)
                        {
                            // Here newColumnIndex is at least the old column count, so any
                            // matching old index is smaller and its data is unchanged in this
                            // pass. The data is cloned because the old column also stays. Example:
                            // old [A, B] to new [A, B, C, A]: column 2 (C) is cleared, and column
                            // 3 gets a clone of column 0.
                            bool isExistColumn = false;

                            // Eventが一致するものを検索
                            var matchedIndexes = oldColumnParam.Select((item, index) => new { Index = index, Value = item })
                                         .Where(x => x.Value.EqualsContent(newEventParam[newColumnIndex]))
                                         .Select(item1 => item1.Index);
                            // If several old columns match, the first one is used.
                            if (0 < matchedIndexes.Count())
                            {
                                // 除外したデータに一致するものがあり
                                // 一致するインデックスのカラムを移す
                                targetEvent[newColumnIndex] = oldData.ElementAt(eventIndex).EveryColumn[matchedIndexes.First()].Clone();
                                isExistColumn = true;
                            }

                            // 除外したデータに一致するものがない場合
                            if (!isExistColumn)
                            {
                                // 以前のデータを無効化
                                targetEvent[newColumnIndex].Clear();
                            }
                        }
                    }

                    // 更新前Dataのカラム数が多かったら引く
                    while (targetEvent.Count > newEventParam.Count)
                    {
                        // Extra columns are cut from the end, so shrinking keeps data by position.
                        // Old [A, B, C] to new [C] leaves column 0 holding A's data.
                        targetEvent.RemoveAt(targetEvent.Count - 1);
                    }
                }
            }
        }
    }
}
