/*
 * Gives each SkillReleasePosType the point a releasing battler moves to before casting, and says
 * whether it moves at all. The static constructor fills two dictionaries keyed by the same seven
 * types, and GetPoint and IsNeedMove are extension methods that look up those entries. A type
 * without an entry throws KeyNotFoundException. Every moving type takes a slot point on the
 * hostile camp from the battlefield's PointArea and shifts x by the skill's Distance / 100. The
 * shift gives an attacker a smaller x and a defender a larger one.
 */
using bralania.core;
using bralania.god.battle;
using bralania.god.skill;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace bralania.god.battlestage {
    public static class SkillReleasePosTypes {
        /// <summary>
        /// Point function per type, called with the battlefield, the skill, the aim position in
        /// battle coordinates and the releasing battler.
        /// </summary>
        private static Dictionary<SkillReleasePosType, Func<StageBattlefield, StageSkill, Position, StageBattler, Vector2>> DATA_GetPoint = new Dictionary<SkillReleasePosType, Func<StageBattlefield, StageSkill, Position, StageBattler, Vector2>>();
        /// <summary>
        /// Whether the releaser moves before casting; SELF is the only type set to false.
        /// </summary>
        private static Dictionary<SkillReleasePosType, bool> DATA_IsNeedMove = new Dictionary<SkillReleasePosType, bool>();

        static SkillReleasePosTypes() {

            DATA_IsNeedMove[SkillReleasePosType.TARGET] = true;
            // TARGET: the aimed slot itself, after conversion to stage coordinates.
            DATA_GetPoint[SkillReleasePosType.TARGET] = (battlefield, skill, aimPosition, release) => {
                Position stagePosition = BattleStageUtil.ToStagePosition(aimPosition);
                SkillModel skillModel = skill.Model;
                // Distance is divided by 100: a Distance of 150 shifts the point by 1.5 in x.
                float moveDistance = skillModel.Distance / 100f;
                float x, y;
                // The slot is looked up on the hostile side, because the releaser walks over to
                // its enemies.
                battlefield.PointArea.GetAvatarPoint(release.Camp.GetHostile(), stagePosition, out x, out y);
                if (release.Camp == Camp.ATTACK) {
                    x -= moveDistance;
                } else {
                    x += moveDistance;
                }
                return new Vector2(x, y);
            };

            DATA_IsNeedMove[SkillReleasePosType.CENTER] = true;
            DATA_GetPoint[SkillReleasePosType.CENTER] = (battlefield, skill, aimPosition, release) => {
                Position stagePosition = BattleStageUtil.ToStagePosition(aimPosition);
                // CENTER: keeps the aimed column but forces row 0.
                Position p = Position.Get(0, stagePosition.Col);
                SkillModel skillModel = skill.Model;
                float moveDistance = skillModel.Distance / 100f;
                float x, y;
                battlefield.PointArea.GetAvatarPoint(release.Camp.GetHostile(), p, out x, out y);
                if (release.Camp == Camp.ATTACK) {
                    x -= moveDistance;
                } else {
                    x += moveDistance;
                }
                return new Vector2(x, y);
            };

            DATA_IsNeedMove[SkillReleasePosType.SELF] = false;
            DATA_GetPoint[SkillReleasePosType.SELF] = (battlefield, skill, aimPosition, release) => {
                // SELF returns the zero vector; this type is the one marked as not moving.
                return default(Vector2);
            };

            DATA_IsNeedMove[SkillReleasePosType.TARGET_FRONT] = true;
            DATA_GetPoint[SkillReleasePosType.TARGET_FRONT] = (battlefield, skill, aimPosition, release) => {
                Position stagePosition = BattleStageUtil.ToStagePosition(aimPosition);
                // TARGET_FRONT: keeps the aimed row and forces column 0.
                Position p = Position.Get(stagePosition.Row, 0);
                SkillModel skillModel = skill.Model;
                float moveDistance = skillModel.Distance / 100f;
                float x, y;
                battlefield.PointArea.GetAvatarPoint(release.Camp.GetHostile(), p, out x, out y);
                if (release.Camp == Camp.ATTACK) {
                    x -= moveDistance;
                } else {
                    x += moveDistance;
                }
                return new Vector2(x, y);
            };

            DATA_IsNeedMove[SkillReleasePosType.CENTER_FRONT] = true;
            DATA_GetPoint[SkillReleasePosType.CENTER_FRONT] = (battlefield, skill, aimPosition, release) => {
                // CENTER_FRONT: always row 0, column 0, whatever the aim.
                Position p = Position.ZERO;
                SkillModel skillModel = skill.Model;
                float moveDistance = skillModel.Distance / 100f;
                float x, y;
                battlefield.PointArea.GetAvatarPoint(release.Camp.GetHostile(), p, out x, out y);
                if (release.Camp == Camp.ATTACK) {
                    x -= moveDistance;
                } else {
                    x += moveDistance;
                }
                return new Vector2(x, y);
            };

            DATA_IsNeedMove[SkillReleasePosType.TARGET_BACK] = true;
            DATA_GetPoint[SkillReleasePosType.TARGET_BACK] = (battlefield, skill, aimPosition, release) => {
                Position stagePosition = BattleStageUtil.ToStagePosition(aimPosition);
                // TARGET_BACK: keeps the aimed row and forces column 1.
                Position p = Position.Get(stagePosition.Row, 1);
                SkillModel skillModel = skill.Model;
                float moveDistance = skillModel.Distance / 100f;
                float x, y;
                battlefield.PointArea.GetAvatarPoint(release.Camp.GetHostile(), p, out x, out y);
                if (release.Camp == Camp.ATTACK) {
                    x -= moveDistance;
                } else {
                    x += moveDistance;
                }
                return new Vector2(x, y);
            };

            DATA_IsNeedMove[SkillReleasePosType.CENTER_BACK] = true;
            DATA_GetPoint[SkillReleasePosType.CENTER_BACK] = (battlefield, skill, aimPosition, release) => {
                // CENTER_BACK: always row 0, column 1, whatever the aim.
                Position p = Position.Get(0, 1);
                SkillModel skillModel = skill.Model;
                float moveDistance = skillModel.Distance / 100f;
                float x, y;
                battlefield.PointArea.GetAvatarPoint(release.Camp.GetHostile(), p, out x, out y);
                if (release.Camp == Camp.ATTACK) {
                    x -= moveDistance;
                } else {
                    x += moveDistance;
                }
                return new Vector2(x, y);
            };
        }

        public static Vector2 GetPoint(this SkillReleasePosType self, StageBattlefield battlefield, StageSkill skill, Position aimPosition, StageBattler release) {
            // Throws KeyNotFoundException for a type with no registered function.
            return DATA_GetPoint[self].Invoke(battlefield, skill, aimPosition, release);
        }

        public static bool IsNeedMove(this SkillReleasePosType self) {
            return DATA_IsNeedMove[self];
        }

    }
}
