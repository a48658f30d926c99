/*
 * Holds one effect's settings and exposes them through the EffectModel interface. The interface
 * reads the same list objects as the public properties, so a list set here is the one the
 * interface returns.
 */
using System.Collections.Generic;
using bralania.god.battlestage;
using bralania.god.skill;

namespace bralania.god
{
    /// <summary>
    /// An effect of the EffectModelConfig table: what plays, when, for how long, with which sounds
    /// and where it is mounted.
    /// </summary>
    public sealed class GodEffectModel : EffectModel
    {
        private EffectMountPoint mountPoint = EffectMountPoint.IN_FRONT_OF_AVATAR;
        private List<string> audioNameList = new List<string>();
        private List<int> audioDelayList = new List<int>();

        public string ID { get; set; }
        public int Delay { get; set; }
        public int Timeout { get; set; }
        public string Desc { get; set; }
        public bool IsNoReversal { get; set; }
        public bool IsOnce { get; set; }

        public List<string> AudioNameList
        {
            get { return audioNameList; }
            // Null becomes an empty list, so these lists are never null.
            set { audioNameList = value ?? new List<string>(); }
        }

        public List<int> AudioDelayList
        {
            get { return audioDelayList; }
            set { audioDelayList = value ?? new List<int>(); }
        }

        /// <summary>
        /// The mount point is read and written as its name and converted with Enums; it stays
        /// IN_FRONT_OF_AVATAR if it is never set.
        /// </summary>
        public string MountPoint
        {
            get { return mountPoint.GetName(); }
            set { mountPoint = Enums.ToEnum<EffectMountPoint>(value); }
        }

        IList<string> EffectModel.AudioNameList
        {
            get { return audioNameList; }
        }

        IList<int> EffectModel.AudioDelayList
        {
            get { return audioDelayList; }
        }

        /// <summary>
        /// The interface gets the enum value itself rather than its name.
        /// </summary>
        EffectMountPoint EffectModel.MountPoint
        {
            get { return mountPoint; }
        }
    }
}
