/*
 * Shows a one- or two-digit VIP level as digit sprites and highlights the item when that level is
 * the selected one. UpdateByData must run first so the item knows its level. A click stores that
 * level as the shared selection and sends "SelectLevel" up the hierarchy, while Select only raises
 * a flag so the next Update refreshes the highlight.
 */
using UnityEngine;

public class VIPLevelItemController : MonoBehaviour {

    public GameObject numIcon, numIcon1;
    public GameObject selectIcon;

    private int level;
    private bool changed = false;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (changed)
        {
            var vipOwner = DomainUtil.VIPOwner;
            // The highlight is shown only when the shared selection equals this item's level.
            selectIcon.SetActive(vipOwner.SelectedVIPLevel == level);
            changed = false;
        }
	}

    void OnClick()
    {
        God.AudioManager.PlayAudio(bralania.god.main.GodAudioName.COMMON_TABLE, false);
        DomainUtil.VIPOwner.SelectedVIPLevel = level;
        gameObject.SendMessageUpwards("SelectLevel", SendMessageOptions.DontRequireReceiver);
    }

    public void Select()
    {
        changed = true;
    }

    public void UpdateByData(int level)
    {
        // Each digit maps to a sprite named "huang_" plus the digit, so level 12 gives "huang_1"
        // and "huang_2".
        var cArr = level.ToString().ToCharArray();
        numIcon.GetComponent<UISprite>().spriteName = "huang_" + cArr[0].ToString();
        var pos = numIcon.transform.localPosition;
        if (cArr.Length > 1)
        {
            numIcon1.SetActive(true);
            numIcon1.GetComponent<UISprite>().spriteName = "huang_" + cArr[1].ToString();
            // With two digits, the first moves further left to make room for the second.
            pos.x = -25;
        }
        else
        {
            numIcon1.SetActive(false);
            pos.x = -15;
        }
        numIcon.transform.localPosition = pos;
        this.level = level;
    }
}
