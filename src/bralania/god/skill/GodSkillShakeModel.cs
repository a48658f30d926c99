/*
 * Holds one camera-shake row. The config writes the stage lifecycle by name into Lifecycle, which
 * parses it into an enum that the SkillShakeModel interface reads back.
 */
using bralania.god.battlestage;

namespace bralania.god.skill
{
    /// <summary>
    /// A camera shake of a skill, from the SkillShakeModelConfig table.
    /// </summary>
    public sealed class GodSkillShakeModel : SkillShakeModel
    {
        /// <summary>
        /// This stays ATTACK_START when the config gives no Lifecycle name.
        /// </summary>
        private StageLifecycle lifecycle = StageLifecycle.ATTACK_START;

        public int ID { get; set; }
        public int Delay { get; set; }
        public int NumberOfShakes { get; set; }
        public float ShakeAmountX { get; set; }
        public float ShakeAmountY { get; set; }
        public float RotationAmountX { get; set; }
        public float RotationAmountY { get; set; }
        public float RotationAmountZ { get; set; }
        public float Distance { get; set; }
        public float Speed { get; set; }
        public float Decay { get; set; }
        public bool IsOnce { get; set; }
        public string Desc { get; set; }

        StageLifecycle SkillShakeModel.Lifecycle
        {
            get { return lifecycle; }
        }

        public string Lifecycle
        {
            get { return lifecycle.GetName(); }
            // The explicit interface member returns the enum itself, and this public property
            // reads and writes its name.
            set { lifecycle = Enums.ToEnum<StageLifecycle>(value); }
        }
    }
}
