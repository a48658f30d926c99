/*
 * Holds the battle stage's user settings: the speed level, the auto-battle flag and the HP-bar
 * flag. Speed levels and auto-battle gates come from configuration, and the player's choices are
 * read from and written back to local data as strings. Create runs Init once, and each switch
 * method changes its in-memory field and persists it at once. Speed and auto-battle changes are
 * gated by the current player's level or VIP level, and two battle types force auto-battle on.
 */
using bralania.god.player;
using bralania.god.battle;
using bralania.god.common;

namespace bralania.god.battlestage
{
    /// <summary>
    /// 战斗场景配置，如战斗的运行速度，自动战斗及显示等
    /// </summary>
    public class BattleSetting
    {
        /// <summary>
        /// Wraps the speed levels parsed from configuration JSON; MaxIndex is Count - 1, so an
        /// empty list gives -1.
        /// </summary>
        public class StageSpeedPack
        {
            private System.Collections.Generic.List<StageSpeed> mLevels;

            public int MaxIndex
            {
                get { return mLevels.Count - 1; }
            }

            public System.Collections.Generic.List<StageSpeed>Levels
            {
                get { return mLevels; }
                set
                {
                    mLevels = value;
                    // Sorting ascending by Index on every assignment means list position follows
                    // Index order, whatever order the JSON listed them in.
                    mLevels.Sort((StageSpeed a, StageSpeed b) => { return a.Index - b.Index; });
                }
            }
        }

        /// <summary>
        /// One selectable speed step: a player passes its gate when either level or VIP level
        /// reaches PLevel or VIPLevel, Speed becomes the global time scale, and Tips is handed back
        /// when the gate is not met.
        /// </summary>
        public class StageSpeed
        {
            public int PLevel { get; set; }

            public int VIPLevel { get; set; }
            
            public float Speed { get; set; }

            public string Tips { get; set; }

            public int Index { get; set; }
        }

		private StageSpeedPack speedPack;
        private int autoBattleEnableLevel;
        private int autoBattleEnableVIPLevel;
		/// <summary>
		/// 当前加速模式的索引
		/// </summary>
		private int speedLevelIndex;
		/// <summary>
		/// 是否自动战斗
		/// </summary>
		private bool autoBattle;
		/// <summary>
		/// 是否自动隐藏血条
		/// </summary>
		private bool autoHideHPBar;

		private BattleSetting()
		{

		}

        /// <summary>
        /// The constructor is private, so this is the only way to get an instance, and Init has
        /// loaded config and stored choices before it is returned.
        /// </summary>
        public static BattleSetting Create()
		{
			BattleSetting stageSetting = new BattleSetting();
			stageSetting.Init();
			return stageSetting;
		}

        /// <summary>
        /// 初始化场景配置信息
        /// </summary>
		private void Init()
		{
            string speedLevels = God.GetPValue().GetText("STAGE_SPEED_LEVELS", string.Empty);
            // Deserializing assigns Levels, so the pack is already sorted by Index here.
            speedPack = JsonUtil.ToObject<StageSpeedPack>(speedLevels);
            autoBattleEnableLevel = God.GetPValue().GetInt("AUTO_BATTLE_ENABLE_PlEVEL", 0);
            autoBattleEnableVIPLevel = God.GetPValue().GetInt("AUTO_BATTLE_ENABLE_VIPlEVEL", 0);
            // Local data stores strings; Convert.ToInt32 throws FormatException if the stored text
            // is not a number.
            speedLevelIndex = System.Convert.ToInt32(God.LocalData.GetString("BATTLE_SPEED_LEVEL_INDEX", "0"));
            // Auto-battle and the HP-bar flag are stored under separate keys; an install without
            // the auto-battle key keeps the choice it stored under the HP-bar key.
            autoBattle = System.Convert.ToBoolean(God.LocalData.GetString("IS_AUTO_BATTLE", God.LocalData.GetString("IS_AUTO_HIDE_HPBAR", "true")));
            // Values are written with bool.ToString as "True" or "False", which Convert.ToBoolean
            // reads back case-insensitively.
            autoHideHPBar = System.Convert.ToBoolean(God.LocalData.GetString("IS_AUTO_HIDE_HPBAR", "true"));
		}

        /// <summary>
        /// 获取当前速度
        /// </summary>
        public StageSpeed Speed
        {
            // The list is indexed directly with no clamping, so speedLevelIndex must lie in
            // 0..MaxIndex.
            get { return speedPack.Levels[speedLevelIndex]; }
        }

