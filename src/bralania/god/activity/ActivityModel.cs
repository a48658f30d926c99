/*
 * Describes one activity entry by its index and four string type fields. Each string has a
 * matching read-only property that converts it to its enum with Enums.ToEnum on every read.
 */
using System;
using bralania.god.mission;
using bralania.god.contentTip;

namespace bralania.god.activity
{
    class ActivityModel
    {
        public int Index
        {
            get;
            set;
        }

        public string Type
        {
            get;
            set;
        }

        public string GodMissionType
        {
            get;
            set;
        }

        public string TipType
        {
            get;
            set;
        }

        public string TabItemType
        {
            get;
            set;
        }
        /// <summary>
        /// The conversion runs again on each read, so a change to Type shows up here at once;
        /// nothing is cached.
        /// </summary>
        public ActivityType ActivityType
        {
            get
            {
                return Enums.ToEnum<ActivityType>(Type);
            }
        }

        public MissionType MissionType
        {
            get
            {
                return Enums.ToEnum<MissionType>(GodMissionType);
            }
        }

        public ContentTipType ContentTipType
        {
            get
            {
                return Enums.ToEnum<ContentTipType>(TipType);
            }
        }
        public GodTabItemType GodTabItemType
        {
            get
            {
                return Enums.ToEnum<GodTabItemType>(TabItemType);
            }
        }
    }
}
