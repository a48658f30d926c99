/*
 * Wraps one DramaModel with a group ID and turns its info lists into runnable objects. Create
 * builds all actions up front, WaitCriterias creates and waits on each start criterion in list
 * order, Action runs the actions one after another with their delays, and Skip forwards to every
 * action. A model with no action infos leaves actionList null, which makes WaitCriterias, Action
 * and Skip do nothing.
 */
using System.Collections;
using System.Collections.Generic;
using bralania.god.basal;
using UnityEngine;

namespace bralania.god.drama
{
    public class Drama
    {
        private DramaModel model;
        private List<DramaAction> actionList;
        private int groupID;

        private Drama()
        {
        }

        public static Drama Create(DramaModel model, int groupID)
        {
            var d = new Drama();
            d.model = model;
            d.groupID = groupID;
            d.Init();
            return d;
        }

        public int ID
        {
            get { return model.ID; }
        }

        public int GroupID
        {
            get { return groupID; }
        }

        public string Desc
        {
            get { return model.Desc; }
        }

        public IEnumerator WaitCriterias()
        {
            // With no actions, no criteria are created or waited on.
            if (actionList == null || actionList.Count == 0)
            {
                yield break;
            }
            foreach (var criteriaInfo in model.CriteriaInfoList)
            {
                DramaCriteria criteria = criteriaInfo.CreateCriteria();
                yield return FiberJoin.Create(WaitCriteria(criteria));
            }
        }

        private IEnumerator WaitCriteria(DramaCriteria criteria)
        {
            yield return criteria.Wait();
        }

        /// <summary>
        /// 剧情表现
        /// </summary>
        public IEnumerator Action()
        {
            if (model.ActionInfoList == null || model.ActionInfoList.Count == 0)
            {
                yield break;
            }
            foreach (var action in actionList)
            {
                // Delay is in milliseconds; it is converted to seconds and multiplied by
                // Time.timeScale, so 500 at timeScale 2 gives 0.5 * 2 = 1.0.
                yield return FiberJoin.Create(action.Run()).SetDelay(action.Delay / 1000f * Time.timeScale);
            }
        }

        /// <summary>
        /// 跳过剧情表现
        /// </summary>
        public void Skip()
        {
            if (actionList != null)
            {
                foreach (var action in actionList)
                {
                    action.Skip();
                }
            }
        }

        void Init()
        {
            if (model.ActionInfoList == null || model.ActionInfoList.Count == 0)
            {
                return;
            }
            // Actions are created once, in ActionInfoList order, and Action and Skip keep that
            // order.
            actionList = new List<DramaAction>();
            foreach (var actionInfo in model.ActionInfoList)
            {
                var action = actionInfo.CreateAction();
                actionList.Add(action);
            }

        }

    }
}
