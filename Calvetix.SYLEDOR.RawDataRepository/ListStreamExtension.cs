/*
 * Search helpers over indexed collections and lists, driven by caller delegates that receive each
 * index and item. BinarySearch and NearBySearch bisect a range with a comparer that returns a
 * negative value when the probed item lies before the target and a positive one when it lies
 * after. CollectMatches lazily walks from a start index in either direction, and FindFirst returns
 * the first match. Every search reports a miss as (-1, default(T)).
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.SYLEDOR.RawDataRepository
{
    internal static class ListStreamExtension
    {
        /// <summary>
        /// 二分探索するメソッド. 
        /// </summary>
        /// <param name="comparer">
        /// item1 ... index , item2 ... value
        /// </param>
        public static (int index, T item) BinarySearch<T>(this IIndexedCollection<T> list, Func<int, T, int> comparer, int startIndex = 0, int endIndex = -1)
        {
            // A negative endIndex stands for the last element, so the defaults search the whole
            // collection; on an empty list this gives -1 and the loop never runs.
            endIndex = endIndex < 0 ? list.Count - 1 : endIndex;

            // A range reaching outside the collection is not searched at all and falls through to
            // the miss result.
            if (startIndex >= 0 && endIndex < list.Count)
            {
                while (startIndex <= endIndex)
                {
                    // Taking half the distance from startIndex keeps the midpoint from
                    // overflowing, as start + end could. Example: start 0, end 2 probes index 1.
                    var i = startIndex + (endIndex - startIndex) / 2;
                    var item = list.Get(i);

                    var compared = comparer(i, item);

                    if (compared == 0)
                    {
                        return (i, item);
                    }
                    else if (compared < 0)
                    {
                        startIndex = i + 1;
                    }
                    else
                    {
                        endIndex = i - 1;
                    }
                }
            }

            return (-1, default(T));
        }

        /// <summary>
        /// Same bisection as the IIndexedCollection overload, reading items through the list
        /// indexer instead of Get.
        /// </summary>
        public static (int index, T item) BinarySearch<T>(this IList<T> list, Func<int, T, int> comparer, int startIndex = 0, int endIndex = -1)
        {
            endIndex = endIndex < 0 ? list.Count - 1 : endIndex;

            if (startIndex >= 0 && endIndex < list.Count)
            {
                while (startIndex <= endIndex)
                {
                    var i = startIndex + (endIndex - startIndex) / 2;
                    var item = list[i];

                    var compared = comparer(i, item);

                    if (compared == 0)
                    {
                        return (i, item);
                    }
                    else if (compared < 0)
                    {
                        startIndex = i + 1;
                    }
                    else
                    {
                        endIndex = i - 1;
                    }
                }
            }

            return (-1, default(T));
        }

        /// <summary>
        /// 対象のインデックス間にある値を収集します. 
        /// </summary>
        public static IEnumerable<(int index, T item)> CollectMatches<T>(this IIndexedCollection<T> list, Func<int, T, bool> isMatch, Func<int, T, bool> isSkip, int startIndex, Direction direction)
        {
            // A break is any item that is neither skipped nor a match, so this yields the unbroken
            // run of matches starting at startIndex. Example: matches at 3 and 4 and a non-match
            // at 5 yield 3 and 4 only.
            return list.CollectMatches(isMatch, isSkip, (int index, T value) => !isMatch(index, value), startIndex, direction);
        }

        /// <summary>
        /// 対象のインデックス間にある値を収集します. 
        /// </summary>
        public static IEnumerable<(int index, T item)> CollectMatches<T>(this IIndexedCollection<T> list, Func<int, T, bool> isMatch, Func<int, T, bool> isSkip, Func<int, T, bool> isBreak, int startIndex, Direction direction)
        {
            // As an iterator, this runs nothing until enumerated. isSkip is tested first, so a
            // skipped item can never match or break the walk.
            var isForward = direction == Direction.Forward;
            var _startIndex = startIndex;
            // Only the forward loop reads the bound; going backward, the loop runs while
            // index >= 0, so index 0 is always visited.
            var _stopIndex = isForward ? list.Count : 0;

            if (isForward)
            {
                for (var index = startIndex; index < _stopIndex; index++)
                {
                    var item = list.Get(index);

                    if (isSkip(index, item)) continue;

                    if (isMatch(index, item))
                    {
                        yield return (index, item);
                    }
                    else if (isBreak(index, item)) 
                    {
                        yield break;
                    }
                }
            }
            else
            {
                // Going backward, startIndex must be a valid index, because it is read before any
                // bound check.
                for (var index = _startIndex; index >= 0; index--)
                {
                    var item = list.Get(index);

                    if (isSkip(index, item)) continue;

                    if (isMatch(index, item))
                    {
                        yield return (index, item);
                    }
                    else if (isBreak(index, item))
                    {
                        yield break;
                    }
                }
            }
        }

        /// <summary>
        /// 対象のインデックスから最も近しい値を搜索します. 
        /// </summary>
        public static (int index, T item) FindFirst<T>(this IIndexedCollection<T> list, Func<int, T, bool> isMatch, Func<int, T, bool> isSkip, int startIndex, Direction direction)
        {
            // The break test always returns false, so the search runs to the end of the collection
            // in the given direction.
            return list.FindFirst(isMatch, isSkip, (int index, T vlaue) => false, startIndex, direction);
        }

        /// <summary>
        /// 対象のインデックスから最も近しい値を搜索します. 
        /// </summary>
        public static (int index, T item) FindFirst<T>(this ICollection<T> list, Func<int, T, bool> isMatch, Func<int, T, bool> isSkip, Func<int, T, bool> isBreak, int startIndex, Direction direction)
        {
            var isForward = direction == Direction.Forward;
            var _startIndex = startIndex;
            var _endIndex = isForward ? list.Count : 0;
            // Forward takes the items from startIndex to the end (Take stops at the last item even
            // though count is one too many). Backward takes items 0 to startIndex and reverses
            // them. Example: startIndex 2 backward gives count 3, items 0, 1, 2, visited as 2, 1,
            // 0.
            var offset = isForward ? _startIndex : 0;
            var count = Math.Abs(_endIndex - _startIndex) + 1;

            var collection = list.Skip(offset).Take(count);

            if (!isForward)
            {
                collection = collection.Reverse();
            }

            // index follows the position of each enumerated item and advances for skipped items
            // too, so the returned index matches the collection.
            var index = _startIndex;

            foreach (var item in collection)
            {
                if (!isSkip(index, item))
                {
                    if (isMatch(index, item))
                    {
                        return (index, item);
                    }

                    if (isBreak(index, item))
                    {
                        break;
                    }
                }

                index += isForward ? 1 : -1;
            }

            return (-1, default(T));
        }

        /// <summary>
        /// Answer of nearJudgeFunction: First picks the item just after the target, Second the item
        /// just before it.
        /// </summary>
        public enum NearResult
        {
            First,
            Second,
            Same,
        };

        /// <summary>
        /// 指定された index の最も近い値を検索する . 完全一致するものがあれば、それが返る. 
        /// </summary>
        public static (int, T) NearBySearch<T>(this IIndexedCollection<T> list, Func<int, T, int> comparer, Func<T, T, NearResult> nearJudgeFunction, int startIndex = 0, int endIndex = -1)
        {
            endIndex = endIndex < 0 ? list.Count - 1 : endIndex;

            // Unlike BinarySearch, an empty list is rejected here, because the fallback below
            // reads items.
            if (startIndex >= 0 && endIndex < list.Count && 0 < list.Count)
            {
                while (startIndex <= endIndex)
                {
                    var i = startIndex + (endIndex - startIndex) / 2;
                    var item = list.Get(i);

                    var compared = comparer(i, item);

                    if (compared == 0)
                    {
                        return (i, item);
                    }
                    else if (compared < 0)
                    {
                        startIndex = i + 1;
                    }
                    else
                    {
                        endIndex = i - 1;
                    }
                }

                // comparer で 0 が返る医師にレイクしなかったとき
                // 完全一致しなかったので、分岐に関数 nearJudgeFunction を判定させ、近い値の方をreturnしてもらう

                // When the target lies outside the data, one of these indices is out of range
                // (start equals Count, or end equals -1), so the other one is returned.
                if (startIndex >= list.Count) return (endIndex, list.Get(endIndex));
                if (endIndex < 0) return (startIndex, list.Get(startIndex));

                // After a miss, startIndex equals endIndex + 1, so h and l are the neighbours on
                // either side of the target. Example: items 10, 20, 30 with target 25 give h = 30
                // at index 2 and l = 20 at index 1.
                var h = list.Get(startIndex);
                var l = list.Get(endIndex);
                switch (nearJudgeFunction(h, l))
                {
                    case NearResult.First:
                        return (startIndex, h);
                    case NearResult.Second:
                    // Same, like any other value, returns the item before the target.
                    default:
                        return (endIndex, l);
                }
            }

            return (-1, default(T));
        }
    }
}
