using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.skill
{
    /// <summary>
    /// The effect models of the config, by ID; a later model with the same ID replaces an earlier
    /// one.
    /// </summary>
    public class EffectModelOwner
    {
        private Dictionary<string, EffectModel> modelMap = new Dictionary<string, EffectModel>();

        private EffectModelOwner()
        {
        }

        public static EffectModelOwner Create(ModelPackage<GodEffectModel> package)
        {
            var owner = new EffectModelOwner();
            if (package != null && package.ModelList != null)
            {
                foreach (var model in package.ModelList)
                {
                    owner.modelMap[((EffectModel)model).ID] = model;
                }
            }
            return owner;
        }

        /// <summary>
        /// Throws KeyNotFoundException for an ID the config does not have.
        /// </summary>
        public EffectModel GetEffectModel(string id)
        {
            EffectModel model;
            if (id == null || !modelMap.TryGetValue(id, out model))
            {
                throw new KeyNotFoundException("EffectModel 未定义: " + id);
            }
            return model;
        }
    }
}
