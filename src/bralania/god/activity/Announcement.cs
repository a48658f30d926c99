/*
 * One announcement with an ID, texts, a priority and start and end times stored as strings.
 * IsValid parses those strings and checks the server date against them. AnnounceLocalName builds
 * the key under which a shown announcement is remembered locally.
 */
using System;
using bralania.god.basal;

namespace bralania.god.activity
{
    /// <summary>
    /// 公告信息
    /// </summary>
    class Announcement
    {
        /// <summary>
        /// 公告ID
        /// </summary>
        public int ID
        {
            get;
            set;
        }

        /// <summary>
        /// 公告标题
        /// </summary>
        public string Title
        {
            get;
            set;
        }

        /// <summary>
        /// 公告内容
        /// </summary>
        public string Content
        {
            get;
            set;
        }

        /// <summary>
        /// 开始时间
        /// </summary>
        public string StartTime
        {
            get;
            set;
        }

        /// <summary>
        /// 结束时间
        /// </summary>
        public string EndTime
        {
            get;
            set;
        }

        /// <summary>
        /// 排序
        /// </summary>
        public int Priority
        {
            get;
            set;
        }

        /// <summary>
        /// 当前是否有效
        /// </summary>
        /// <returns></returns>
        public bool IsValid()
        {
            // Convert.ToDateTime gives DateTime.MinValue for a null string and throws
            // FormatException for text it cannot parse.
            DateTime start = Convert.ToDateTime(StartTime);
            DateTime end = Convert.ToDateTime(EndTime);
            // Both bounds are inclusive: an announcement is valid at exactly its start or end
            // time.
            return start <= GodClock.GetServerDateTime() && GodClock.GetServerDateTime() <= end;
        }

        /// <summary>
        /// Announce打开后,保存的本地名
        /// </summary>
        public string AnnounceLocalName
        {
            get
            {
                // The key is the enum name followed by the ID, for example the ANNOUNCEMENT name
                // with "7" appended for ID 7.
                return Enums.GetName(ActivityType.ANNOUNCEMENT) + ID;
            }
        }
    }
}
