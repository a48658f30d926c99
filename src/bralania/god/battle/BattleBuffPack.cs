/*
 * Holds one buff pack of a battle skill together with its success chance and level threshold, and
 * applies the pack's buffs when it fires. A caller first checks ReleasePoint against the current
 * stage, then JudgeSuccess, then Apply. Apply walks every buff in the model and every target that
 * the buff's target type resolves to from the releaser and the bout's target. It adds a freshly
 * built battle buff to each living target.
 */
namespace bralania.god.battle
{
    using System;
    using UnityEngine;
    using bralania.core;
    using bralania.god.skill;

    public class BattleBuffPack : IDisposable
    {
        private BuffPackModel model;
        private int succPro;
        private int succLevel;

        private BattleBuffPack()
        {
        }

        /// <summary>
        /// Construction goes only through this factory, so every instance has its model and both
        /// success values set before use.
        /// </summary>
        public static BattleBuffPack Create(BuffPackModel model, int succPro, int succLevel)
        {
            var b = new BattleBuffPack();
            b.model = model;
            b.succPro = succPro;
            b.succLevel = succLevel;
            return b;
        }

        public BuffReleasePoint ReleasePoint
        {
            get { return model.ReleasePoint; }
        }

        /// <summary>
        /// A bout whose target level is at or below succLevel succeeds outright; otherwise, or with
        /// no bout, the result comes from a random roll against succPro.
        /// </summary>
        public bool JudgeSuccess(FireBout bout = null)
        {
            if (bout != null && bout.Target.Level <= succLevel)
            {
                return true;
            }
            return BattleUtil.ProJudge(succPro);
        }

        public void Apply(SkillFirer firer, FireBout bout = null)
        {
            var releaser = firer.Releaser;
            // Stays null when there is no bout, so target types that depend on a bout target get
            // null here.
            var target = default(Battler);
            if (bout != null)
            {
                target = bout.Target;
            }
            foreach (var buff in model.BuffList)
            {
                // The using block disposes each target enumerator even when the loop breaks early.
                using (var buffTargets = BuffTargetTypes.GetBuffTargets(buff.TargetType, releaser, target))
                {
                    while (buffTargets.MoveNext())
                    {
                        var buffTarget = buffTargets.Current;
                        if (buffTarget == null)
                        {
                            continue;
                        }
                        if (!buffTarget.Live)
                        {
                            continue;
                        }
                        // When the bout did not hit and the buff does not ignore hit type, break
                        // skips the remaining targets of this buff only; the outer loop still goes
                        // on to the next buff.
                        if (!buff.IgnoreHitType && bout != null && !bout.HitType.HasHitType(HitType.HIT))
                        {
                            break;
                        }
                        var battleBuff = BattleBuffBuilder.Create()
                            .SetBuffModel(buff)
                            .SetTarget(buffTarget)
                            .SetFirer(firer, bout)
                            .Build();
                        buffTarget.AddBuff(battleBuff);
                    }
                }
            }
        }

        public void Dispose()
        {
            model = null;
        }
    }
}
