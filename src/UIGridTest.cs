/*
 * Each press of the 添加 button creates a UI2DSprite child that shows mySprite at its pixel size. It
 * then asks the UIGrid on this object to reposition its children.
 */
using UnityEngine;

using bralania.god.common;

public class UIGridTest : MonoBehaviour
{
    public Sprite mySprite;


	// Use this for initialization
	void Start () {
	   
	}
    
	// Update is called once per frame
	void Update () {
	
	}

    void OnGUI()
    {
        if (GUI.Button(new Rect(0, 0, 100, 20), "添加"))
        {
            GameObject childGo = GodUnityUtil.CreateGameObject<UI2DSprite>("MySprite");
            UI2DSprite t2d = childGo.GetComponent<UI2DSprite>();
            GodUnityUtil.AddChild(this.gameObject, childGo);
            t2d.sprite2D = this.mySprite;
            // Must follow the sprite assignment, because the size is taken from the sprite.
            t2d.MakePixelPerfect();
            this.GetComponent<UIGrid>().repositionNow = true;
        }

    }
}
