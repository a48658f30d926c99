/*
 * Keeps an open flag for each manor menu type, which the manor menu show rules read through
 * DomainUtil. Types that were never set read as closed.
 */
using System.Collections.Generic;
using bralania.god.common;
using bralania.god.manor;
using bralania.god.server;
using UnityEngine;
using bralania.god.basal;

namespace bralania.god.manor
{
    class ManorActivityOwner
    {
        private Dictionary<ManorMenuType, bool> manorActivityOpenMap;

        public ManorActivityOwner()
        {
            manorActivityOpenMap = new Dictionary<ManorMenuType, bool>();
        }

        public void SetOpen(ManorMenuType type, bool isOpen)
        {
            // Inserts or overwrites, so repeated calls for one type keep only the latest value.
            if (manorActivityOpenMap.ContainsKey(type))
            {
                manorActivityOpenMap[type] = isOpen;
            }
            else
            {
                manorActivityOpenMap.Add(type, isOpen);
            }
            // Fires onUpdateActivity with null args on every call, even when the flag is
            // unchanged.
            God.Context.GetPlayerEvents().onUpdateActivity.Trigger(this, null);
        }

        public bool IsOpen(ManorMenuType type)
        {
            if (manorActivityOpenMap.ContainsKey(type))
            {
                return manorActivityOpenMap[type];
            }
            return false;
        }
    }
}
