/*
 * Lists the currently valid announcements each time the panel is enabled, reusing item objects
 * built from a hidden template. It then reports the listed names to the announcement owner.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using bralania.god.activity;
using bralania.god.common;

class AnnouncementController : MonoBehaviour
{
    public GameObject scrollView;
    public GameObject table;
    public GameObject item;

    private List<GameObject> itemList;

    void Awake()
    {
        // The template stays hidden; only copies made by GetShowGameObjectList are shown.
        item.SetActive(false);
    }

    void OnEnable()
    {
        UpdateAnnouncement();
        // The reset runs after the table is rebuilt, so the scroll view starts at the beginning of
        // the new content.
        scrollView.GetComponent<UIScrollView>().ResetPosition();
    }

    private void UpdateAnnouncement()
    {
        List<Announcement> announcementList = GetAnnouncementOwner().GetValidList();
        itemList = GodUnityUtil.GetShowGameObjectList(item, announcementList.Count, itemList, table, false);
        for (int i = 0; i < announcementList.Count;i++)
        {
            itemList[i].GetComponent<AnnouncementItemController>().UpdateData(announcementList[i]);
        }
        table.GetComponent<UITable>().Reposition();

        List<string> nameList = new List<string>();
        foreach (Announcement an in announcementList)
        {
            nameList.Add(an.AnnounceLocalName);
        }
        GetAnnouncementOwner().UpdateShowedNameList(nameList);
    }

    private AnnouncementOwner GetAnnouncementOwner()
    {
        return God.GetDomain<AnnouncementOwner>();
    }
}
