using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.colosseo
{
    /// <summary>
    /// Daily arena award of one rank range (MinRank to MaxRank, both inclusive); the awards come
    /// as parallel alias and number lists.
    /// </summary>
    public class ColosseoRankAwardModel
    {
        public int MinRank { get; set; }

        public int MaxRank { get; set; }

        public List<string> AwardAliasList { get; set; }

        public List<int> AwardNumList { get; set; }

        public bool IsInRank(int rank)
        {
            return MinRank <= rank && rank <= MaxRank;
        }

        public AwardPack GetAwardPack()
        {
            List<Award> list = new List<Award>();
            for (int i = 0; i < AwardAliasList.Count; i++)
            {
                list.Add(new Award(AwardAliasList[i], AwardNumList[i]));
            }
            return new AwardPack(list);
        }
    }
}
