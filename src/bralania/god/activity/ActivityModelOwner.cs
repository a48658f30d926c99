/*
 * Keeps one ActivityModel per ActivityType in a dictionary. It can look a model up by type, or
 * return all models as a new list ordered by Index.
 */
using System;
using System.Collections.Generic;

namespace bralania.god.activity
{
    /// <summary>
    /// Activity 模型对象主人
    /// </summary>
    class ActivityModelOwner
    {
        Dictionary<ActivityType, ActivityModel> modelMap = new Dictionary<ActivityType, ActivityModel>();

        /// <summary>
        /// 添加模型
        /// </summary>
        /// <param name="model"></param>
        public void AddModel(ActivityModel model)
        {
            // Dictionary.Add throws if a model with the same ActivityType is already stored, so
            // each type can be added only once.
            modelMap.Add(model.ActivityType, model);
        }

        /// <summary>
        /// 获取模型
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public ActivityModel GetModel(ActivityType type)
        {
            // The indexer throws KeyNotFoundException for a type that was never added; it does not
            // return null.
            return modelMap[type];
        }

        /// <summary>
        /// 获取内容模型列表
        /// </summary>
        public List<ActivityModel> ModelList
        {
            get
            {
                List<ActivityModel> ret = new List<ActivityModel>();
                foreach (ActivityModel model in modelMap.Values)
                {
                    ret.Add(model);
                }

                // Sorts the copy in ascending Index order. For example, Index 3 minus Index 1 is
                // 2, so the model with Index 1 comes first.
                ret.Sort(delegate(ActivityModel x, ActivityModel y)
                {
                    return x.Index - y.Index;
                });
                return ret;
            }
        }
    }
}
