/*
 * Shows a popup for editing the union announcement. SetAnnoincement stores the current text, and
 * Update places it as the input's placeholder. The sure button rejects empty input with a tip,
 * sends nothing if the shield-word check finds a match, and otherwise strips whitespace and calls
 * Announce. On success it stores Notice, closes pop box 1 and raises onChangedUnionInfoDomain so
 * other union views redraw.
 */
using UnityEngine;
using bralania.god.common;
using bralania.god.basal;
using System;
using bralania.god.server;
using bralania.god.main;
using bralania.god.union;

class UnionChangeAnnoincementController : MonoBehaviour
{
    public GameObject title;
    public GameObject input;
    public GameObject descLabel;
    public GameObject sureBtn;

    bool isChanged;
    UIInput inputUII;
    /// <summary>
    /// This field is only written by SetAnnoincement. The local of the same name in
    /// OnClickSureBtnHandler hides it and does not change it.
    /// </summary>
    string content = string.Empty;

    void Start()
    {
        title.SetLabelText("公告修改", GodColor.BROWN, UILabel.Effect.Shadow);
        descLabel.SetLabelText("点击修改公告", GodColor.WHITE, UILabel.Effect.Shadow);
        UIEventListener.Get(sureBtn).onClick = OnClickSureBtnHandler;

        inputUII = input.GetComponent<UIInput>();
    }

    void OnClickSureBtnHandler(GameObject obj)
    {
        string content = inputUII.value;
        if (content.Equals(string.Empty))
        {
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("请输入公告内容"));
            return;
        }
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        //判断是否含有敏感词
        if(!ShieldWordUtil.CheckContainShieldWord(content,true))
        {
            // The pattern \s is regex notation for whitespace characters, which are removed before
            // sending.
            content = content.ReplaceString(@"\s",string.Empty);
            God.GetService<UnionService>().Announce(content, AnnounceSuccCallback);
        }

    }

    void AnnounceSuccCallback(GodResponse response)
    {
        if (response.Succeed)
        {
            DomainUtil.UnionOwner.Notice = inputUII.value;
            MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxClose.Trigger(this, RequestPopBoxCloseArgs.Create(1));
            UnionEventsEx.GetUnionEvents(God.Context).onChangedUnionInfoDomain.Trigger(this, null);
        }
    }

    void Update()
    {
        if (isChanged)
        {
            isChanged = false;

            // The old notice is put into defaultText, which appears as a hint while the input is
            // empty rather than as editable text.
            inputUII.defaultText = content;
        }
    }

    public void SetAnnoincement(string content)
    {
        this.content = content;
        isChanged = true;
    }
}