        /// <summary>
        /// 获取当前速度索引
        /// </summary>
        public int SpeedIndex
        {
            get { return speedLevelIndex; }
        }
	
        /// <summary>
        /// 是否自动战斗（规则：竞技场和联盟战自动开启不可取消，关卡，军团战，世界BOSS及古树战需手动开启）
        /// </summary>
        /// <param name="type">战斗类型</param>
		public bool IsAutoBattle(BattleType type)
		{
            // These two types ignore the stored flag entirely; SwitchAutoBattle refuses to change
            // them as well.
            if (type == BattleType.COLOSSEO) return true;
            if (type == BattleType.UNION_WAR) return true;
			return autoBattle;
		}

        /// <summary>
        /// 是否自动隐藏HP
        /// </summary>
		public bool IsAutoHideHPBar
		{
			get { return autoHideHPBar; }
		}

        /// <summary>
        /// 是否可以开启自动战斗
        /// </summary>
        public bool IsAutoBattleEnable
        {
            get
            {
                Player player = DomainUtil.Player;
                int pLevel = player.Level;
                int VIPLevel = player.VipLevel;
                // Either threshold suffices; with both gates at their default 0, any player with
                // non-negative levels qualifies.
                if (pLevel >= this.autoBattleEnableLevel || VIPLevel >= this.autoBattleEnableVIPLevel)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 切换速度加速模式
        /// </summary>
		public bool SwitchSpeed(out string tips)
		{
            Player player = DomainUtil.Player;
            int pLevel = player.Level;
            int VIPLevel = player.VipLevel;

            tips = null;
            // Pressing cycles forward and wraps: with three levels, index 2 goes to 0; from 0, if
            // level 1 needs PLevel 20 or VIP 2 and the player is level 15 with VIP 0, the index
            // drops to 0 and tips gets level 1's text.
            if (this.speedLevelIndex == speedPack.MaxIndex)
            {
                this.speedLevelIndex = 0;
            }
            else
            {
                StageSpeed nextSpeed = speedPack.Levels[speedLevelIndex + 1];
                if (pLevel >= nextSpeed.PLevel || VIPLevel >= nextSpeed.VIPLevel)
                {
                    // The new index comes from Index, not from position + 1, so the two agree only
                    // when sorted Index values run 0, 1, 2 and so on.
                    this.speedLevelIndex = nextSpeed.Index;
                }
                else
                {
                    this.speedLevelIndex = 0;
                    tips = nextSpeed.Tips;
                }
            }
            // The time scale is applied and the index persisted on every branch, including the
            // fall back to level 0.
            God.TimeScale = this.Speed.Speed;
            God.LocalData.SetString("BATTLE_SPEED_LEVEL_INDEX", this.speedLevelIndex.ToString());
            // True means the requested step was reached; false means the gate failed and tips
            // holds the reason.
            return tips == null;
		}

        /// <summary>
        /// 切换自动战斗
        /// </summary>
        /// <param name="type">战斗类型</param>
		public bool SwitchAutoBattle(BattleType type)
		{
            // Fixed auto-battle types report no change and leave the stored flag alone.
            if (type == BattleType.COLOSSEO) return false;
            if (type == BattleType.UNION_WAR) return false;

            bool oldValue = autoBattle;
            if (oldValue == false)
            {
                // Turning auto-battle on needs the level gate; turning it off is always allowed.
                if (IsAutoBattleEnable)
                {
                    autoBattle = true;
                }
            }
            else
            {
                autoBattle = false;
            }

            // Written even when nothing changed, e.g. a gated player pressing while off.
            God.LocalData.SetString("IS_AUTO_BATTLE", autoBattle.ToString());

			return oldValue != autoBattle;
		}

        public void ResetAutoBattle()
        {
            // Forces the flag off and persists it, bypassing the battle-type and gate checks.
            autoBattle = false;
            God.LocalData.SetString("IS_AUTO_BATTLE", autoBattle.ToString());
        }

        /// <summary>
        /// 切换是否显示血条
        /// </summary>
		public bool SwitchAutoHideHPBar()
		{
			// Flips with no gate and always reports success.
			autoHideHPBar = !autoHideHPBar;
			God.LocalData.SetString("IS_AUTO_HIDE_HPBAR", autoHideHPBar.ToString());
			return true;
		}
	}
}
