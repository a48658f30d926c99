/*
 * Enum-like set of drama action kinds, each pairing an ID and name with a factory that builds the
 * matching DramaAction from a DramaActionParam. Every instance registers itself in idMap and
 * nameMap as the static fields initialize, so ForID, ForName and the implicit conversions from int
 * or string can look it up. CreateAction is how an action info turns its type and param into a
 * runnable action.
 */
using System.Collections.Generic;

namespace bralania.god.drama
{
    public sealed class DramaActionType
    {
        private int id;
        private string name;

        private DramaActionType()
        {
        }

        /// <summary>
        /// These maps must be declared above the instances: static initializers run in text order,
        /// and Create would otherwise add to a null map.
        /// </summary>
        private static readonly Dictionary<int, DramaActionType> idMap = new Dictionary<int, DramaActionType>();
        private static readonly Dictionary<string, DramaActionType> nameMap = new Dictionary<string, DramaActionType>();

        /// <summary>
        /// Factory signature. It receives the type itself and the whole param, of which each
        /// factory reads at most its own sub-param.
        /// </summary>
        private delegate DramaAction CreateActionFunc(DramaActionType self, DramaActionParam param);

        private CreateActionFunc createActionFunc;

        /// <summary>
        /// 剧情表现类型常量
        /// DILAOG 对话
        /// SCENE_EFFECT 场景特效
        /// PAUSE_BATTLE 暂停战斗
        /// RESUME_BATTLE 恢复战斗
        /// TRIGGER_AVATAR 角色触发
        /// CREATE_BATTLE 创建战斗
        /// CLOSE_BATTLE 关闭战斗
        /// CHANGE_BATTLEFIELD_BG 修改战场背景
        /// SHOW_CURTAIN 展示帐幕
        /// CLOSE_CURTAIN 关闭帐幕
        /// CHANGE_BATTLEFIELD_BGM 修改战场背景音乐
        /// SHOW_BATTLE 展示战场
        /// PLAY_AUDIO 播放音频
        /// PRELOAD_AVATAR 预加载角色
        /// CHANGE_BATTLE_OPUI_VISIBLE 切换战斗操作UI
        /// </summary>
        public static readonly DramaActionType DIALOG = Create(1, "DIALOG", (self, param) =>
        {
            // Passes param.Dialog as is; if it is null, null reaches DialogDramaAction.Create.
            var dialogParam = param.Dialog;
            return DialogDramaAction.Create(dialogParam);
        });

        /// <summary>
        /// IDs jump from 1 to 3: 2 is not registered, so ForID(2) throws KeyNotFoundException.
        /// </summary>
        public static readonly DramaActionType SCENE_EFFECT = Create(3, "SCENE_EFFECT", (self, param) =>
        {
            return SceneEffectDramaAction.Create(param.SceneEffect);
        });

        /// <summary>
        /// Pause, resume, close battle, the curtain types and show battle build their actions
        /// without any parameter.
        /// </summary>
        public static readonly DramaActionType PAUSE_BATTLE = Create(4, "PAUSE_BATTLE", (self, param) =>
        {
            return PauseBattleDramaAction.Create();
        });

        public static readonly DramaActionType RESUME_BATTLE = Create(5, "RESUME_BATTLE", (self, param) =>
        {
            return ResumeBattleDramaAction.Create();
        });

        public static readonly DramaActionType TRIGGER_AVATAR = Create(6, "TRIGGER_AVATAR", (self, param) =>
        {
            var triggerParam = param.TriggerAvatar;
            return TriggerAvatarDramaAction.Create(triggerParam);
        });

        public static readonly DramaActionType CREATE_BATTLE = Create(7, "CREATE_BATTLE", (self, param) =>
        {
            var createBattle = param.CreateBattle;
            return CreateBattleDramaAction.Create(createBattle);
        });

        public static readonly DramaActionType CLOSE_BATTLE = Create(8, "CLOSE_BATTLE", (self, param) =>
        {
            return CloseBattleDramaAction.Create();
        });

