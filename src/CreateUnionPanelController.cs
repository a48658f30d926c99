/*
 * Shows a panel for creating a union. Start wires the close and create buttons, sets the input
 * hint, the name-length note and the cost label, and reads the name length limit. The create
 * button sends the entered name to UnionService after an empty check and a shield-word check. A
 * successful reply raises onCreateUnionSucc and closes the panel.
 */
using UnityEngine;
using dto;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.server;
using bralania.god.union;

class CreateUnionPanelController : MonoBehaviour
{
    public GameObject closeBtn;
    public GameObject input;
    public GameObject diamondCostLabel;
    public GameObject diamondCreateBtn;
    public GameObject nameDescLabel;

    UIInput inputUII;
	int maxLen;


    void Start()
    {
        AddHandler();
        inputUII = input.GetComponent<UIInput>();
        inputUII.defaultText = "请输入公会名称";
        GodUnityUtil.SetLabelText(nameDescLabel, "(最多七个字)", GodColor.WHITE, UILabel.Effect.Shadow);
        GodUnityUtil.SetLabelText(diamondCostLabel, "消耗     500，可创建公会", UILabel.Effect.Shadow);
		// A missing NAME_MAX_LENGTH gives 0, and OnSulbMit then cuts every name to empty.
		maxLen = God.GetPValue().GetInt("NAME_MAX_LENGTH", 0);
    }

    void AddHandler()
    {
        UIEventListener.Get(closeBtn).onClick = OnClickCloseBtnHandler;
        UIEventListener.Get(diamondCreateBtn).onClick = OnClickDiamondCreateBtnHandler;
    }

	/// <summary>
	/// Deselects the input, then clamps it to maxLen. With maxLen 7 and a 9-character entry, the
	/// first 7 characters stay and the cursor moves to position 7.
	/// </summary>
	public void OnSulbMit(){
		string value = inputUII.value;
		inputUII.isSelected = false;
		if(value.Length > maxLen){
			inputUII.cursorPosition = maxLen;
			value = value.Substring(0,maxLen);
		}
		inputUII.value = value;
	}

    void OnClickDiamondCreateBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.UNION_CREATE, false);
        CreateUnion(1014011000);
    }

    void CreateUnion(int godActionID)
    {
        string name = inputUII.value;
        // An empty name sends nothing and only raises a tip box showing the input hint text.
        if (name.Equals(string.Empty))
        {
            MainEvents mainEvents = MainEventsEx.GetMainEvents(God.Context);
            mainEvents.onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("请输入公会名称", 1.5f));
        }
        else
        {
            if (!ShieldWordUtil.CheckContainShieldWord(name, true))
            {
                UnionService unionService = God.GetService<UnionService>();
                unionService.Create(name, godActionID, CreateSuccCallback);
            }
        }
    }
    void CreateSuccCallback(GodResponse response)
    {
        if (response.Succeed)
        {
            UnionEvents unionEvents = UnionEventsEx.GetUnionEvents(God.Context);
            unionEvents.onCreateUnionSucc.Trigger(this, null);
            OnClickCloseBtnHandler();
        }
    }

    void OnClickCloseBtnHandler(GameObject obj = null)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        God.ViewManager.CloseView(ViewKeys.UNION_CREATE_VIEW);
    }
} 
