/*
 * Stage draw layers whose values rise from back to front: background layers at 10001 and 10002,
 * behind all avatars at 20001, then per-avatar slots, then in front of all avatars at 40001.
 */
using UnityEngine;

namespace bralania.god.battlestage
{
    public enum StageLayer
    {
        /// <summary>
        /// 背景层
        /// </summary>
        BG = 10001,

        /// <summary>
        /// 背景之前的层
        /// </summary>
        IN_FRONT_OF_BG = 10002,

        BEHIND_ALL_AVATAR = 20001,

        /// <summary>
        /// Avatar slot n uses 30000 + n*100, plus 1 for behind, 2 for the avatar and 3 for in
        /// front; for slot 5 the avatar layer is 30500 + 2 = 30502.
        /// </summary>
        BEHIND_AVATAR_1 = 30101,

        AVATAR_1 = 30102,

        IN_FRONT_OF_AVATAR_1 = 30103,

        BEHIND_AVATAR_2 = 30201,

        AVATAR_2 = 30202,

        IN_FRONT_OF_AVATAR_2 = 30203,

        BEHIND_AVATAR_3 = 30301,

        AVATAR_3 = 30302,

        IN_FRONT_OF_AVATAR_3 = 30303,

        BEHIND_AVATAR_4 = 30401,

        AVATAR_4 = 30402,

        IN_FRONT_OF_AVATAR_4 = 30403,

        BEHIND_AVATAR_5 = 30501,

        AVATAR_5 = 30502,

        IN_FRONT_OF_AVATAR_5 = 30503,

        BEHIND_AVATAR_6 = 30601,

        AVATAR_6 = 30602,

        IN_FRONT_OF_AVATAR_6 = 30603,

        BEHIND_AVATAR_7 = 30701,

        AVATAR_7 = 30702,

        IN_FRONT_OF_AVATAR_7 = 30703,

        BEHIND_AVATAR_8 = 30801,

        AVATAR_8 = 30802,

        IN_FRONT_OF_AVATAR_8 = 30803,

        BEHIND_AVATAR_9 = 30901,

        AVATAR_9 = 30902,

        IN_FRONT_OF_AVATAR_9 = 30903,

        BEHIND_AVATAR_10 = 31001,

        AVATAR_10 = 31002,

        IN_FRONT_OF_AVATAR_10 = 31003,

        BEHIND_AVATAR_11 = 31101,

        AVATAR_11 = 31102,

        IN_FRONT_OF_AVATAR_11 = 31103,

        BEHIND_AVATAR_12 = 31201,

        AVATAR_12 = 31202,

        IN_FRONT_OF_AVATAR_12 = 31203,

        /// <summary>
        /// This sits above every per-avatar value; the highest of those is 31203, for slot 12.
        /// </summary>
        IN_FRONT_OF_ALL_AVATAR = 40001,
    }
}
