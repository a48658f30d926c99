/*
 * Singleton that groups avatar objects by UI name and keeps only one group visible. AddAvatar
 * enlarges the avatar, stores it under its UI name, records that name's render queue and hides the
 * avatars of every other name. DisposeAvatar returns a name's avatars through God.AS and drops its
 * render queue. It then shows the remaining group with the highest recorded queue and writes that
 * queue back to each object's shared material.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using bralania.god;
using bralania.god.common;
using bralania.god.fighter;

namespace bralania.god.fighter
{
    public class FighterAvatarManager
    {
        private FighterAvatarManager() {

        }

        private static FighterAvatarManager ins = new FighterAvatarManager();
        public static FighterAvatarManager GetIns()
        {
            return ins;
        }

        private Dictionary<string, List<GameObject>> avatarMap = new Dictionary<string, List<GameObject>>();
        /// <summary>
        /// One render queue per UI name, taken from the most recently added avatar of that name.
        /// </summary>
        private Dictionary<string, int> renderQueueMap = new Dictionary<string, int>();
        public void AddAvatar(string uiName, GameObject avatar)
        {
            Vector3 scale = avatar.transform.localScale;
            // Scaled on every call, so the same object added twice grows 1.0 to 1.1 to 1.21.
            scale.x *= 1.1f;
            scale.y *= 1.1f;
            scale.z *= 1.1f;
            avatar.transform.localScale = scale;
            List<GameObject> goList;
            if(!this.avatarMap.ContainsKey(uiName))
            {
                goList= new List<GameObject>();
                this.avatarMap[uiName] = goList;
            }
            else
            {
                goList = this.avatarMap[uiName];
            }
            goList.Add(avatar);
            int renderQueue = avatar.GetComponent<Renderer>().sharedMaterial.renderQueue;
            this.renderQueueMap[uiName] = renderQueue;

            // Only the group just added stays visible; avatars already in that group are not
            // reactivated here.
            foreach(var key in this.avatarMap.Keys)
            {
                if(key != uiName)
                {
                    foreach(var go in this.avatarMap[key])
                    {
                        if(go != null)
                            go.SetActive(false);
                    }
                }
            }
        }

        public void DisposeAvatar(string uiName)
        {
            if(this.avatarMap.ContainsKey(uiName))
            {
                foreach(GameObject go in this.avatarMap[uiName])
                {
                    // Exceptions from Back are swallowed so one failing object does not stop the
                    // rest from being returned.
                    try
                    {
                        God.AS.Back(go);
                    }
                    catch (Exception )
                    {
                    }
                }
                // The list is emptied but the key stays, so a later AddAvatar reuses it.
                this.avatarMap[uiName].Clear();
                renderQueueMap.Remove(uiName);
                if (this.renderQueueMap.Count > 0)
                {
                    // The scan keeps the strictly largest queue above zero, and on a tie the first
                    // key enumerated wins; with queues A 3000 and B 3100 left, B's avatars are
                    // shown again.
                    int maxRenderQueue = 0;
                    string activeKey = string.Empty;
                    foreach(string key in this.renderQueueMap.Keys)
                    {
                        if(this.renderQueueMap[key] > maxRenderQueue)
                        {
                            maxRenderQueue = this.renderQueueMap[key];
                            activeKey = key;
                        }
                    }
                    foreach(GameObject go in this.avatarMap[activeKey])
                    {
                        if(go != null)
                        {
                            go.GetComponent<Renderer>().sharedMaterial.renderQueue = this.renderQueueMap[activeKey];
                            go.SetActive(true);
                        }
                    }
                }
            }
        }
    }
}
