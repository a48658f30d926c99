/*
 * Builds a battle result from its DTO through the private constructor and Create. Create copies
 * the header fields and sorts each award into an experience list or an other-awards list. A null
 * award list leaves both lists empty.
 */
using bralania.god.basal;
using bralania.god.battle;
using System;
using System.Collections.Generic;

namespace bralania.god.battlestage
{
    public class BattleResult
    {
        private List<Award> otherAwardList = new List<Award>();
        private List<Award> expAwardList = new List<Award>();

        private BattleResult() { }

        public static BattleResult Create(dto.BattleResultDTO dto)
        {
            BattleResult result = new BattleResult();
            result.BattlefieldID = dto.battlefieldID;
            result.TimeOut = dto.timeout;
            result.Type = (BattleType)dto.battleType;
            result.Mark = (BattleMark)dto.mark;
            result.WinCamp = (Camp)dto.winCamp;
            if (dto.awardList != null)
            {
                foreach (var awardDTO in dto.awardList)
                {
                    result.AddAward(new Award(awardDTO));
                }
            }

            return result;
        }

        public long BattlefieldID
        {
            get;
            private set;
        }

        public BattleType Type
        {
            get;
            private set;
        }

        public Camp WinCamp
        {
            get;
            private set;
        }

        public BattleMark Mark
        {
            get;
            private set;
        }

        public bool TimeOut
        {
            get;
            private set;
        }

        /// <summary>
        /// Splits awards by IsExp: experience awards are found later through GetExpAward, and the
        /// rest are exposed through OtherAwardList.
        /// </summary>
        public void AddAward(Award award)
        {
            if (award.IsExp)
            {
                expAwardList.Add(award);
            }
            else
            {
                otherAwardList.Add(award);
            }
        }

        /// <summary>
        /// Returns the live list, so callers that change it change this result.
        /// </summary>
        public List<Award> OtherAwardList
        {
            get
            {
                return otherAwardList;
            }
        }

        /// <summary>
        /// Returns the first experience award whose model has the given experience type, or null
        /// when none matches.
        /// </summary>
        public Award GetExpAward(ExpType type)
        {
            ExpModel expModel;
            foreach (var expAward in expAwardList)
            {
                expModel = expAward.GetModel<ExpModel>();
                if (expModel.GetExpType() == type)
                {
                    return expAward;
                }
            }

            return null;
        }
    }
}
