/*
 * Fills an announcement entry's title and body labels and sizes its background to the body text,
 * which Height then reports.
 */
using UnityEngine;

using bralania.god.activity;
using bralania.god.common;
using bralania.god.main;
using bralania.god.basal;

class AnnouncementItemController: MonoBehaviour
{
	public GameObject bg;
	public GameObject title;
	public GameObject desc;
	
	
	public void UpdateData(Announcement announce)
	{
		GodUnityUtil.SetLabelText (title, announce.Title, GodColor.GOLD, UILabel.Effect.Shadow);
		GodUnityUtil.SetLabelText (desc, announce.Content, GodColor.WHITE, UILabel.Effect.Shadow);
		UpdateHeight ();
	}
	
	private void UpdateHeight()
	{
		// Body text 180 high gives a background 280 high.
		bg.GetComponent<UISprite> ().height = (int)(desc.GetComponent<UILabel> ().CalculateBounds ().size.y) + 100;
		
	}
	
	public int Height
	{
		get
		{
			return bg.GetComponent<UISprite> ().height;	
		}
	}
}
