/*
 * Runs the rename panel, where the player can type a name, draw a random one for their gender, and
 * send it to the server. Start reads the length limit and OnEnable binds the three buttons.
 * Assigning Player raises isChanged, and the next Update shows the rename cost from
 * Player.RenameCost and proposes a random name. A name that passes the shield-word check is sent
 * through PlayerService.Rename. A successful response shows a tip and closes the panel through the
 * cancel path.
 */
using UnityEngine;
using bralania.god.main;
using bralania.god.common;
using bralania.god.basal;
using bralania.god.player;
using bralania.god.server;
using bralania.god.role;

class PlayerChangedNamePanelController : MonoBehaviour
{

    public GameObject cancelBtn;
    public GameObject sureBtn;
    public GameObject inputLabel;
    public GameObject randomBtn;

    public GameObject changedNameDescLabel;

    public UIInput uiInput;

    /// <summary>
    /// Set by the Player setter and cleared in Update, so the label work runs once, on the frame
    /// after assignment.
    /// </summary>
    private bool isChanged;
    private Player player;

    /// <summary>
    /// Read from the NAME_MAX_LENGTH config value in Start; it stays 0 until Start has run.
    /// </summary>
    private int maxLen;

    void Start()
    {
        inputLabel.SetLabelText("请输入新的昵称",GodColor.WHITE,UILabel.Effect.Shadow);
        maxLen = God.GetPValue().GetInt("NAME_MAX_LENGTH");
    }

    void OnEnable()
    {
        // Assigning onClick replaces any earlier handler, so enabling the panel again does not
        // stack duplicate handlers.
        UIEventListener.Get(cancelBtn).onClick = OnClickCancelBtnHandler;
        UIEventListener.Get(sureBtn).onClick = OnClickSureBtnHandler;
        UIEventListener.Get(randomBtn).onClick = OnClickRandomBtnHandler;
    }

    /// <summary>
    /// Deselects the input and cuts the label text to maxLen characters: with maxLen 8, a
    /// 10-character entry keeps its first 8 and the cursor moves to 8.
    /// </summary>
    public void OnSulbMit()
    {
        string str = inputLabel.GetLabelText();
        uiInput.isSelected = false;
        if(str.Length > maxLen)
        {
            uiInput.cursorPosition = maxLen;
            str = str.Substring(0, maxLen);
        }
        inputLabel.SetLabelText(str, UILabel.Effect.Shadow);
    }

    void OnClickRandomBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        // Overwrites whatever was typed; reads Player.Gender, so Player must be assigned before
        // this button is clicked.
        inputLabel.SetLabelText(RoleNameProvider.GetFullName(Player.Gender), UILabel.Effect.Shadow);
    }

    void OnClickSureBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        string str = inputLabel.GetLabelText();

        // The request is sent only when the shield-word check returns false; otherwise nothing
        // further happens here.
        if(!ShieldWordUtil.CheckContainShieldWord(str, true))
        {
            God.GetService<PlayerService>().Rename(str, ChangeNameCallback);
        }
    }

    void ChangeNameCallback(GodResponse response)
    {
        // A failed response leaves the panel open with the text unchanged.
        if(response.Succeed)
        {
            God.Context.GetMainEvents().onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("改名成功", 1.5f));
            // Reuses the cancel path with a null sender: it plays the return sound, requests a
            // pop-box close with argument 1, and hands the panel to God.AS.Back.
            OnClickCancelBtnHandler();
        }
    }

    void OnClickCancelBtnHandler(GameObject obj = null)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_RETURN, false);
        God.Context.GetMainEvents().onRequestPopBoxClose.Trigger(this, RequestPopBoxCloseArgs.Create(1));
        God.AS.Back(gameObject);
    }

    void Update()
    {
        if(isChanged)
        {
            isChanged = false;
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            DemandResult result = Player.RenameCost.GetFirstResourceDemandResult();
            // If the first resource demand expects 50 of a resource, the text becomes the cost
            // prefix, then 50, then that resource's name; a null result or an expected value of 0
            // gives the free-first-rename text.
            if (result != null && result.GetExpectValue() > 0)
            {
                builder.Append("修改昵称需要消耗");
                builder.Append(result.GetExpectValue());
                builder.Append(result.GetName());
            }
            else
            {
                builder.Append("首次改名免费");
            }
            changedNameDescLabel.SetLabelText(builder.ToString(), GodColor.GREEN, UILabel.Effect.Shadow);
            // Each time Player is assigned, the input is also refilled with a fresh random name.
            inputLabel.SetLabelText(RoleNameProvider.GetFullName(Player.Gender), UILabel.Effect.Shadow);
        }
    }

    public Player Player
    {
        get { return player; }
        set
        {
            player = value;
            isChanged = true;
        }
    }
}
