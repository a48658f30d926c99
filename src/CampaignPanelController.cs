/*
 * Holds the campaign chapter maps and slides between them. Each chapter's map is loaded twice,
 * once under the normal container and once under the elite container. It is placed at x = (chapter
 * - 1) * 1280, so moving a container to the negated x of a chapter centres that chapter. Campaign
 * events set flags or start moves. Update consumes isChanged to either do a full load around the
 * current chapter, or switch in place (with an optional fade between types) and then preload
 * neighbours. isLoadingMap prevents overlapping loads, and coroutineID tracks the last started
 * fiber so StopCoroutine can cancel it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using Holoville.HOTween;

using bralania.god.common;
using bralania.core;
using bralania.god.basal;
using bralania.god.campaign;
using bralania.god.battle;
using bralania.god.battlestage;
using bralania.god.main;

/// <summary>
/// 章节地图容器
/// </summary>
class CampaignPanelController : MonoBehaviour
{
	public GameObject normalMapContainer;
	
	public GameObject eliteMapContainer;
	
	public GameObject campaignUI;
	
	/// <summary>
	/// Dirty flag read by Update; set by the type and domain change handlers and by
	/// FinishMoveCallback while a load is running.
	/// </summary>
	public bool isChanged = false;

	/// <summary>
	/// Keyed by chapter. LoadMap adds each chapter to both maps, and the load checks test only
	/// normalMapMap to decide whether a chapter is loaded.
	/// </summary>
	private Dictionary<int, GameObject> normalMapMap;
	
	private Dictionary<int, GameObject> eliteMapMap;
	
	/// <summary>
	/// Zero means no fiber is tracked.
	/// </summary>
	private uint coroutineID = 0;
	
	private Tweener tw;
	
	/// <summary>
	/// Set on a type change or a newly opened chapter. The next in-place switch fades out the other
	/// type's map when the current chapter's last level matches the limit level, and the switch
	/// then clears the flag.
	/// </summary>
	private bool isShowAlpha = false;
	
	private bool isLoadingMap = false;

	/// <summary>
	/// Set when the opened chapter is beyond the stored CAMPAIGN_MOVE_MAP_CHAPTER value. While it
	/// is true Update skips its fade and map placement, and the slide to that chapter waits for a
	/// campaign battle stage to close.
	/// </summary>
	private bool isOpenNewChapter = false;
	
	private void Start()
	{
		AddHandler();
		normalMapMap = new Dictionary<int, GameObject>();
		eliteMapMap = new Dictionary<int, GameObject>();
	}
	
	private void AddHandler()
	{
		CampaignEventsEx.GetCampaignEvents(God.Context).onChangedCampaignType.Add(ChangedCampaignTypeHandler);
		
		CampaignEventsEx.GetCampaignEvents(God.Context).onChangedCampaignPage.Add(ChangedCampaignPageHandler);
		
		CampaignEventsEx.GetCampaignEvents(God.Context).onChangedCampaignDomain.Add(ChangedCampaignDomainHandler);

		CampaignEventsEx.GetCampaignEvents (God.Context).onOpenNewChapter.Add(OpenNewChapterHandler);

		God.Events.BattleStage.onStageClosed.Add(OnBattleStageClosedHandler);
	}

	private void OnBattleStageClosedHandler(EventInfo<object, BattleStage> info){
		// The move is delayed 0.5 s after the battle stage closes.
		God.RunFiber(DelayDoMove(info.Sender.Battlefield.Type));
	}

	private IEnumerator DelayDoMove(BattleType type){
		yield return new WaitForSeconds (0.5f);

		// Only normal and elite campaign battles trigger the deferred slide, and only while a new
		// chapter is pending.
		if (type == BattleType.NORMAL_CAMP || type == BattleType.ELITE_CAMP) {

			if(isOpenNewChapter){
				SetDoMoveMapData(OpenCurrChapter);
			}
		}
	}

	private void OpenNewChapterHandler(bralania.core.EventInfo<OpenNewChapterArgs, object> info){
		OpenCurrChapter = info.Args.CurrChapter;
		// Example: stored value 3 and chapter 4 opens, so both flags are set; chapter 3 opening
		// again sets nothing. The default of 0 means every chapter above 0 counts as new.
		if (OpenCurrChapter > God.GetPValue ().GetInt("CAMPAIGN_MOVE_MAP_CHAPTER", 0)) {
			isOpenNewChapter = true;
			isShowAlpha = true;
		}
	}

	/// <summary>
	/// Gets or sets the open curr chapter.
	/// </summary>
	/// <value>The open curr chapter.</value>
	private int OpenCurrChapter {
		get;
		set;
	}

	private void ChangedCampaignDomainHandler(bralania.core.EventInfo<System.EventArgs, object> info){
		isChanged = true;
	}

	private void ChangedCampaignPageHandler(bralania.core.EventInfo<CampaginPageEventArgs, object> info)
	{
		SetDoMoveMapData (info.Args.Page);
	}

	/// <summary>
	/// Sets the do move map data.
	/// </summary>
	/// <param name="page">Page.</param>
	private void SetDoMoveMapData(int page){
		// Makes the chapter's last level the current item, then slides the map to the chapter.
		Owner.CampaignParam.CurrChapter = page;			
		int count = Owner.GetCurrCampaignChapter().GetCampaignLevelInfoList().Count;			
		Owner.CampaignParam.CurrItemID = Owner.GetCurrCampaignChapter().GetCampaignLevelInfoList()[count - 1].ItemID;
		DoMoveMap();
	}

	private void ChangedCampaignTypeHandler(bralania.core.EventInfo<System.EventArgs, object> info)
	{
		isShowAlpha = true;
		isChanged = true;
	}

	/// <summary>
	/// Stops the coroutine.
	/// </summary>
	private void StopCoroutine()
	{
		if (coroutineID > 0)
		{
			God.StopFiber(coroutineID);
			coroutineID = 0;
		}
	}
	
	private void Update()
	{
		// While a load is running, isChanged stays set, so the change is handled on the first
		// frame after the load clears isLoadingMap.
		if (isChanged && !isLoadingMap)
		{						
			isChanged = false;
			
			StopCoroutine();
						
			// If the current chapter has no map yet, only the container for the current type is
			// shown and a full load runs. Otherwise the switch happens in place.
			if (!normalMapMap.ContainsKey(CurrChapter) && !isLoadingMap)
			{
				isLoadingMap = true;

				normalMapContainer.SetActive(CurrType.Equals(CampaignType.NORMAL));
				eliteMapContainer.SetActive(CurrType.Equals(CampaignType.ELITE));

				coroutineID = God.RunFiber(DoAllLoad());
			}
			else
			{
				if (tw != null)
				{
					// Stops an unfinished fade before another may start.
					tw.Kill();
				}
				if(!isOpenNewChapter){
					// Resets both alphas, hides the other chapters and the inactive container, and
					// unlocks map input before any new fade starts.
					DisappearCallback();
					int count = Owner.GetCurrCampaignChapter().GetCampaignLevelInfoList().Count;		
					CampaignLevelInfo info = Owner.GetCurrCampaignChapter().GetCampaignLevelInfoList()[count - 1];
					if (CurrType.Equals(CampaignType.NORMAL))
					{			
						// Shows the elite map over the normal one and fades the elite container
						// from alpha 1 to 0 over 0.5 s. On completion DisappearCallback hides it
						// again. The else branch mirrors this with the normal map.
						if (info.IsMatchLimitLevel() && isShowAlpha) {	
							eliteMapContainer.SetActive(true);
							eliteMapMap[CurrChapter].SetActive(true);
							UIWidget com = eliteMapContainer.GetComponent<UIWidget> ();		
							TweenParms parms = new TweenParms();
							parms.OnComplete(DisappearCallback);
							parms.Prop ("alpha", 0.0f);
							parms.AutoKill (true);
							tw = HOTween.To (com, 0.5f, parms);
						}
						isShowAlpha = false;		
					}
					else
					{
						if (info.IsMatchLimitLevel() && isShowAlpha) {
							normalMapContainer.SetActive(true);
							normalMapMap[CurrChapter].SetActive(true);
							UIWidget com = normalMapContainer.GetComponent<UIWidget> ();		
							TweenParms parms = new TweenParms();
							parms.OnComplete(DisappearCallback);
							parms.Prop ("alpha", 0.0f);
							parms.AutoKill (true);
							tw = HOTween.To (com, 0.5f, parms);
						}
						isShowAlpha = false;
					}
					// Activates and positions the current chapter's map for the current type.
					SetMapData(CurrChapter);
				}

				if(!isLoadingMap){
					isLoadingMap = true;
					// After an in-place switch, the neighbouring chapters are preloaded in the
					// background.
					coroutineID = God.RunFiber(ReadyLoadMap());
				}				
			}
		}
	}

	/// <summary>
	/// Sets the map data.
	/// </summary>
	/// <param name="chapter">Chapter.</param>
	private void SetMapData(int chapter){
		if (CurrType.Equals(CampaignType.NORMAL))
		{
			if (normalMapMap.ContainsKey(chapter))
			{
				normalMapContainer.SetActive(true);
				normalMapMap[chapter].SetActive(true);
				normalMapMap[chapter].GetComponent<CampaignMapController>().SetData(chapter);
				// Shifts the container by the map's negated x. Example: chapter 3 sits at x 2560,
				// so the container moves to -2560 and the map lands at the container's origin.
				normalMapContainer.transform.localPosition = new Vector3( - normalMapMap[chapter].transform.localPosition.x, 0, 0);
			}
		}
		else
		{
			if (eliteMapMap.ContainsKey(chapter))
			{
				eliteMapContainer.SetActive(true);
				eliteMapMap[chapter].SetActive(true);
				eliteMapMap[chapter].GetComponent<CampaignMapController>().SetData(chapter);
				eliteMapContainer.transform.localPosition = new Vector3( - eliteMapMap[chapter].transform.localPosition.x, 0, 0);
			}
		}
	}

	/// <summary>
	/// Disappears the callback.
	/// </summary>
	private void DisappearCallback()
	{			
		tw = null;
		eliteMapContainer.GetComponent<UIWidget>().alpha = 1.0f;
		normalMapContainer.GetComponent<UIWidget>().alpha = 1.0f;
		ResetMap();

		if(CurrType.Equals(CampaignType.NORMAL)){
			eliteMapContainer.SetActive(false);
		}else{
			normalMapContainer.SetActive(false);
		}
		UnLockMap ();
	}

	/// <summary>
	/// Unlocks the map.
	/// </summary>
	private void UnLockMap(){
		CampaignEventsEx.GetCampaignEvents(God.Context).onLockMapClick.Trigger(this, LockMapClickArgs.Create(false));
	}
	
	private IEnumerator ReadyLoadMap()
	{
		// On the first or last chapter the missing neighbour falls back to the current chapter,
		// which is already loaded and skipped. Newly loaded neighbours are hidden until a move
		// shows them.
		int left = Owner.HasPrevChapter() ? PrevChapter : CurrChapter;
		int right = Owner.HasNextChapter() ? NextChapter : CurrChapter;
		int mapID = GetMapID(left);

		if (!normalMapMap.ContainsKey(left))
		{			
			yield return LoadMap(mapID, left);
			normalMapMap[left].SetActive(false);
		}
		
		mapID = GetMapID(right);
		if (!normalMapMap.ContainsKey(right))
		{			
			yield return LoadMap(mapID, right);
			normalMapMap[right].SetActive(false);
		}
		
		isLoadingMap = false;
		// Fired once the neighbours exist, so listeners can refresh the page buttons.
		CampaignEventsEx.GetCampaignEvents(God.Context).onResetPageBtnState.Trigger(this, null);
	}

	private void DoMoveMap(){
		// coroutineID now holds the sound fiber, so a later StopCoroutine cancels that fiber, not
		// the tween.
		coroutineID = God.RunFiber(DelayPlayUIEff);
		if (CurrType.Equals(CampaignType.NORMAL))
		{		
			TweenParms parms = new TweenParms();
			parms.OnComplete(FinishMoveCallback);
			parms.Ease(EaseType.Linear);			
			// Slides the container linearly over 0.5 s to the chapter's negated position. Example:
			// chapter 2 at x 1280 moves the container to -1280. The map is activated and given its
			// data first, so it is visible during the slide.
			Vector3 pos = -normalMapMap[CurrChapter].transform.localPosition;			
			parms.Prop("localPosition", pos);
			normalMapMap[CurrChapter].SetActive(true);
			normalMapMap[CurrChapter].GetComponent<CampaignMapController>().SetData(CurrChapter);
			HOTween.To(normalMapContainer.transform, 0.5f, parms);
		}
		else
		{
			TweenParms parms = new TweenParms();
			parms.OnComplete(FinishMoveCallback);
			parms.Ease(EaseType.Linear);			
			Vector3 pos = -eliteMapMap[CurrChapter].transform.localPosition;			
			parms.Prop("localPosition", pos);
			eliteMapMap[CurrChapter].SetActive(true);	
			eliteMapMap[CurrChapter].GetComponent<CampaignMapController>().SetData(CurrChapter);
			HOTween.To(eliteMapContainer.transform, 0.5f, parms);
		}	
	}

	private IEnumerator DelayPlayUIEff(){
		yield return new WaitForSeconds (0.1f);
		God.AudioManager.PlayAudio(GodAudioName.CAMPAIGN_SWITCH);
	}

	/// <summary>
	/// Finishs the move callback.
	/// </summary>
	private void FinishMoveCallback(){
		isOpenNewChapter = false;
		if (isLoadingMap) {
			// A load is still running; Update handles the new chapter once it finishes.
			isChanged = true;
		} else {
			// No load is running, so the neighbours of the new chapter are preloaded after
			// cancelling the tracked fiber.
			StopCoroutine();
			isLoadingMap = true;
			coroutineID = God.RunFiber(ReadyLoadMap());
		}
		// Hides every other loaded map of the current type once the slide ends.
		ResetMap();
		UnLockMap ();
	}
	
	/// <summary>
	/// Resets the map.
	/// </summary>
	private void ResetMap()
	{
		if (CurrType.Equals(CampaignType.NORMAL))
		{
			// Only maps of the current type are touched; DisappearCallback hides the other
			// container.
			foreach (int key in normalMapMap.Keys)
			{
				if (key != CurrChapter)
				{				
					normalMapMap[key].SetActive(false);
				}
			}
		}
		else
		{
			foreach (int key in eliteMapMap.Keys)
			{
				if (key != CurrChapter)
				{					
					eliteMapMap[key].SetActive(false);
				}
			}
		}
	}
		
	private IEnumerator DoAllLoad()
	{
		// Both containers stay hidden during a full load, so partly placed maps are not seen.
		eliteMapContainer.SetActive(false);
		normalMapContainer.SetActive(false);
		
		int left = Owner.HasPrevChapter() ? PrevChapter : CurrChapter;
		int right = Owner.HasNextChapter() ? NextChapter : CurrChapter;
		int mapID = 0;
		
		// Loads every chapter from left to right inclusive, which is at most three chapters around
		// the current one.
		for (int i = left; i <= right; i++)
		{
			mapID = GetMapID(i);
			if (!normalMapMap.ContainsKey(i))
			{				
				yield return LoadMap(mapID, i);
			}
		}
		// Also loads the current chapter of the other campaign type, so switching type finds that
		// map ready. The initial 1 is always overwritten.
		int currChapter = 1;

		if (CurrType.Equals(CampaignType.ELITE)) {
			currChapter = Owner.GetCurrChapterByType(CampaignType.NORMAL);
		} else {
			currChapter = Owner.GetCurrChapterByType(CampaignType.ELITE);
		}
		mapID = GetMapID(currChapter);
		
		if (!normalMapMap.ContainsKey(currChapter)) {			
			yield return LoadMap(mapID, currChapter);
		}
		
		ResetMap();		
		SetMapData(CurrChapter);				
		

		// The campaign UI is shown only after a full load completes.
		campaignUI.SetActive(true);
		isLoadingMap = false;
	}
	
	private IEnumerator LoadMap(int mapID, int chapter)
	{
		StringBuilder url = new StringBuilder();
		url.Append(CampaignAssetBundleName.CAMPAIGN_MAP);
		// The bundle name is the map prefix followed by the map id, and the asset inside has the
		// same name.
		url.Append(mapID);

		string name = url.ToString();
		
		CResult<GameObject> result = God.AS.Load<GameObject>(name, name);				
		yield return result;
		
		GameObject obj = CreateMapContainer(name, result.Result);
		normalMapMap.Add(chapter, obj);		
		yield return LoadMapCallback(obj, normalMapContainer, chapter);
		
		// The same asset is requested a second time for the elite container.
		result = God.AS.Load<GameObject>(name, name);
		yield return result;
		
		obj = CreateMapContainer(name, result.Result);
		eliteMapMap.Add(chapter, obj);
		yield return LoadMapCallback(obj, eliteMapContainer, chapter);
	}
	
	/// <summary>
	/// Creates the map container.
	/// </summary>
	/// <returns>The map container.</returns>
	/// <param name="name">Name.</param>
	/// <param name="map">Map.</param>
	private GameObject CreateMapContainer(string name, GameObject map)
	{
		// Each map is wrapped in a 1280x720 widget with a collider of the same size, on layer 5,
		// Unity's built-in UI layer.
		GameObject container = GodUnityUtil.CreateGameObject<UIWidget, BoxCollider, CampaignMapController>(name);		
		UIWidget widget = container.GetComponent<UIWidget>();
		widget.width = 1280;
		widget.height = 720;
		container.GetComponent<BoxCollider>().size = widget.localSize;
		
		GodUnityUtil.AddChild(container, map);
		GodUnityUtil.ResetPosition(map);
		GodUnityUtil.ResetScale(map);
		container.layer = 5;
		
		return container;
	}
	
	private IEnumerator LoadMapCallback(GameObject obj, GameObject parent, int chapter)
	{		
		GodUnityUtil.AddChild(parent, obj);	
		GodUnityUtil.ResetPosition(obj);
		GodUnityUtil.ResetScale(obj);
		
		obj.GetComponent<UIWidget>().depth = 1;
		// Chapter 1 sits at x 0, chapter 2 at 1280, and so on, one screen width apart.
		obj.transform.localPosition = new Vector3((chapter - 1) * 1280, 0, 0);
		yield return null;	
	}
	
	private CampaignOwner Owner
	{
		get { return DomainUtil.CampaignOwner;  }
	}
	
	private CampaignType CurrType
	{
		get { return Owner.CampaignParam.CurrCampaignType; }
	}
	
	private int CurrChapter
	{
		get { return Owner.CampaignParam.CurrChapter; }
	}
	
	/// <summary>
	/// Callers read this only after Owner.HasPrevChapter() returns true; NextChapter is guarded the
	/// same way with HasNextChapter.
	/// </summary>
	private int PrevChapter
	{
		get { return Owner.GetPrevChapter(); }
	}
	
	private int NextChapter
	{
		get { return Owner.GetNextChapter(); }
	}
	
	private int GetMapID(int chapter)
	{
		return Owner.GetMapID(chapter);
	}
}
