/*
 * Shows one floating combat-text bubble made of sprites. Display clears the icons from the
 * previous use, puts the type sprite on wordIcon and, for most types, adds one cloned sprite for
 * each character of the content. It then centres the table and starts an animation that depends on
 * the type. The width is the sum of the sprite widths, and the height is the tallest sprite seen.
 * Each animation ends by fading AlphaValue to 0, after which OnComplete deactivates the object and
 * hands it to God.AS.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections.Generic;
using Holoville.HOTween;
using bralania.god.main;
using bralania.god.basal;
using bralania.god.fighter;
using bralania.god.battle;
using bralania.god.battlestage;

public class BubblePanelController : MonoBehaviour
{

    public GameObject wordIcon;
    public GameObject bubbleTable;

    private List<GameObject> wordIconList ;

    /// <summary>
    /// Tallest sprite height seen by SetWordIcon or setWordIcons; half of it becomes the table's y
    /// offset.
    /// </summary>
    private int height;
    private float alphaValue;

    public void Display(BubbleInfo info)
    {
        // Clones from the last display are destroyed, but wordIcon itself is kept because it is
        // reused as the type sprite.
        if (wordIconList != null)
        {
            foreach (GameObject old in wordIconList)
            {
                if (old != null && old != wordIcon)
                {
                    DestroyImmediate(old);
                }
            }
        }
        wordIconList = new List<GameObject>();
        int width = 0;
        BubbleType bs = info.GetBubbleType();
        string content = info.GetContent();
        //  在这里得到图片并生成，计算出该条文字气泡的宽度（包括每个图标的宽度之和）
        if (bs == BubbleType.AVOID || bs == BubbleType.BLOCK || bs == BubbleType.IMMUNE)
        {
            width = SetWordIcon(Enums.GetName(bs).ToLower());
        }
        else
        {
            width = SetWordIcon(Enums.GetName(bs).ToLower());
            width += setWordIcons(bs, content);
        }

        bubbleTable.GetComponent<UITable>().Reposition();
        // 设置气泡的位置
        Vector3 pos = bubbleTable.transform.localPosition;
        // Shifts the table left by half its width, using integer division: a width of 120 gives x
        // -60, and 121 also gives -60.
        pos.x = -width / 2;
        pos.y = height / 2;
        pos.z = 0;
        bubbleTable.transform.localPosition = pos;

        // 动画
        ShowAnime(bs);
    }

    /// <summary>
    /// 气泡动画
    /// </summary>
    /// <param name="type"></param>
    private void ShowAnime(BubbleType type)
    {
        Vector3 pos, scale;
        TweenParms parms = new TweenParms();
        // INJURED and ADDMP rise from y 150 to 200 in 0.18 s and fade over 0.2 s after 0.58 s.
        // CRIT starts at 2.5x scale and shrinks to 1 in 0.2 s, then fades over 0.3 s after 0.9 s.
        // All other types rise to 230 in 0.25 s and fade over 0.2 s after 0.65 s.
        if (type == BubbleType.INJURED || type == BubbleType.ADDMP)
        {
            pos = this.transform.localPosition;
            pos.y = 150;
            this.transform.localPosition = pos;

            parms = new TweenParms();
            pos.y = 200;
            parms.Prop("localPosition", pos);
            HOTween.To(this.transform, 0.18f, parms);

            this.AlphaValue = 1.0f;
            parms = new TweenParms();
            parms.Delay(0.58f);
            // HOTween drives AlphaValue by its property name, so the setter runs on every step of
            // the fade.
            parms.Prop("AlphaValue", 0);
            parms.OnComplete(this.OnComplete);
            HOTween.To(this, 0.2f, parms);
        }
        else if (type == BubbleType.CRIT)
        {
            pos = this.transform.localPosition;
            pos.y = 150;
            this.transform.localPosition = pos;
            scale = this.transform.localScale;
            scale.x = 2.5f;
            scale.y = 2.5f;
            scale.z = 2.5f;
            this.transform.localScale = scale;
            parms.Prop("localScale", Vector3.one);
            HOTween.To(this.transform, 0.2f, parms);

            this.AlphaValue = 1.0f;
            parms = new TweenParms();
            parms.Delay(0.9f);
            parms.Prop("AlphaValue", 0);
            parms.OnComplete(this.OnComplete);
            HOTween.To(this, 0.3f, parms);
        }
        else
        {
            pos = this.transform.localPosition;
            pos.y = 150;
            this.transform.localPosition = pos;
            pos.y = 230;
            parms.Prop("localPosition", pos);
            HOTween.To(this.transform, 0.25f, parms);

            this.AlphaValue = 1.0f;
            parms = new TweenParms();
            parms.Delay(0.65f);
            parms.Prop("AlphaValue", 0);
            parms.OnComplete(this.OnComplete);
            HOTween.To(this, 0.2f, parms);
        }
    }

    /// <summary>
    /// 动画时要改变全部显示图标的透明度
    /// </summary>
    public float AlphaValue
    {
        get { return alphaValue; }
        set
        {
            alphaValue = value;
            UISprite sprite;
            // Applies the alpha to every sprite in the list, wordIcon and clones alike.
            foreach (GameObject go in wordIconList)
            {
                sprite = go.GetComponent<UISprite>();
                sprite.alpha = alphaValue;
            }
        }
    }

    private void OnComplete()
    {
        this.gameObject.SetActive(false);
        // Deactivated before it is handed back to God.AS.
        God.AS.Back(this.gameObject);
    }

    /// <summary>
    /// 显示单张图片, 放回图片宽度
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    private int SetWordIcon(string name)
    {
        wordIcon.SetActive(true);

        UISprite ui = wordIcon.GetComponent<UISprite>();
        ui.spriteName = name;
        ui.MakePixelPerfect();

        wordIconList.Add(wordIcon);

        if (ui.height > height)
        {
            height = ui.height;
        }

        return ui.width;
    }
    /// <summary>
    /// 显示文字所对应的所有图片，并返回文字合计宽度
    /// </summary>
    /// <param name="content"></param>
    /// <returns></returns>
    private int setWordIcons(BubbleType type, string content)
    {
        int width = 0;
        GameObject go;
        Transform trans;
        UISprite sprite;
        StringBuilder sb ;
        for (int i = 0; i < content.Length; i++)
        {
            go = Instantiate(wordIcon) as GameObject;
            wordIconList.Add(go);
            trans = go.transform;
            trans.parent = bubbleTable.transform;
            trans.localScale = Vector3.one;
            sprite = go.GetComponent<UISprite>();
            sb = new StringBuilder();
            sb.Append(Enums.GetName(type).ToLower()).Append("_").Append(content[i].ToString());
            sprite.spriteName = sb.ToString();
            sprite.MakePixelPerfect();
            width += sprite.width;
            if (sprite.height > height)
            {
                height = sprite.height;
            }
        }
        return width;
    }
}
