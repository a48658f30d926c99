using bralania.core;

namespace bralania.god.skill
{
    /// <summary>
    /// An effect a buff shows, up to a skill level: the effect applies while the skill level is at
    /// most MaxLevel.
    /// </summary>
    [ProtoExContract(50000008)]
    public sealed class EffectInfo
    {
        [ProtoExField(1)]
        public string ID { get; set; }

        [ProtoExField(2)]
        public int MaxLevel { get; set; }
    }
}
