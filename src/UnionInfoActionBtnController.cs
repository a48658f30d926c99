/*
 * Keeps a red dot in step with whether the union owner has pending applicants. It checks once when
 * enabled and again on each applicant-list refresh event, and it unsubscribes in OnDisable so a
 * disabled button receives no events.
 */
using UnityEngine;
using bralania.god.basal;
using System;
using bralania.god.union;
using bralania.core;

class UnionInfoActionBtnController : MonoBehaviour
{
	public GameObject redPoint;

	void Start()
	{
	}

	void OnEnable()
	{
        redPoint.SetActive(Owner.HasApplicant());
        UnionEvents events = God.Context.GetUnionEvents();
        events.onRefreshUnionApplicantList.Add(RefreshUnionApplicantListHandler);
	}

    void OnDisable()
    {
        UnionEvents events = God.Context.GetUnionEvents();
        events.onRefreshUnionApplicantList.Remove(RefreshUnionApplicantListHandler);
    }

    void RefreshUnionApplicantListHandler(EventInfo<EventArgs, object> Info)
    {
        redPoint.SetActive(Owner.HasApplicant());
    }

    UnionOwner Owner
    {
        get { return DomainUtil.UnionOwner; }
    }
}
