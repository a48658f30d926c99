/*
 * Collects general helpers used across the game. It offers LinkedList, SortedList and dictionary
 * extensions that return a default instead of throwing on empty input, array conversion, paging
 * and random picking, time text against the GodClock server clock, version-string encoding, and an
 * award check against GoodsOwner. The last part runs delegates in the background through
 * BeginInvoke. Each InvokeAsync overload creates a SimpleCResult, stores it with the delegate in a
 * small AsyncState struct and returns it at once. AsyncCallback later ends the call and marks that
 * result succeeded, carrying the value for Func delegates, or errored if the delegate threw.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using bralania.god.basal;

namespace bralania.god.common
{
    /// <summary>
    /// 通用工具类
    /// </summary>
    public static class CommonUtil
    {
        /// <summary>
        /// 空字符串
        /// </summary>
        private const string EMPTY_STRING = "";

        #region LIST扩展方法
        /// <summary> 
        /// 用分隔符链接列表中的字符串 
        /// </summary> 
        /// <param name="list">目标列表</param> 
        /// <param name="separator">分隔符默认为,</param> 
        /// <returns>链接后的字符串</returns>
        public static string Join<T>(this IList<T> list, string separator = ",")
        {
            // The separator goes only between items, so [1,2,3] gives "1,2,3" and an empty list
            // gives an empty string; a null element makes ToString throw.
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < list.Count; i++)
            {
                sb.Append(list[i].ToString());
                if (i != list.Count - 1)
                {
                    sb.Append(separator);
                }
            }
            return sb.ToString();
        }
        #endregion

        #region LinkedList扩展方法
        public static T PopFirst<T>(this LinkedList<T> self)
        {
            // Null or empty lists return default(T), so a caller cannot tell an empty list from
            // one whose first value is default; check Count first when that matters.
            if (IsNullOrEmpty(self))
                return default(T);
            var result = self.First.Value;
            self.RemoveFirst();
            return result;
        }
        /// <summary>
        /// Same as PopFirst but leaves the node in place.
        /// </summary>
        public static T PeekFirst<T>(this LinkedList<T> self)
        {
            if (IsNullOrEmpty(self))
                return default(T);
            var result = self.First.Value;
            return result;
        }
        /// <summary>
        /// Mirrors PopFirst at the tail, with the same default(T) result on null or empty input.
        /// </summary>
        public static T PopLast<T>(this LinkedList<T> self)
        {
            if (IsNullOrEmpty(self))
                return default(T);
            var result = self.Last.Value;
            self.RemoveLast();
            return result;
        }
        public static T PeekLast<T>(this LinkedList<T> self)
        {
            if (IsNullOrEmpty(self))
                return default(T);
            var result = self.Last.Value;
            return result;
        }
        /// <summary>
        /// 查找第一次符合要求的比较器
        /// </summary>
        /// <param name="self">列表</param>
        /// <param name="match">比较器</param>
        /// <param name="result">返回的结果</param>
        /// <returns>是/否</returns>
        public static bool SearchFirst<T>(this LinkedList<T> self, Predicate<T> match, out T result)
        {
            // Walks from the first node and stops at the first match, so later nodes are never
            // tested; on no match or empty input, result is default(T) and the return is false.
            if (!IsNullOrEmpty(self))
            {
                foreach (var item in self)
                {
                    if (match(item))
                    {
                        result = item;
                        return true;
                    }
                }
            }
            result = default(T);
            return false;
        }
        #endregion

        #region SortedList扩展方法
        /// <summary>
        /// SortedList keeps keys in ascending order, so index 0 holds the value of the smallest
        /// key; RemoveAt(0) shifts every remaining entry down by one.
        /// </summary>
        public static TValue PopFirst<TKey, TValue>(this SortedList<TKey, TValue> self)
        {
            if (IsNullOrEmpty(self))
                return default(TValue);

            var result = self.Values[0];
            self.RemoveAt(0);
            return result;
        }
        public static TValue PeekFirst<TKey, TValue>(this SortedList<TKey, TValue> self)
        {
            if (IsNullOrEmpty(self))
                return default(TValue);

            var result = self.Values[0];
            return result;
        }
        public static TValue PopLast<TKey, TValue>(this SortedList<TKey, TValue> self)
        {
            if (IsNullOrEmpty(self))
                return default(TValue);

            // The last index holds the largest key, and removing it shifts nothing.
            var idx = self.Count - 1;
            var result = self.Values[idx];
            self.RemoveAt(idx);
            return result;
        }
        public static TValue PeekLast<TKey, TValue>(this SortedList<TKey, TValue> self)
        {
            if (IsNullOrEmpty(self))
                return default(TValue);

            var idx = self.Count - 1;
            var result = self.Values[idx];
            return result;
        }
        #endregion

        #region IDictionary扩展方法

        /// <summary>
        /// 移除并返回字典中具有指定键的元素
        /// </summary>
        /// <typeparam name="TKey">添加到字典中的键</typeparam>
        /// <typeparam name="TValue">添加到字典中的值</typeparam>
        /// <param name="self">有元素的字典</param>
        /// <param name="key">要查找的键</param>
        /// <returns>如果<paramref name="key"/> 在字典中已被找到，则为与该键相关联的值，否则为默认值</returns>
        public static TValue RemoveEx<TKey, TValue>(this IDictionary<TKey, TValue> self, TKey key)
        {
            TValue value;
            // Uses ContainsKey, then the indexer, then Remove; a missing key returns
            // default(TValue) and leaves the dictionary unchanged.
            if (self.ContainsKey(key))
            {
                value = self[key];
                self.Remove(key);
            }
            else
            {
                value = default(TValue);
            }
            return value;
        }
        #endregion

        /// <summary>
        /// 判断一个列表是否为null或没有条目
        /// </summary>
        /// <typeparam name="T">列表的类型</typeparam>
        /// <param name="collection">要判断的列表</param>
        /// <returns>如果<paramref name="collection"/>为null或没有条目则为true，否则为false</returns>
        public static bool IsNullOrEmpty<T>(this ICollection<T> collection)
        {
            // Because this is an extension method, calling it on a null variable reaches this
            // check instead of throwing.
            if (collection == null)
                return true;

            if (collection.Count == 0)
                return true;

            return false;
        }

        /// <summary>
        /// 判断一个字符串是否为null或空
        /// </summary>
        /// <param name="str">要判断的字符串</param>
        /// <returns> True代表字符串为null或空，False代表字符串有内容</returns>
        public static bool IsNullOrEmpty(string str)
        {
            // Not an extension method, so it is called as CommonUtil.IsNullOrEmpty(text); it is
            // true for null or for a string equal to EMPTY_STRING.
            if (str == null)
            {
                return true;
            }
            if (str.Equals(EMPTY_STRING))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 如果<paramref name="list"/>为空，则创建一个新的<see cref="List{T}"/>后，向其中放入该元素，否则直接向其中添加该元素。
        /// </summary>
        /// <typeparam name="T">元素类型</typeparam>
        /// <param name="list">列表</param>
        /// <param name="item">要处理的元素</param>
        public static void AddToList<T>(ref List<T> list, T item)
        {
            // The ref parameter lets the new list replace the caller's null variable, so the
            // caller ends up holding the created list.
            if (list == null)
            {
                list = new List<T>();
            }

            list.Add(item);
        }

        /// <summary>
        /// 将集合复制到新数组中
        /// <seealso cref="System.Linq.Enumerable.ToArray"/>
        /// </summary>
        /// <typeparam name="TSource">集合中的元素类型</typeparam>
        /// <typeparam name="TReturn">返回的列表的元素类型</typeparam>
        /// <param name="source">集合</param>
        public static TReturn[] ToArray<TSource, TReturn>(this ICollection<TSource> source)
            where TSource : TReturn
        {
            // Unlike the Pop and Peek helpers, null input throws here.
            if (source == null)
                throw new ArgumentNullException("source");

            // The array is sized from Count before enumerating; the TSource : TReturn constraint
            // makes each element assignable without a cast, such as items of a derived type into a
            // base-type array.
            TReturn[] destin = new TReturn[source.Count];
            int idx = 0;
            foreach (TSource item in source)
            {
                destin[idx] = item;
                ++idx;
            }
            return destin;
        }

        /// <summary>
        /// <seealso cref="System.Linq.Enumerable.ToArray"/>
        /// </summary>
        public static T[] ToArray<T>(this ICollection<T> source)
        {
            if (source == null)
                throw new ArgumentNullException("source");

            // Forwards to the two-type overload with both types equal, which amounts to a plain
            // copy.
            return source.ToArray<T, T>();
        }

        /// <summary>
        /// 将集合转为数组，并将数组元素转为指定类型
        /// <seealso cref="System.Linq.Enumerable.ToArray"/>
        /// </summary>
        public static TReturn[] ToArray<TSource, TReturn>(this ICollection<TSource> source, Func<TSource, TReturn> convert)
        {
            if (source == null)
                throw new ArgumentNullException("source");

            if (convert == null)
                throw new ArgumentNullException("convert");

            // Each element goes through convert in enumeration order; Version2Code relies on this
            // overload to turn split strings into ints.
            TReturn[] destin = new TReturn[source.Count];
            int idx = 0;
            foreach (TSource item in source)
            {
                destin[idx] = convert(item);
                ++idx;
            }
            return destin;
        }

        public static string GetTimeTextByFormat_1(long time)
        {
            // Hours come from TotalHours and are not capped at 23: 90061000 ms (25 h 1 min 1 s)
            // gives "25:01:01".
            return GetTimeTextByFormat_1(time, "{0:D2}:{1:D2}:{2:D2}");
        }

        private static string GetTimeTextByFormat_1(long time, string format)
        {
            TimeSpan ts = TimeSpan.FromMilliseconds(time);
            // The cast to long drops the fractional hour, and minutes and seconds are the parts
            // left within that hour.
            string result = string.Format(format, (long)ts.TotalHours, ts.Minutes, ts.Seconds);
            return result;
        }

        /// <summary>
        /// Only minutes and seconds are printed and whole hours are dropped, so 3723000 ms (1 h 2
        /// min 3 s) shows as "02:03". Unlike Format_1, this overload is an extension on long.
        /// </summary>
        public static string GetTimeTextByFormat_2(this long time)
        {
            return GetTimeTextByFormat_2(time, "{0:D2}:{1:D2}");
        }

        private static string GetTimeTextByFormat_2(long time, string format)
        {
            TimeSpan ts = TimeSpan.FromMilliseconds(time);
            string result = string.Format(format, ts.Minutes, ts.Seconds);
            return result;
        }

        /// <summary>
        /// Treats time as an absolute server timestamp rather than a duration; it is converted to
        /// local time and shown as hour:minute.
        /// </summary>
        public static string GetTimeTextByFormat_3(long time)
        {
            return GetTimeTextByFormat_3(time, "{0:D2}:{1:D2}");
        }

        private static string GetTimeTextByFormat_3(long time, string format)
        {
            DateTime ts = GetDateTimeFromServer(time);
            string result = string.Format(format, ts.Hour, ts.Minute);
            return result;
        }

        /// <summary>
        /// Prints month-day-year of the local date; D2 is only a minimum width, so the year keeps
        /// all its digits.
        /// </summary>
        public static string GetTimeTextByFormat_4(long time)
        {
            return GetTimeTextByFormat_4(time, "{0:D2}-{1:D2}-{2:D2}");
        }

        private static string GetTimeTextByFormat_4(long time, string format)
        {
            DateTime ts = GetDateTimeFromServer(time);
            string result = string.Format(format, ts.Month, ts.Day, ts.Year);
            return result;
        }

        /// <summary>
        /// 将服务器时间（毫秒）转为本地时间
        /// </summary>
        public static DateTime GetDateTimeFromServer(long time)
        {
            // The Unix epoch is shifted into the current time zone first, so adding the
            // millisecond count yields a local wall-clock time.
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)); // 当地时区
            DateTime dtServer = startTime.AddMilliseconds(time); // 当地时区
            return dtServer;
        }

        /// <summary>
        /// 返回距离服务器的秒数
        /// </summary>
        public static long GetIntervalSeconds(long time)
        {
            // Only a future time gives a positive count. The +1 rounds up after integer division:
            // 1500 ms ahead gives 1 + 1 = 2, and exactly 2000 ms ahead gives 3.
            if (time > GodClock.GetServerTime())
                return GetIntervalMilliseconds(time) / 1000 + 1;

            return 0;
        }

        /// <summary>
        /// 返回距离服务器的毫秒数
        /// </summary>
        public static long GetIntervalMilliseconds(long time)
        {
            // Negative once time has passed; nothing is clamped here, unlike GetIntervalSeconds.
            long v = time - GodClock.GetServerTime();
            return v;
        }

        public static List<T> ShuffleList<T>(List<T> list)
        {
            // Shuffles the given list in place and returns that same list; a new Random is created
            // on each call.
            var rand = new Random();
            for (int i = 0; i < list.Count; i++)
            {
                // Each position swaps with an index drawn from the whole list, which can be
                // itself.
                int ri = rand.Next(list.Count);
                T x = list[i];
                list[i] = list[ri];
                list[ri] = x;
            }
            return list;
        }

        public static List<T> Slice<T>(IList<T> list, int fromIndex, int length)
        {
            List<T> sliceList = new List<T>();
            // The bound tests i against length directly, not i - fromIndex, so length acts as an
            // exclusive end index: Slice(list, 10, 20) returns items 10 to 19, and Count also caps
            // the loop.
            for (int i = fromIndex; i < list.Count && i < length; i++)
            {
                sliceList.Add(list[i]);
            }
            return sliceList;
        }

        public static List<T> GetPageItem<T>(IList<T> list, int page, int onePageNum)
        {
            // Pages start at 1. With 25 items and 10 per page, page 2 slices from 10 to 20 and
            // page 3 from 20 to 25, the end capped at Count; a page past the list yields an empty
            // list.
            return Slice(list, (page - 1) * onePageNum, page * onePageNum > list.Count ? list.Count : page * onePageNum);
        }

        public static IList<T> RandomExtract<T>(IList<T> list, int count)
        {
            List<T> randomList = new List<T>();
            // count is capped at the list size; an empty list makes it 0, which RandomIntArray
            // rejects with ArgumentException.
            count = Math.Min(count, list.Count);

            // The indices are distinct, so no element is picked twice, and the output follows the
            // order of the draws.
            int[] randomIndex = RandomIntArray(0, list.Count, count);
            foreach (int index in randomIndex)
            {
                randomList.Add(list[index]);
            }
            return randomList;
        }

        public static int[] RandomIntArray(int min, int max, int count)
        {
            // count must be positive. max is exclusive, as in Random.Next, and max - min must be
            // at least count or the loop below can never find enough distinct values.
            if (count <= 0)
                throw new ArgumentException("count");

            var result = new int[count];
            if (count <= 0)
                return result;

            // Seeded from the current millisecond (0 to 999), so calls that land in the same
            // millisecond draw the same sequence.
            var random = new Random(DateTime.Now.Millisecond);
            for (int index = 0; index < count; )
            {
                int r = random.Next(min, max);
                // Only the slots filled so far are searched; the unfilled slots hold 0 and would
                // otherwise make a draw of 0 look taken. A repeated value is drawn again without
                // advancing index.
                if (Array.IndexOf(result, r, 0, index) == -1)
                {
                    result[index] = r;
                    ++index;
                }
            }
            return result;
        }

        /// <summary>
        /// 把指定的列表元素赋值到另外一个列表中
        /// </summary>
        /// <typeparam name="T">List类型</typeparam>
        /// <param name="from">将要被复制的列表</param>
        /// <param name="to">将被复制到的列表</param>
        /// <returns>复制后的列表</returns>
        public static T CopyList<T>(System.Collections.IEnumerable from, T to) where T : System.Collections.IList
        {
            // Appends every item of from after whatever to already holds, then returns the same to
            // instance.
            foreach (object item in from)
            {
                to.Add(item);
            }
            return to;
        }

        public static bool CheckGoodsUpperBound(List<Award> awardList)
        {
            // Returns true at the first goods or equipment award for which GoodsOwner.IsOverlap
            // reports true for its ItemID and Num; other award kinds are skipped, and an empty
            // list gives false.
            foreach (var award in awardList)
            {
                if (award.IsGoods)
                {
                    if (DomainUtil.GoodsOwner.IsOverlap(award.ItemID, award.Num))
                    {
                        return true;
                    }
                }
                else if (award.IsEquip)
                {
                    if (DomainUtil.GoodsOwner.IsOverlap(award.ItemID, award.Num))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public static Stopwatch StartWatch()
        {
            // Returns a stopwatch that is already running; the caller reads Elapsed and stops it.
            var watch = new Stopwatch();
            watch.Start();
            return watch;
        }

        public static string Version2Code(string version, char s = '.')
        {
            // Each dot-separated part must parse as an int or Convert.ToInt32 throws. Parts past
            // the third are ignored and missing ones count as 0: "1.2.3" gives "10203" and "2.10"
            // gives "21000".
            int[] nums = version.Split(s).ToArray(v => Convert.ToInt32(v));
            int num1 = (nums.Length >= 1) ? nums[0] : 0;
            int num2 = (nums.Length >= 2) ? nums[1] : 0;
            int num3 = (nums.Length >= 3) ? nums[2] : 0;
            // D2 pads the second and third parts to two digits, so codes keep their numeric order
            // only while those parts stay below 100.
            string code = string.Format("{0}{1:D2}{2:D2}", num1, num2, num3);
            return code;
        }

        /// <summary>
        /// This runs on the worker thread when the delegate finishes. EndInvoke rethrows any
        /// exception from the delegate, and the result is then marked as an error.
        /// </summary>
        private static void AsyncCallback(IAsyncResult asyncResult)
        {
            // Every InvokeAsync overload passes one of the state structs below as the object
            // state, so this cast finds the AsyncState interface.
            AsyncState context = (asyncResult.AsyncState as AsyncState);
            try
            {
                context.EndInvoke(asyncResult);
            }
            catch (Exception)
            {
                // The exception object itself is discarded; only the error mark on the result
                // records it.
                context.SetError();
            }
        }

        /// <summary>
        /// Lets the single callback finish any delegate shape: each state struct knows its own
        /// delegate type for EndInvoke and the result it must mark.
        /// </summary>
        private interface AsyncState
        {
            void EndInvoke(IAsyncResult asyncResult);

            void SetError();
        }

        private struct ActionAsyncState : AsyncState
        {
            public SimpleCResult result;
            public Action d;

            /// <summary>
            /// EndInvoke has to be called on the same delegate that began the call, which is why
            /// the struct keeps d.
            /// </summary>
            public void EndInvoke(IAsyncResult asyncResult)
            {
                d.EndInvoke(asyncResult);
                // Success is marked only after EndInvoke returns, so a delegate that threw never
                // reaches this line.
                result.SetSucceed();
            }

            public void SetError()
            {
                result.SetError();
            }
        }

        /// <summary>
        /// Returns before the delegate has run; the result is completed later from the callback, so
        /// its state changes on the worker thread.
        /// </summary>
        public static CResult InvokeAsync(this Action d)
        {
            var result = new SimpleCResult();
            var context = new ActionAsyncState() { d = d, result = result };
            // The context struct travels as the BeginInvoke state object and comes back through
            // asyncResult.AsyncState.
            d.BeginInvoke(AsyncCallback, context);
            return result;
        }

        private struct ActionAsyncState<T1> : AsyncState
        {
            public SimpleCResult result;
            public Action<T1> d;

            public void EndInvoke(IAsyncResult asyncResult)
            {
                d.EndInvoke(asyncResult);
                result.SetSucceed();
            }

            public void SetError()
            {
                result.SetError();
            }
        }

        /// <summary>
        /// Same flow as the parameterless overload, with p1 passed to BeginInvoke ahead of the
        /// callback and state.
        /// </summary>
        public static CResult InvokeAsync<T1>(Action<T1> d, T1 p1)
        {
            var result = new SimpleCResult();
            var context = new ActionAsyncState<T1>() { d = d, result = result };
            d.BeginInvoke(p1, AsyncCallback, context);
            return result;
        }

        private struct ActionAsyncState<T1, T2> : AsyncState
        {
            public SimpleCResult result;
            public Action<T1, T2> d;

            public void EndInvoke(IAsyncResult asyncResult)
            {
                d.EndInvoke(asyncResult);
                result.SetSucceed();
            }

            public void SetError()
            {
                result.SetError();
            }
        }

        /// <summary>
        /// Same flow again, with both arguments passed to BeginInvoke before the callback.
        /// </summary>
        public static CResult InvokeAsync<T1, T2>(Action<T1, T2> d, T1 p1, T2 p2)
        {
            var result = new SimpleCResult();
            var context = new ActionAsyncState<T1, T2>() { d = d, result = result };
            d.BeginInvoke(p1, p2, AsyncCallback, context);
            return result;
        }

        private struct ActionAsyncState<T1, T2, T3> : AsyncState
        {
            public SimpleCResult result;
            public Action<T1, T2, T3> d;

            public void EndInvoke(IAsyncResult asyncResult)
            {
                d.EndInvoke(asyncResult);
                result.SetSucceed();
            }

            public void SetError()
            {
                result.SetError();
            }
        }

        public static CResult InvokeAsync<T1, T2, T3>(Action<T1, T2, T3> d, T1 p1, T2 p2, T3 p3)
        {
            var result = new SimpleCResult();
            var context = new ActionAsyncState<T1, T2, T3>() { d = d, result = result };
            d.BeginInvoke(p1, p2, p3, AsyncCallback, context);
            return result;
        }

        private struct FuncAsyncState<TResult> : AsyncState
        {
            public SimpleCResult<TResult> result;
            public Func<TResult> d;

            public void EndInvoke(IAsyncResult asyncResult)
            {
                // The return value is stored before success is marked, so once the result reports
                // success it already holds the value.
                TResult r = d.EndInvoke(asyncResult);
                result.SetResult(r);
                result.SetSucceed();
            }

            public void SetError()
            {
                result.SetError();
            }
        }

        /// <summary>
        /// Returns a typed result that receives the delegate's return value when the call
        /// completes, or an error mark if it threw.
        /// </summary>
        public static CResult<TResult> InvokeAsync<TResult>(Func<TResult> d)
        {
            var result = new SimpleCResult<TResult>();
            var context = new FuncAsyncState<TResult>() { d = d, result = result };
            d.BeginInvoke(AsyncCallback, context);
            return result;
        }

        private struct FuncAsyncState<T1, TResult> : AsyncState
        {
            public SimpleCResult<TResult> result;
            public Func<T1, TResult> d;

            public void EndInvoke(IAsyncResult asyncResult)
            {
                TResult r = d.EndInvoke(asyncResult);
                result.SetResult(r);
                result.SetSucceed();
            }

            public void SetError()
            {
                result.SetError();
            }
        }

        /// <summary>
        /// One-argument Func form; p1 is handed to BeginInvoke and the value comes back through
        /// FuncAsyncState.
        /// </summary>
        public static CResult<TResult> InvokeAsync<T1, TResult>(Func<T1, TResult> d, T1 p1)
        {
            var result = new SimpleCResult<TResult>();
            var context = new FuncAsyncState<T1, TResult>() { d = d, result = result };
            d.BeginInvoke(p1, AsyncCallback, context);
            return result;
        }

        private struct FuncAsyncState<T1, T2, TResult> : AsyncState
        {
            public SimpleCResult<TResult> result;
            public Func<T1, T2, TResult> d;

            public void EndInvoke(IAsyncResult asyncResult)
            {
                TResult r = d.EndInvoke(asyncResult);
                result.SetResult(r);
                result.SetSucceed();
            }

            public void SetError()
            {
                result.SetError();
            }
        }

        public static CResult<TResult> InvokeAsync<T1, T2, TResult>(Func<T1, T2, TResult> d, T1 p1, T2 p2)
        {
            var result = new SimpleCResult<TResult>();
            var context = new FuncAsyncState<T1, T2, TResult>() { d = d, result = result };
            d.BeginInvoke(p1, p2, AsyncCallback, context);
            return result;
        }

        private struct FuncAsyncState<T1, T2, T3, TResult> : AsyncState
        {
            public SimpleCResult<TResult> result;
            public Func<T1, T2, T3, TResult> d;

            public void EndInvoke(IAsyncResult asyncResult)
            {
                TResult r = d.EndInvoke(asyncResult);
                result.SetResult(r);
                result.SetSucceed();
            }

            public void SetError()
            {
                result.SetError();
            }
        }

        /// <summary>
        /// Widest overload, with three arguments; the completion path is the same as in the other
        /// Func forms.
        /// </summary>
        public static CResult<TResult> InvokeAsync<T1, T2, T3, TResult>(Func<T1, T2, T3, TResult> d, T1 p1, T2 p2, T3 p3)
        {
            var result = new SimpleCResult<TResult>();
            var context = new FuncAsyncState<T1, T2, T3, TResult>() { d = d, result = result };
            d.BeginInvoke(p1, p2, p3, AsyncCallback, context);
            return result;
        }
    }
}
