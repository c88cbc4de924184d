using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.MIVILIA.DataRepository
{
    /// <summary>
    /// An Extended methods of ListStream classes.
    /// </summary>
    public static class ListStreamExtension
    {
        /// <summary>
        /// Specifies the nearest of the two data.
        /// </summary>
        public enum NearResult
        {
            /// <summary> The first is the nearest.</summary>
            First = 0,
            /// <summary> The second is the nearest.</summary>
            Second, 
            /// <summary> The both are the nearest.</summary>
            Same,
        }

        /// <summary>
        /// Searches an item using Binary Search.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="comparer"></param>
        /// <param name="startIndex"></param>
        /// <param name="endIndex"></param>
        /// <returns></returns>
        public static (int index, T value) BinarySearch<T>(this IIndexedCollection<T> list, Func<int, T, int> comparer, int startIndex = 0, int endIndex = -1)
        {
            // A negative endIndex means the search runs to the last item. On an empty list it
            // becomes -1, the loop does not run, and the result is not found.
            endIndex = endIndex < 0 ? list.Count - 1 : endIndex;
            if (startIndex < 0 || list.Count <= endIndex)
            {
                return (-1, default(T));
            }
            while (startIndex <= endIndex)
            {
                // This form of the midpoint avoids the int overflow that (start + end) / 2 can
                // cause.
                int mid = startIndex + (endIndex - startIndex) / 2;
                var value = list.Get(mid);
                // The comparer returns a negative value when the item lies before the target,
                // which moves the search right, and a positive value when it lies after.
                int result = comparer(mid, value);
                if (result == 0)
                {
                    return (mid, value);
                }
                else if (result < 0)
                {
                    startIndex = mid + 1;
                }
                else
                {
                    endIndex = mid - 1;
                }
            }
            return (-1, default(T));
        }


        /// <summary>
        /// Searches an item using Binary Search.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="comparer"></param>
        /// <param name="startIndex"></param>
        /// <param name="endIndex"></param>
        /// <returns></returns>
        public static (int index, T value) BinarySearch<T>(this IList<T> list, Func<int, T, int> comparer, int startIndex = 0, int endIndex = -1)
        {
            // Same as the IIndexedCollection version, but it reads through the list indexer.
            endIndex = endIndex < 0 ? list.Count - 1 : endIndex;
            if (startIndex < 0 || list.Count <= endIndex)
            {
                return (-1, default(T));
            }
            while (startIndex <= endIndex)
            {
                int mid = startIndex + (endIndex - startIndex) / 2;
                var value = list[mid];
                int result = comparer(mid, value);
                if (result == 0)
                {
                    return (mid, value);
                }
                else if (result < 0)
                {
                    startIndex = mid + 1;
                }
                else
                {
                    endIndex = mid - 1;
                }
            }
            return (-1, default(T));
        }

        /// <summary>
        /// Searches the items that matches the condition and returns all items.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="isMatch">an obejct that decides whether the conditions are met.</param>
        /// <param name="isSkip">an obejct that decides whether the item is skipped.</param>
        /// <param name="startIndex"></param>
        /// <param name="direction"></param>
        /// <returns></returns>
        public static IEnumerable<(int index, T value)> CollectMatches<T>(this IIndexedCollection<T> list, Func<int, T, bool> isMatch, Func<int, T, bool> isSkip,  int startIndex, Direction direction)
        {
            // With no break condition given, a forward scan stops at the first non-skipped item
            // that does not match. Matches must therefore form one run.
            return CollectMatches(list, isMatch, isSkip, (index, value) => !isMatch(index, value), startIndex, direction);
        }

        /// <summary>
        /// Searches the items that matches the condition and returns all items.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="isMatch">an obejct that decides whether the conditions are met.</param>
        /// <param name="isSkip">an obejct that decides whether the item is skipped.</param>
        /// <param name="isBreak">an obejct that decides whether the process stops.</param>
        /// <param name="startIndex"></param>
        /// <param name="direction"></param>
        /// <returns></returns>
        public static IEnumerable<(int index, T value)> CollectMatches<T>(this IIndexedCollection<T> list, Func<int, T, bool> isMatch, Func<int, T, bool> isSkip, Func<int, T, bool> isBreak, int startIndex, Direction direction)
        {
            // verify
            bool isAscending = direction == Direction.Forward;
            int nowIndex = startIndex;
            // Backward loops run while index >= 0, so index 0 is always visited. Only the forward
            // loop reads the bound, so forward from Count the loop does not run.
            int end = isAscending ? list.Count : 0;

            // enumerate
            if (isAscending)
            {
                for (int index = startIndex; index < end; index = index + 1)
                {
                    var value = list.Get(index);
                    if (isSkip(index, value))
                    {
                        continue;
                    }
                    else if (isMatch(index, value))
                    {
                        yield return (index, value);
                    }
                    else if (isBreak(index, value))
                    {
                        break;
                    }
                }
            }
            else
            {
                for (int index = nowIndex; index >= 0; index = index - 1)
                {
                    // A backward start must be at most Count - 1, or Get throws
                    // IndexOutOfRangeException.
                    var value = list.Get(index); if (isSkip(index, value))
                    {
                        continue;
                    }
                    else if (isMatch(index, value))
                    {
                        yield return (index, value);
                    }
                    else if (isBreak(index, value))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Searches a nearby item.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="comparer"></param>
        /// <param name="nearJudgeFunction">a function to determine the nearest item.</param>
        /// <returns></returns>
        public static (int index, T value) NearBySearch<T>(this IIndexedCollection<T> list, Func<int, T, int> comparer, Func<T, T, NearResult> nearJudgeFunction)
        {
            int ng = 0;
            // The list must be sorted consistently with comparer. An empty list skips the loop and
            // falls through to the bound checks.
            int ok = list.Count - 1;
            while (ng <= ok)
            {
                var mid = ng + (ok - ng) / 2;
                var value = list.Get(mid);
                var result = comparer(mid, value);
                if (result == 0)
                {
                    return (mid, value);
                }
                else if (result < 0)
                {
                    ng = mid + 1;
                }
                else
                {
                    ok = mid - 1;
                }
            }

            // 反係しておらないのでngとokの値をズらしまう。
            var tmp = ok;
            ok = ng;
            ng = tmp;
            if (0 <= ng  && ok < list.Count)
            {
                var valueNG = list.Get(ng);
                var valueOK = list.Get(ok);
                switch (nearJudgeFunction(valueNG, valueOK))
                {
                    case NearResult.First:
                        return (ng, valueNG);
                    case NearResult.Second:
                    // Same and any other result pick the later item.
                    default:
                        return (ok, valueOK);
                }
            }
            else if (ng < 0 && 0 < list.Count)
            {
                return (0, list.Get(0));
            }
            else if (0 < list.Count && list.Count <= ok)
            {
                return (list.Count - 1, list.Get(list.Count - 1));
            }

            return (-1, default(T));
        }
    }
}
