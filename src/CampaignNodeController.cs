/*
 * Drives one campaign level node on the chapter map. SetIcon sizes the node's sprite and collider
 * from its model, then starts a fiber that loads the node's children from the campaign node
 * bundle: a sign, an effect and, for boss nodes, a star bar. Assigning CampaignLevelInfo sets a
 * dirty flag that Update consumes on the next frame to refresh child visibility, the model's state
 * and the icon. DoCheckData picks what is visible from the level info and the shared campaign
 * owner's selection state. Update dereferences the model, so SetIcon must have been called before
 * a level info is assigned.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using bralania.god.basal;
using bralania.god.campaign;
using bralania.god.common;
using bralania.core;
using bralania.god.main;


/// <summary>
///关卡节点控制器
/// </summary>
public class CampaignNodeController : MonoBehaviour
{
	private bralania.god.campaign.CampaignLevelInfo campaignLevelInfo;
	
	private GameObject sign;
	
	private GameObject starBar;
	
	private GameObject bossNodeEff;

	private GameObject normalNodeEff;

	private CampaignLevelsModel model;
	
	/// <summary>
	/// Set by the CampaignLevelInfo setter and cleared in Update, so several assignments within one
	/// frame cause only one refresh.
	/// </summary>
	private bool isChanged;
	
	UISprite sprite;

	CampaignStarController campaignStarController = null;
	
	/// <summary>
	/// Start this instance.
	/// </summary>
	private void Start()
	{
		// Cached for Update's icon refresh; SetIcon fetches its own reference each time it runs.
		sprite = gameObject.GetComponent<UISprite> ();
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	private void Update()
	{
		if (isChanged)
		{
			isChanged = false;
			DoCheckData();
			// The model gets the level's current state before the icon lookup, so GetUIIcon works
			// from the new state.
			model.SetState(campaignLevelInfo.State);
			God.IconManager.GetUIIcon(sprite, model);
		}
	}

	public bralania.god.campaign.CampaignLevelInfo CampaignLevelInfo
	{
		get { return campaignLevelInfo; }
		set
		{
			campaignLevelInfo = value;
			isChanged = true;
		}
	}
	
	/// <summary>
	/// Sets the icon.
	/// </summary>
	/// <param name="model">Model.</param>
	/// <param name="depth">Depth.</param>
	public void SetIcon(CampaignLevelsModel model, int depth)
	{
		this.model = model;
		UISprite sp = gameObject.GetComponent<UISprite> ();
		sp.depth = depth;
		sp = God.IconManager.GetUIIcon(sp, model);
		// Boss nodes get a 180x180 sprite and a collider of the same size. Normal nodes are 69x82
		// with a collider padded by 40 on each axis (109x122), so the tap area is larger than the
		// drawn icon.
		if (model.IsBoss ()) {
			sp.width = 180;
			sp.height = 180;
			BoxCollider col = gameObject.GetComponent<BoxCollider> ();
			col.size = new Vector3 (sp.localSize.x, sp.localSize.y);
		} else {
			sp.width = 69;
			sp.height = 82;
			BoxCollider col = gameObject.GetComponent<BoxCollider> ();
			col.size = new Vector3 (sp.localSize.x+40, sp.localSize.y+40);
		}			

		// The children load asynchronously, so sign, the effects and starBar stay null until the
		// fiber reaches them; DoCheckData checks for that.
		God.RunFiber(DoLoad(model, depth));
	}
	
	/// <summary>
	/// Dos the load.
	/// </summary>
	/// <param name="model">Model.</param>
	/// <param name="depth">Depth.</param>
	private IEnumerator DoLoad(CampaignLevelsModel model, int depth)
	{
		CResult<GameObject> result = God.AS.Load<GameObject>(CampaignAssetBundleName.CAMPAIGN_NODE, "CampaignSignContainer");
		yield return result;
		sign = result.Result;
		
		GodUnityUtil.AddChildAndReset(sign, gameObject);
		
		sign.transform.localPosition = model.GetSignPos();
		
		CampaignSignController controller = sign.GetComponent<CampaignSignController>();
		
		controller.Model = model;
		controller.Depth = depth;
		
		// Hidden until DoCheckData decides whether this node shows a sign.
		sign.SetActive(false);

		if (model.IsBoss())
		{
			result = God.AS.Load<GameObject>(CampaignAssetBundleName.CAMPAIGN_NODE, "CampaignBossNodeEffect");
			yield return result;
			bossNodeEff = result.Result;

			GodUnityUtil.AddChildAndReset(bossNodeEff, gameObject);

			bossNodeEff.transform.localPosition = Vector3.zero;

			// One depth above the node sprite, so the effect draws on top of the icon.
			bossNodeEff.GetComponent<UISprite>().depth = depth + 1;

			bossNodeEff.SetActive(false);
		}
			
		// Boss nodes load the star bar and never load the normal effect, so for them normalNodeEff
		// stays null; for normal nodes starBar and campaignStarController stay null.
		if (model.IsBoss()) {
			result = God.AS.Load<GameObject>(CampaignAssetBundleName.CAMPAIGN_NODE, "CampaignStarContainer");
			yield return result;
			starBar = result.Result;
			
			GodUnityUtil.AddChildAndReset(starBar, gameObject);
			starBar.transform.localPosition = model.GetStarBarPos();
			campaignStarController  = starBar.GetComponent<CampaignStarController>();
		}else{
			result = God.AS.Load<GameObject>(CampaignAssetBundleName.CAMPAIGN_NODE, "CampaignNormalNodeEffect");
			yield return result;
			normalNodeEff = result.Result;
			
			GodUnityUtil.AddChildAndReset(normalNodeEff, gameObject);
			
			normalNodeEff.transform.localPosition = Vector3.zero;
			
			normalNodeEff.GetComponent<UISprite>().depth = depth + 1;
			
			normalNodeEff.SetActive(false);
		}
		// Covers a level info that arrived before loading finished: Update's refresh then ran
		// while the children were still null, so visibility is applied again here.
		yield return CheckData();
	}
	
	/// <summary>
	/// Checks the data.
	/// </summary>
	private IEnumerator CheckData()
	{
		// Polls once per frame until a level info is assigned.
		while (CampaignLevelInfo == null)
		{
			yield return null;
		}
		DoCheckData();
	}
	
	/// <summary>
	/// Dos the check data.
	/// </summary>
	private void DoCheckData()
	{
        // starBar exists only on boss nodes, and only after the fiber has loaded it.
        if (starBar != null && IsBoss())
        {
            campaignStarController.SetData(CampaignLevelInfo);
        }
		if (sign != null)
		{
			// In normal mode the sign shows on normal levels. In selection mode it shows only on
			// the node whose ItemID equals the owner's current shortcut item. Example: selection
			// mode on, shortcut item 5, so only the node with ItemID 5 shows its sign.
			sign.SetActive(CheckNormalShowSign(CampaignLevelInfo) || CheckSelectShowSign(CampaignLevelInfo));
			if(bossNodeEff){
				// Only the loaded effect that matches the node's kind is shown, and only while the
				// sign is shown.
				bossNodeEff.SetActive(IsBoss() && sign.activeSelf);
			}
			if(normalNodeEff){
				normalNodeEff.SetActive(!IsBoss() && sign.activeSelf);
			}
		}
	}
	
	/// <summary>
	/// Checks the select show sign.
	/// </summary>
	/// <returns><c>true</c>, if select show sign was checked, <c>false</c> otherwise.</returns>
	/// <param name="campaignLevelInfo">Campaign level info.</param>
	private bool CheckSelectShowSign(CampaignLevelInfo campaignLevelInfo)
	{
		return Owner.IsSelectShowSign && campaignLevelInfo.ItemID == Owner.CurrShortcutItemID;
	}

    /// <summary>
    /// Checks the normal show sign.
    /// </summary>
    /// <returns><c>true</c>, if normal show sign was checked, <c>false</c> otherwise.</returns>
    /// <param name="campaignLevelInfo">Campaign level info.</param>
	private bool CheckNormalShowSign(CampaignLevelInfo campaignLevelInfo)
	{
        return campaignLevelInfo.IsNormal() && !Owner.IsSelectShowSign;
	}
	
	/// <summary>
	/// Read from DomainUtil on each access, so the sign checks always see the owner's current
	/// selection state.
	/// </summary>
	private CampaignOwner Owner
	{
		get { return DomainUtil.CampaignOwner; }
	}
	
	public int ItemID
	{
		get { return campaignLevelInfo.ItemID; }
	}

	public bool IsBoss(){
		return model.IsBoss ();
	}

}
