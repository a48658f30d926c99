using System.Collections.Generic;
using bralania.god.basal;
using LitJson;

namespace bralania.god.colosseo
{
    /// <summary>
    /// The daily arena awards by rank range, read from ColosseoRankAwardModelConfig by InitModel.
    /// </summary>
    public class ColosseoRankAwardModelOwner
    {
        private readonly List<ColosseoRankAwardModel> modelList = new List<ColosseoRankAwardModel>();

        public ColosseoRankAwardModelOwner()
        {
        }

        public void InitModel()
        {
            string text = God.GetConfigText("ColosseoRankAwardModelConfig");
            ModelPackage<ColosseoRankAwardModel> modelPackage = JsonMapper.ToObject<ModelPackage<ColosseoRankAwardModel>>(text);
            modelList.Clear();
            modelList.AddRange(modelPackage.ModelList);
        }

        /// <summary>
        /// The range holding rank; a rank that no range holds (0 before the first Enter reply) gets
        /// one without awards.
        /// </summary>
        public ColosseoRankAwardModel GetModelByRank(int rank)
        {
            foreach (ColosseoRankAwardModel model in modelList)
            {
                if (model.IsInRank(rank))
                {
                    return model;
                }
            }
            return new ColosseoRankAwardModel { AwardAliasList = new List<string>(), AwardNumList = new List<int>() };
        }
    }
}
