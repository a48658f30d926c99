/*
 * Plays a combat-power change popup, one icon per digit of DomainUtil.FighterOwner's new power
 * plus a row of icons for the gain. Each power digit starts at the matching digit of the old
 * power, left-padded with zeros to the new width, and is told to move to the new digit. The
 * DoAnime fiber slides and fades the row in, animates digits right to left from the first changed
 * one, fades out and closes the view. OnDisable hands every icon to God.AS.Back, stops the fiber
 * and resets index, so each enable rebuilds from scratch.
 */
using UnityEngine;
using System.Collections;
using bralania.god.common;
using bralania.god.fighter;
using System.Collections.Generic;


class PlayerFightersPowerController : MonoBehaviour
{
    public GameObject powerContainer;
    public GameObject numContainer;
    public UIGrid powerIconGrid;
    public GameObject powerIcon;

    public GameObject addContainer;
    public UIGrid addGrid;

    /// <summary>
    /// Set in OnEnable and consumed by the next Update, which builds the icons once per enable.
    /// </summary>
    private bool changed;

    private float powerAlpha;
    private float addAlpha;

    private List<GameObject> addIconList = new List<GameObject>();
    private List<GameObject> powerIconList = new List<GameObject>();

    /// <summary>
    /// Local y positions that DoAnime tweens powerContainer between, from -280 up to -200.
    /// </summary>
    private float startY = -280;
    private float endY = -200;

    /// <summary>
    /// Id from God.RunFiber, with 0 meaning no fiber is running; used to stop the animation early.
    /// </summary>
    private uint animeID;

    /// <summary>
    /// Position of the leftmost digit that differs between the old and new power, or -1 if none has
    /// been found yet.
    /// </summary>
    private int index = -1;


    void OnEnable()
    {
        changed = true;
    }

    void OnDisable()
    {
        foreach(GameObject obj in addIconList)
        {
            God.AS.Back(obj);
        }
        addIconList.Clear();
        foreach(GameObject obj in powerIconList)
        {
            God.AS.Back(obj);
        }
        powerIconList.Clear();

        // Stopping the fiber here keeps a half-run DoAnime from touching icons that have already
        // been released.
        if(animeID > 0)
        {
            God.StopFiber(animeID);
            animeID = 0;
        }
        index = -1;
    }
    void Update()
    {
        if (changed)
        {
            changed = false;
            FighterOwner owner = DomainUtil.FighterOwner;
            string val = owner.Powers.ToString();
            string val2 = owner.OldPowers.ToString();
            // Aligns digits by position: power 1234 with old 987 gives "0987", so digit 0 starts
            // at 0 and moves to 1.
            if (val2.Length < val.Length)
            {
                val2 = string.Format("{0:D" + val.Length + "}", owner.OldPowers);
            }
            char[] str = val.ToCharArray();
            char[] str2 = val2.ToCharArray();
            for (int i = 0; i < str.Length; i++)
            {
                GameObject obj = (GameObject)GameObject.Instantiate(powerIcon);
                obj.SetActive(true);
                powerIconList.Add(obj);
                Transform transform = obj.transform;
                powerIconGrid.AddChild(transform);
                transform.localScale = Vector3.one;
                PowerNumController controller = obj.GetComponent<PowerNumController>();
                controller.Prefix = "power";
                controller.InitValue(str2[i].ToString());
                controller.UpdateValue(str[i].ToString());
                // Only the first mismatch is kept; if every digit matches, index stays -1 and
                // DoAnime's loop then visits all digits.
                if (!str2[i].Equals(str[i]) && index == -1)
                {
                    index = i;
                }
            }
            // A drop in power makes num negative, and its '-' sign also becomes an icon.
            int num = owner.Powers - owner.OldPowers;

            char[] str3 = num.ToString().ToCharArray();
            foreach (char c in str3)
            {
                GameObject obj = (GameObject)GameObject.Instantiate(powerIcon);
                obj.SetActive(true);
                addIconList.Add(obj);
                Transform transform = obj.transform;
                addGrid.AddChild(transform);
                transform.localScale = Vector3.one;
                PowerNumController controller = obj.GetComponent<PowerNumController>();
                controller.Prefix = "jia";
                controller.InitValue(c.ToString());
                // Each gain icon starts at its digit of the difference and is told to move to "0".
                controller.UpdateValue("0");
            }

            // Stops any earlier fiber before starting a new one, so two animations never drive the
            // same icons.
            if (animeID > 0)
            {
                God.StopFiber(animeID);
                animeID = 0;
            }
            animeID = God.RunFiber(DoAnime);
        }
    }


