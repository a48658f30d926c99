/*
 * Turns an effect mount point into the stage layer that decides its depth. The two overloads
 * differ only in where the battler comes from, a BattlerEffectTarget's Battler or a StageBattler
 * given directly, so they must be changed together.
 */
using UnityEngine;

namespace bralania.god.battlestage
{
    public static class EffectMountPoints
    {
        public static StageLayer ToStageLayer(this EffectMountPoint self, BattlerEffectTarget bet)
        {
            switch (self)
            {
                // The all-avatar points map to fixed layers; the per-avatar points depend on the
                // battler's stage position.
                case EffectMountPoint.BEHIND_ALL_AVATAR:
                    return StageLayer.BEHIND_ALL_AVATAR;
                case EffectMountPoint.BEHIND_AVATAR:
                    return StageLayers.GetBehindAvatarLayer(bet.Battler.StagePosition);
                case EffectMountPoint.IN_FRONT_OF_AVATAR:
                    return StageLayers.GetFrontAvatarLayer(bet.Battler.StagePosition);
                case EffectMountPoint.IN_FRONT_OF_ALL_AVATAR:
                    return StageLayer.IN_FRONT_OF_ALL_AVATAR;
                // Any unlisted value falls back to in front of all avatars.
                default:
                    return StageLayer.IN_FRONT_OF_ALL_AVATAR;
            }
        }

        public static StageLayer ToStageLayer(this EffectMountPoint self, StageBattler battler)
        {
            switch (self)
            {
                case EffectMountPoint.BEHIND_ALL_AVATAR:
                    return StageLayer.BEHIND_ALL_AVATAR;
                case EffectMountPoint.BEHIND_AVATAR:
                    return StageLayers.GetBehindAvatarLayer(battler.StagePosition);
                case EffectMountPoint.IN_FRONT_OF_AVATAR:
                    return StageLayers.GetFrontAvatarLayer(battler.StagePosition);
                case EffectMountPoint.IN_FRONT_OF_ALL_AVATAR:
                    return StageLayer.IN_FRONT_OF_ALL_AVATAR;
                default:
                    return StageLayer.IN_FRONT_OF_ALL_AVATAR;
            }
        }
    }
}
