using System.Collections.Generic;

namespace bralania.god.drama
{
    /// <summary>
    /// Holds the settings for every action type; only the property matching the action's type is
    /// read.
    /// </summary>
    public class DramaActionParam
    {

        public DramaActionParam()
        {
        }

        /// <summary>
        /// 对话
        /// </summary>
        public DialogParam Dialog { get; set; }

        public class DialogParam
        {
            public DialogParam()
            {
            }

            /// <summary>
            /// Lines of one dialog, shown one at a time in the dialog box.
            /// </summary>
            public List<DialogContentParam> Contents { get; set; }

            public class DialogContentParam
            {

                public DialogContentParam()
                {
                }
                /// <summary>
                /// 头像模型ID
                /// </summary>
                /// <value>The bust I.</value>
                public string BustID { get; set; }
                /// <summary>
                /// 名称
                /// </summary>
                /// <value>The name of the bust.</value>
                public string BustName { get; set; }
                /// <summary>
                /// 方向
                /// </summary>
                /// <value>The side.</value>
                public int Side { get; set; }
                /// <summary>
                /// 内容
                /// </summary>
                /// <value>The content.</value>
                public string Content { get; set; }

            }
        }

        /// <summary>
        /// 角色触发
        /// </summary>
        public TriggerAvatarParam TriggerAvatar { get; set; }

        public class TriggerAvatarParam
        {
            public TriggerAvatarParam()
            {
            }

            /// <summary>
            /// 阵营
            /// </summary>
            /// <value>The camp.</value>
            /// <see cref="bralania.god.core.data.CampType"/>
            public string Camp { get; set; }

            /// <summary>
            /// 位置索引
            /// </summary>
            public int PosIndex { get; set; }

            /// <summary>
            /// 角色状态
            /// </summary>
            /// <value>The state.</value>
            /// <see cref="bralania.god.core.view.AnimatorStateName"/>
            public string State { get; set; }

            /// <summary>
            /// 持续时间
            /// </summary>
            /// <value>The duration.</value>
            public int Duration { get; set; }
        }

        /// <summary>
        /// 在主场景中创建战斗
        /// </summary>
        public CreateBattleParam CreateBattle { get; set; }

        public class CreateBattleParam
        {
            public CreateBattleParam()
            {
            }

            /// <summary>
            /// 战场ID
            /// </summary>
            /// <value>The battlefield I.</value>
            public long BattlefieldID { get; set; }
        }

        /// <summary>
        /// 修改战场背景
        /// </summary>
        public ChangeBattlefieldBGParam ChangeBattlefieldBG { get; set; }

        public class ChangeBattlefieldBGParam
        {
            public ChangeBattlefieldBGParam()
            {
            }

            /// <summary>
            /// 背景ID
            /// </summary>
            /// <value>The bG I.</value>
            public string BGID { get; set; }
        }

        /// <summary>
        /// 场景特效
        /// </summary>
        public SceneEffectParam SceneEffect { get; set; }

        public class SceneEffectParam
        {
            public SceneEffectParam()
            {
            }

            /// <summary>
            /// x坐标
            /// </summary>
            /// <value>The x.</value>
            public float X { get; set; }

            /// <summary>
            /// y坐标
            /// </summary>
            /// <value>The y.</value>
            public float Y { get; set; }

            /// <summary>
            /// 特效名称
            /// </summary>
            /// <value>Name of the effect.</value>
            public string EffectName { get; set; }

            /// <summary>
            /// 是否自动消失
            /// </summary>
            /// <value><c>true</c> if automatic vanish; otherwise, <c>false</c>.</value>
            public bool AutoVanish { get; set; }
        }

        /// <summary>
        /// 切换战斗音乐
        /// </summary>
        public ChangeBattlefieldBGMParam ChangeBattlefieldBGM { get; set; }

        public class ChangeBattlefieldBGMParam
        {
            public ChangeBattlefieldBGMParam()
            {
            }

            /// <summary>
            /// 背景音乐名称
            /// </summary>
            /// <value>The name of the BGM.</value>
            public string BGMName { get; set; }
        }

        /// <summary>
        /// 播放声音
        /// </summary>
        public PlayAudioParam PlayAudio { get; set; }
        /// <summary>
        /// 播放声音
        /// </summary>
        public class PlayAudioParam
        {
            public PlayAudioParam()
            {
            }
            /// <summary>
            /// 声音名称
            /// </summary>
            /// <value>The name of the audio.</value>
            public string AudioName { get; set; }
        }

        /// <summary>
        /// 预加载角色
        /// </summary>
        public PreloadAvatarParam PreloadAvatar { get; set; }

        public class PreloadAvatarParam
        {
            public PreloadAvatarParam()
            {
            }

            /// <summary>
            /// Avatar to load before it is needed.
            /// </summary>
            public string AvatarID { get; set; }

            /// <summary>
            /// How long the preloaded avatar is kept.
            /// </summary>
            public int KeepTime { get; set; }
        }

        /// <summary>
        /// 切换战斗操作UI
        /// </summary>
        public ChangeBattleOPUIVisibleParam ChangeBattleOPUIVisible { get; set; }

        public class ChangeBattleOPUIVisibleParam
        {
            public ChangeBattleOPUIVisibleParam()
            {
            }

            /// <summary>
            /// Shows or hides the player's battle controls.
            /// </summary>
            public bool Visible { get; set; }
        }
    }
}