    /// <summary>
    /// Exposed as a property so HOTween can tween it by the name "AddAlpha"; the setter pushes each
    /// value to every UISprite under addContainer.
    /// </summary>
    public float AddAlpha
    {
        get { return addAlpha; }
        set
        {
            addAlpha = value;
            UISprite[] sprites = addContainer.GetComponentsInChildren<UISprite>();
            foreach (UISprite sprite in sprites)
            {
                sprite.alpha = addAlpha;
            }
        }
    }

    /// <summary>
    /// Tweened by name in DoAnime; each set updates every UISprite under numContainer.
    /// </summary>
    public float PowerAlpha
    {
        get { return powerAlpha; }
        set
        {
            powerAlpha = value;
            UISprite[] sprites = numContainer.GetComponentsInChildren<UISprite>();
            foreach (UISprite sprite in sprites)
            {
                sprite.alpha = powerAlpha;
            }
        }
    }

    /// <summary>
    /// Timeline: 0.2 s slide and fade-in, 1 s hold, 0.3 s per animated digit, gain row hidden, 0.6
    /// s pause, 0.1 s fade-out, then the view closes.
    /// </summary>
    IEnumerator DoAnime()
    {
        Vector3 position = powerContainer.transform.localPosition;
        position.y = startY;
        powerContainer.transform.localPosition = position;
        position.y = endY;
        Holoville.HOTween.TweenParms prams = new Holoville.HOTween.TweenParms();
        prams.Prop("localPosition", position);
        Holoville.HOTween.HOTween.To(powerContainer.transform, 0.2f, prams);
        PowerAlpha = 0;
        prams = new Holoville.HOTween.TweenParms();
        prams.Prop("PowerAlpha", 1);
        Holoville.HOTween.HOTween.To(this, 0.2f, prams);

        AddAlpha = 0;
        prams = new Holoville.HOTween.TweenParms();
        prams.Prop("AddAlpha", 1);
        Holoville.HOTween.HOTween.To(this, 0.2f, prams);
        yield return new WaitForSeconds(1);
        int len1 = powerIconList.Count;
        int len2 = addIconList.Count;
        // Offset that aligns the gain digits with the right end of the power digits: 5 power
        // digits and 2 gain digits give 3, so power digit 4 pairs with gain digit 1, digit 3 with
        // 0, and digit 2 with none.
        int temp = len1 - len2;
        for (int i = powerIconList.Count-1; i >= index && i >= 0; i--)
        {
            PowerNumController controller = powerIconList[i].GetComponent<PowerNumController>();
            controller.ShowAnime();
            if(i-temp >= 0)
            {
                controller = addIconList[i-temp].GetComponent<PowerNumController>();
                controller.ShowAnime();
            }
            yield return new WaitForSeconds(0.3f);
        }
        // Set directly rather than tweened, so the gain row vanishes at once.
        AddAlpha = 0;
        yield return new WaitForSeconds(0.6f);
        prams = new Holoville.HOTween.TweenParms();
        prams.Prop("PowerAlpha", 0);
        Holoville.HOTween.HOTween.To(this, 0.1f, prams);
        yield return new WaitForSeconds(0.1f);
        God.ViewManager.CloseView(ViewKeys.PLAYER_FIGHTERS_POWER_VIEW);
    }
}
