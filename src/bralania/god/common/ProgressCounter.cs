/*
 * Derives a completion fraction and flag from two step counts on each read, without clamping.
 */
namespace bralania.god.common
{
    /// <summary>
    /// 进度计数：已完成的步数与总步数（如已下载与总共的字节数）
    /// </summary>
    public class ProgressCounter
    {
        public long TotalStep { get; set; }

        public long CurrStep { get; set; }

        /// <summary>
        /// 0到1的进度，总步数为0时为1
        /// </summary>
        public float Progress
        {
            // Example: 50 of 200 gives 0.25, and a CurrStep above TotalStep gives more than 1.
            get { return TotalStep == 0 ? 1f : (float)CurrStep / TotalStep; }
        }

        public bool Completed
        {
            get { return CurrStep >= TotalStep; }
        }
    }
}
