/*
 * Runs the first-naming panel: the player types or draws a random name, which is cut to a
 * configured length and screened for shield words before PlayerService.Rename is called. Start
 * sets the fixed title and free-rename hint and reads the length limit. Assigning Player schedules
 * a random name for the next Update. On success the view closes and onCreateNameSucc fires. No
 * cancel button is bound, so the panel is closed only by a successful rename.
 */
using UnityEngine;
using bralania.god.main;
using bralania.god.common;
using bralania.god.basal;
using bralania.god.player;
using bralania.god.server;
using bralania.god.role;

class PlayerCreateNamePanelController : MonoBehaviour
{
    public GameObject sureBtn;
    public GameObject inputLabel;
    public GameObject randomBtn;
    public GameObject title;
    public UIInput uiInput;
    public GameObject descLabel;

    private bool isChanged;
    private Player player;

    /// <summary>
    /// Comes from NAME_MAX_LENGTH in Start and is 0 before then.
    /// </summary>
    private int maxLen;
    void Start()
    {
        title.SetLabelText("主人，取个响亮的名字吧  ^o^", GodColor.YELLOW, UILabel.Effect.Shadow);
        descLabel.SetLabelText("还可再免费改名1次哦~", GodColor.GREEN, UILabel.Effect.Shadow);
        maxLen = God.GetPValue().GetInt("NAME_MAX_LENGTH");
    }

    void OnEnable()
    {
        // Assignment rather than += keeps each button at one handler across repeated enables.
        UIEventListener.Get(sureBtn).onClick = OnClickSureBtnHandler;
        UIEventListener.Get(randomBtn).onClick = OnClickRandomBtnHandler;
    }
    /// <summary>
    /// Cuts the label text to maxLen characters and moves the cursor there; a shorter text is only
    /// written back unchanged.
    /// </summary>
    public void OnSulbMit()
    {
        string str = inputLabel.GetLabelText();
        uiInput.isSelected = false;
        if (str.Length > maxLen)
        {
            uiInput.cursorPosition = maxLen;
            str = str.Substring(0, maxLen);
        }
        inputLabel.SetLabelText(str, UILabel.Effect.Shadow);
    }
    void OnClickRandomBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        // Needs Player to be set, since the name depends on Player.Gender.
        inputLabel.SetLabelText(RoleNameProvider.GetFullName(Player.Gender), UILabel.Effect.Shadow);
    }

    void OnClickSureBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        string str = inputLabel.GetLabelText();
        // A name that fails the shield-word check is dropped without a request.
        if(!ShieldWordUtil.CheckContainShieldWord(str, true))
        {
            God.GetService<PlayerService>().Rename(str, ChangeNameCallback);
        }
    }

    void ChangeNameCallback(GodResponse response)
    {
        if(response.Succeed)
        {
            God.ViewManager.CloseView(ViewKeys.PLAYER_CREATE_NAME_VIEW);
            // Listeners get null event args; a failed rename leaves the panel open.
            God.Context.GetPlayerEvents().onCreateNameSucc.Trigger(this, null);
        }
    }

    void Update()
    {
        if(isChanged)
        {
            isChanged = false;
            // Runs once per Player assignment and replaces any typed text with a random name.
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
