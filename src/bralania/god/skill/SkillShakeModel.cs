/*
 * Declares shake data: ID, delay, lifecycle stage, shake count, shake and rotation amounts per
 * axis, distance, speed, decay, a once flag and a description. Delay is the only member with a
 * setter.
 */
using bralania.god.battlestage;

namespace bralania.god.skill
{
    public interface SkillShakeModel
    {
        int ID { get; }
        int Delay { get; set; }
        StageLifecycle Lifecycle { get; }
        int NumberOfShakes{ get; }
        float ShakeAmountX{ get; }
        float ShakeAmountY{ get; }
        float RotationAmountX{ get; }
        float RotationAmountY{ get; }
        float RotationAmountZ{ get; }
        float Distance{ get; }
        float Speed{ get; }
        float Decay{ get; }
        bool IsOnce { get; }
        string Desc { get; }

    }
}
