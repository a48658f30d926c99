/*
 * Loads every announcement from the AnnouncementModelConfig JSON when the owner is built. It
 * filters them by validity and orders them by priority. It also tracks which announcements have
 * been shown, by local name. That list is read lazily from LocalData under "AnnounceList" and
 * written back by UpdateShowedNameList. HasNewAnnounce reports whether any valid announcement is
 * missing from that list.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using bralania.god.basal;
using bralania.god.common;

namespace bralania.god.activity
{
    /// <summary>
    /// 公告信息主人
    /// </summary>
    class AnnouncementOwner
    {
        /// <summary>
        /// Stays null until HasNewAnnounce loads it or UpdateShowedNameList sets it.
        /// </summary>
        List<string> announceNameListInShow;
        List<Announcement> announceList = new List<Announcement>();

        /// <summary>
        /// 构造器
        /// </summary>
        public AnnouncementOwner()
        {
            // Construction reads and parses the config at once, so a missing or malformed config
            // surfaces here.
            Init();
        }

        /// <summary>
        /// 产生配置数据
        /// </summary>
        private void Init()
        {
            string announceConfig = God.GetConfigText("AnnouncementModelConfig");
            ModelPackage<Announcement> announcePackage = JsonMapper.ToObject<ModelPackage<Announcement>>(announceConfig);
            foreach (Announcement model in announcePackage.ModelList)
            {
                announceList.Add(model);
            }
        }

        /// <summary>
        /// 获取所有列表
        /// </summary>
        /// <returns></returns>
        public List<Announcement> GetAllList()
        {
            // Returns the stored list itself, not a copy.
            return announceList;
        }

        /// <summary>
        /// 获取有效的列表
        /// </summary>
        /// <returns></returns>
        public List<Announcement> GetValidList()
        {
            List<Announcement> validList = new List<Announcement>();
            foreach (Announcement model in GetAllList())
            {
                if (model.IsValid())
                {
                    validList.Add(model);
                }
            }

            // Ascending Priority: for example, priority 1 is listed before priority 5.
            validList.Sort(ComparePriority);
            return validList;
        }

        /// <summary>
        /// 当前更新已显示的列表
        /// </summary>
        /// <param name="newNameList"></param>
        public void UpdateShowedNameList(List<string> newNameList)
        {
            // The new list replaces the cached one by reference and is also stored as JSON, so
            // later sessions start from it.
            announceNameListInShow = newNameList;
            God.LocalData.SetString("AnnounceList", JsonUtil.ToJson(newNameList));
        }

        private int ComparePriority(Announcement x, Announcement y)
        {
            return x.Priority - y.Priority;
        }

        /// <summary>
        /// 是否有新的announcement展示
        /// </summary>
        /// <returns></returns>
        public bool HasNewAnnounce()
        {
            if (null == announceNameListInShow)
            {
                // An empty stored string is the default. If parsing yields null, an empty list is
                // used, so every valid announcement then counts as new.
                announceNameListInShow = JsonUtil.ToObject<List<string>>(God.LocalData.GetString("AnnounceList", string.Empty));
                if (null == announceNameListInShow)
                {
                    announceNameListInShow = new List<string>();
                }
            }

            //查看是否有当前没有显示的公告
            foreach (Announcement model in GetValidList())
            {
                // Compares against AnnounceLocalName, so only announcements whose name was saved
                // through UpdateShowedNameList count as shown.
                if (!announceNameListInShow.Contains(model.AnnounceLocalName))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