        public static readonly DramaActionType CHANGE_BATTLEFIELD_BG = Create(9, "CHANGE_BATTLEFIELD_BG", (self, param) =>
        {
            return ChangeBattlefieldBGDramaAction.Create(param.ChangeBattlefieldBG);
        });

        public static readonly DramaActionType SHOW_CURTAIN = Create(10, "SHOW_CURTAIN", (self, param) =>
        {
            return ShowCurtainDramaAction.Create();
        });

        public static readonly DramaActionType CLOSE_CURTAIN = Create(11, "CLOSE_CURTAIN", (self, param) =>
        {
            return CloseCurtainDramaAction.Create();
        });

        public static readonly DramaActionType CHANGE_BATTLEFIELD_BGM = Create(12, "CHANGE_BATTLEFIELD_BGM", (self, param) =>
        {
            return ChangeBattlefieldBGMDramaAction.Create(param.ChangeBattlefieldBGM);
        });

        public static readonly DramaActionType SHOW_BATTLE = Create(13, "SHOW_BATTLE", (self, param) =>
        {
            return ShowBattleDramaAction.Create();
        });

        public static readonly DramaActionType PLAY_AUDIO = Create(14, "PLAY_AUDIO", (self, param) =>
        {
            return PlayAudioDramaAction.Create(param.PlayAudio);
        });

        public static readonly DramaActionType PRELOAD_AVATAR = Create(15, "PRELOAD_AVATAR", (self, param) =>
        {
            return PreloadAvatarDramaAction.Create(param.PreloadAvatar);
        });

        public static readonly DramaActionType CHANGE_BATTLE_OPUI_VISIBLE = Create(16, "CHANGE_BATTLE_OPUI_VISIBLE", (self, param) =>
        {
            return ChangeBattleOPUIVisibleDramaAction.Create(param.ChangeBattleOPUIVisible);
        });

        /// <summary>
        /// Dictionary.Add throws on a repeated ID or name, so a duplicate makes the type
        /// initializer fail and every later use of DramaActionType throw.
        /// </summary>
        private static DramaActionType Create(int id, string name, CreateActionFunc createActionFunc)
        {
            var type = new DramaActionType();
            type.id = id;
            type.name = name;
            type.createActionFunc = createActionFunc;
            idMap.Add(id, type);
            nameMap.Add(name, type);
            return type;
        }

        /// <summary>
        /// 通过名字获取枚举
        /// </summary>
        /// <param name="name"></param>
        public static DramaActionType ForName(string name)
        {
            // Lookup is exact and case-sensitive; an unknown name throws KeyNotFoundException and
            // null throws ArgumentNullException.
            return nameMap[name];
        }

        /// <summary>
        /// 通过ID获取枚举
        /// </summary>
        /// <param name="id"></param>
        public static DramaActionType ForID(int id)
        {
            return idMap[id];
        }

        public int ID
        {
            get { return id; }
        }

        /// <summary>
        /// 获得名字
        /// </summary>
        public string GetName()
        {
            return name;
        }

        /// <summary>
        /// Each call builds a new action; the action's own Create decides what happens when its
        /// sub-param is missing.
        /// </summary>
        public DramaAction CreateAction(DramaActionParam param)
        {
            return createActionFunc(this, param);
        }

        /// <summary>
        /// Returns the same name as GetName, so string formatting shows the registered name.
        /// </summary>
        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// Lets an int or a string stand for a type; unknown values throw during the conversion, as
        /// in ForID and ForName.
        /// </summary>
        public static implicit operator DramaActionType(int v)
        {
            return ForID(v);
        }
        public static implicit operator DramaActionType(string v)
        {
            return ForName(v);
        }
        /// <summary>
        /// Explicit back-conversions; a null type throws NullReferenceException.
        /// </summary>
        public static explicit operator int(DramaActionType v)
        {
            return v.id;
        }
        public static explicit operator string(DramaActionType v)
        {
            return v.name;
        }
    }
}
