/*
 * Lays out one chat message's text, link pieces and numbered face icons inside a bounded area,
 * wrapping at MaxLineWidth and stopping after MaxLineCount lines. Assigning Message drives
 * everything. Reset returns pooled objects and zeroes the cursor. ParseSymbol and AddLabelType
 * then cut the raw content into ordered Text and Face entries in list, and ShowSymbol walks that
 * list, placing labels and sprites at the shared positionX/positionY cursor. Every line break goes
 * through ChangeLine, which moves the cursor and grows the widget Height from cellHeight by
 * labelHeight. Label and face objects are recycled between messages through cache lists, and link
 * labels are mapped to their parameters for click handling.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using bralania.god.basal;
using bralania.god.chat;
using bralania.god.common;


internal class ChatMessageContentController : MonoBehaviour
{
    public GameObject messageContainer;
    public GameObject labelIns;
    public GameObject faceIns;


    /*容器属性*/
    public int MaxLineWidth = 690;
    public int cellHeight = 100;
    public int labelHeight = 25;
    public int MaxLineCount = 5;
    public int Addition = 50;

    /*容器数据*/

    private int positionX = 0;
    private int positionY = 0;

    /// <summary>
    /// Ordered Text and Face pieces produced by parsing and consumed by ShowSymbol.
    /// </summary>
    private List<LabelType> list = new List<LabelType>();
    /// <summary>
    /// The ...Caches lists hold hidden reusable objects, and the ...Cur lists hold the objects
    /// shown for the current message; Reset moves every shown object back to its cache.
    /// </summary>
    private List<GameObject> labelCaches = new List<GameObject>();
    private List<GameObject> labelCur = new List<GameObject>();

    private List<GameObject> prefabCeches = new List<GameObject>();
    private List<GameObject> prefabCur = new List<GameObject>(); 
    /// <summary>
    /// Maps each link label to the parameter list from AnalyseString; it is cleared on Reset and
    /// read by ClickHandler.
    /// </summary>
    private Dictionary<GameObject, List<string>> linkMap = new Dictionary<GameObject, List<string>>();

    private ChatMessage message;
    /// <summary>
    /// Line breaks made so far for the current message, compared to MaxLineCount by ReachMaxLine.
    /// </summary>
    private int nowLineCount;

    private void Awake()
    {
        AddHandler();
    }

    private void AddHandler()
    {
        UIEventListener.Get(this.gameObject).onClick = ClickGameObjectHandler;
    }

    private void ClickGameObjectHandler(GameObject obj)
    {
        // Clicking the message body broadcasts the hide-secret-menu event, which
        // ChatMessageInfoController listens to so it can close its head-icon menu.
        ChatEventsEx.GetOnHideSecretMenu(God.Context.GetChatEvents()).Trigger(this, null);
    }
    
    public ChatMessage Message
    {
        get
        {
            return message;
        }
        set
        {
            // Every assignment re-parses and re-lays out the content, even when the same message
            // is assigned again.
            message = value;
            UpdateMessage();
        }
    }

    private void UpdateMessage()
    {
        AnalyseMessage();
    }

    private void AnalyseMessage()
    {
        Reset();
        string raw = ChatMessageProcessor.GetMessageContent(Message);
        // System messages get the message time, colored with the message color, put in front of
        // the content before parsing.
        if (Message.IsSystemChat())
        {
            raw = raw.Insert(0, GodUnityUtil.GetAndSetColorStr(ChatMessageProcessor.GetMessageTime(Message), ChatMessageProcessor.GetMessageColor(Message)));
        }
        ParseSymbol(raw);
        ShowSymbol();
    }

    /// <summary>
    /// Cuts value around face tokens: a '[' followed by one or more digits and ']'. Example: in
    /// "hi[12]there" the token "[12]" is found at index 2, so "hi" is added as Text and "[12]" as
    /// Face, and cur becomes "there". The leftover "there" is added as Text after the loop. Null or
    /// empty input adds nothing.
    /// </summary>
    private void ParseSymbol(string value)
    {
        if (!string.IsNullOrEmpty(value))
        {
            int startIndex = 0;
            int endIndex = 0;
            string text;
            string cur = value;

            string pattern = @"\[\d\d*\]";//含有表情符号
            var match = Regex.Matches(value, pattern);
            if (match.Count > 0)
            {
                string temp;
                foreach (Match m in match)
                {
                    temp = m.Value;
                    // The search runs in the unconsumed remainder, not in value, because cur
                    // shrinks after each token and only the text after the previous token matters.
                    startIndex = cur.IndexOf(temp);
                    endIndex = startIndex + temp.Length;
                    if (startIndex > -1)
                    {
                        text = cur.Substring(0, startIndex);
                        if (!string.IsNullOrEmpty(text))
                        {
                            AddLabelType(text, InfoType.Text);
                        }
                        if (!string.IsNullOrEmpty(temp))
                        {
                            AddLabelType(temp, InfoType.Face);
                        }
                        cur = cur.Substring(endIndex);
                    }
                }

                if (!string.IsNullOrEmpty(cur))
                {
                    AddLabelType(cur, InfoType.Text);
                }
            }
            else
            {
                AddLabelType(cur, InfoType.Text);
            }
        }
    }

    /// <summary>
    /// Face entries are stored as they are. Text is split on "[url=", and each piece holding the
    /// link suffix gets the prefix put back and is split on "[/url]". The part still holding the
    /// prefix gets the suffix appended, so link parts reach AnalyseString as complete markup while
    /// the text around them becomes plain Text entries.
    /// </summary>
    private void AddLabelType(string str, InfoType type)
    {
        if (type.Equals(InfoType.Face))
        {
            list.Add(new LabelType(str, type));
        }
        else
        {
            string pattern = @"\[url\=";
            string[] array = Regex.Split(str, pattern);
            foreach (string s in array)
            {
                if (s.IndexOf(ChatMessageProcessor.GetLinkSuffix()) > -1)
                {
                    string p = @"\[\/url\]";
                    string[] l = Regex.Split(ChatMessageProcessor.GetLinkPrefix() + s, p);
                    foreach (string t in l)
                    {
                        if (t.IndexOf(ChatMessageProcessor.GetLinkPrefix()) > -1)
                        {
                            list.Add(new LabelType(t + ChatMessageProcessor.GetLinkSuffix(), type));
                        }
                        else
                        {
                            list.Add(new LabelType(t, type));
                        }
                    }
                }
                else
                {
                    list.Add(new LabelType(s, type));
                }
            }
        }
    }

    private void ShowSymbol()
    {
        // Stops early once the line limit is reached. Text entries are split on newlines with
        // empty segments dropped. ChangeLine is called between segments but not after the last, so
        // the next entry continues on the same line.
        foreach (LabelType lt in list)
        {
            if (ReachMaxLine())
            {
                break;
            }
            switch (lt.type)
            {
                case InfoType.Text:
                    string[] array = lt.info.Split(new char[]{'\n'}, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < array.Length; i++)
                    {
                        CreateTextLabel(array[i]);
                        if (!i.Equals(array.Length - 1))
                        {
                            ChangeLine();
                        }
                    }
                    break;
                case InfoType.Face:
                    CreateFace(lt.info);
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Places as much of value as fits in the rest of the current line, then recurses with the
    /// remainder on a new line. AnalyseString gives the display text, link flag, link parameters
    /// and color. NGUIText is set up with the label's font and a region MaxLineWidth - positionX
    /// wide with practically unlimited height, so WrapText inserts '\n' where the text must break.
    /// </summary>
    private void CreateTextLabel(string value)
    {
        if (ReachMaxLine())
        {
            return;
        }
        bool hasLink = false;
        List<string> paramList = new List<string>();
        GodColor color = GodColor.WHITE;
        string text = ChatMessageProcessor.AnalyseString(value, out hasLink, out paramList, out color);
        GameObject obj = GetTextLabel();
        UILabel label = obj.GetComponent<UILabel>();
        string preString = string.Empty;
        string postString = string.Empty;
        NGUIText.fontSize = label.fontSize;
        NGUIText.finalSize = label.fontSize;
        NGUIText.dynamicFont = label.trueTypeFont;
        NGUIText.maxLines = 10000;
        // A line that is already full is broken first, so the wrap region becomes the full width
        // again.
        if (positionX >= MaxLineWidth)
        {
            ChangeLine();
        }
        NGUIText.regionWidth = MaxLineWidth - positionX;
        NGUIText.regionHeight = 10000;
        NGUIText.WrapText(text, out preString ,false);        
        /*重要逻辑*/
        int index = preString.IndexOf("\n");
        if (index > -1)
        {
            postString = preString.Substring(0, index);
        }
        else
        {
            postString = preString;
        }
        GodUnityUtil.SetLabelText(obj, postString, color);

        obj.transform.localPosition = new Vector3(positionX, positionY, 0);
        if (hasLink)
        {
            // Link labels get a collider sized to the label, with its center offset by half the
            // size to the right and down. The clickable area therefore spans from the label's
            // position rightward and downward, and ClickHandler finds the label's parameters in
            // linkMap.
            linkMap.Add(obj, paramList);
            obj.GetComponent<BoxCollider>().size = new Vector3(label.width, label.height);
            obj.GetComponent<BoxCollider>().center = new Vector3(obj.GetComponent<BoxCollider>().size.x/2 , -obj.GetComponent<BoxCollider>().size.y/2);
            UIEventListener.Get(obj).onClick = ClickHandler;
        }

        // The cursor moves by the label's actual width, measured after the text is set.
        positionX += label.width;
        // This is the remainder after the first line. Its wrap newlines are stripped so it can be
        // wrapped again for the full width of the next line.
        preString = preString.Remove(0, postString.Length);
        if (preString.Length > 0)
        {
            ChangeLine();
            preString = preString.Replace("\n", string.Empty);
            // FormatString wraps link remainders back in link markup with the same parameters and
            // color, so every continuation line is clickable too. Recursion ends when the
            // remainder is empty or when ReachMaxLine makes the next call return at once.
            if (hasLink)
            {
                CreateTextLabel(ChatMessageProcessor.FormatString(preString, paramList, color));
            }
            else
            {
                CreateTextLabel(preString);
            }
        }
    }

    private void ClickHandler(GameObject obj)
    {
        // Pooled labels keep the onClick they got earlier even when reused as plain text; the
        // linkMap check keeps such labels from firing a chat operation.
        if (linkMap.ContainsKey(obj))
        {
            ChatEventsEx.GetOnChatOperation(God.Context.GetChatEvents()).Trigger(this, ChatOperationEventArgs.Create(linkMap[obj]));
        }
    }

    /// <summary>
    /// Shows value as a sprite named "chatFace_" plus the whole token including brackets, e.g.
    /// "chatFace_[12]". The top-left pivot lines it up with labels at the cursor, and it moves to a
    /// new line first when it would pass MaxLineWidth.
    /// </summary>
    private void CreateFace(string value)
    {
        if (ReachMaxLine())
        {
            return;
        }
        if (HasFace(value))
        {
            GameObject obj = GetFace();
            UISprite sp = obj.GetComponent<UISprite>();
            sp.spriteName = "chatFace_" + value;

            UIWidget widget = obj.GetComponent<UIWidget>();
            widget.pivot = UIWidget.Pivot.TopLeft;
            if (MaxLineWidth < positionX + widget.width)
            {
                ChangeLine();
            }

            obj.transform.localPosition = new Vector3(positionX, positionY, 0);
            positionX += widget.width ;
        }
        else
        {
            CreateTextLabel(value);
        }
    }

    /// <summary>
    /// Takes the first cached label, or instantiates labelIns, adds a BoxCollider and attaches it
    /// under messageContainer. Either way the label is tracked in labelCur so Reset can recycle it.
    /// </summary>
    private GameObject GetTextLabel()
    {
        GameObject obj;
        if (labelCaches.Count > 0)
        {
            obj = labelCaches[0];
            labelCaches.Remove(obj);
            obj.SetActive(true);
        }
        else
        {
            obj = GameObject.Instantiate(labelIns) as GameObject;
            obj.AddComponent<BoxCollider>();
            obj.AddChildAndReset(messageContainer);
        }
        labelCur.Add(obj);
        return obj;
    }

    /// <summary>
    /// Same pooling as GetTextLabel for face sprites, without a collider; the object is reactivated
    /// in both branches.
    /// </summary>
    private GameObject GetFace()
    {
        GameObject obj;
        if (prefabCeches.Count > 0)
        {
            obj = prefabCeches[0];
            prefabCeches.Remove(obj);
        }
        else
        {
            obj = GameObject.Instantiate(faceIns) as GameObject;
            obj.AddChildAndReset(messageContainer);
        }
        obj.SetActive(true);
        prefabCur.Add(obj);
        return obj;
    }

    /// <summary>
    /// 判断str中是否含有sub子符串
    /// </summary>
    /// <param name="raw"></param>
    /// <param name="sub"></param>
    /// <returns></returns>
    private bool ContainSubStr(string raw, string sub)
    {
        if (raw.IndexOf(sub) > -1)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 换行
    /// </summary>
    private void ChangeLine()
    {
        // The count is raised before the check, so the break that reaches MaxLineCount moves
        // nothing and leaves Height as it is. Example: with cellHeight 100 and labelHeight 25,
        // three breaks below the limit give Height 175 and positionY -75.
        nowLineCount++;
        if (ReachMaxLine())
        {
            return;
        }
        positionX = 0;
        positionY -= labelHeight;
        Height += labelHeight;
    }

    private bool HasFace(string value)
    {
        return true;
    }

    private bool ReachMaxLine()
    {
        return nowLineCount >= MaxLineCount;
    }

    private void Reset()
    {
        // Must run before parsing. It zeroes the cursor and line count, sets Height back to
        // cellHeight, hides every shown label and face and returns it to its cache, and drops the
        // link mappings.
        nowLineCount = 0;
        positionX = 0;
        positionY = 0;
        Height = cellHeight;
        list.Clear();
        while (labelCur.Count > 0)
        {
            GameObject obj = labelCur[0];
            labelCur.Remove(obj);
            labelCaches.Add(obj);
            obj.SetActive(false);
        }

        while (prefabCur.Count > 0)
        {
            GameObject obj = prefabCur[0];
            prefabCur.Remove(obj);
            prefabCeches.Add(obj);
            obj.SetActive(false);
        }

        linkMap.Clear();
    }

    /// <summary>
    /// Reads and writes this object's UIWidget height directly, so ChangeLine resizes the widget as
    /// lines are added.
    /// </summary>
    public int Height
    {
        get
        {
            return this.GetComponent<UIWidget>().height;
        }

        set
        {
            this.GetComponent<UIWidget>().height = value;
        }
    }

    /// <summary>
    /// Lower bound for LineWidth, set by ChatMessageInfoController from the title width.
    /// </summary>
    public int MinWidth
    {
        get;
        set;
    }

    /// <summary>
    /// Measures the whole raw content by setting it on the labelIns prefab, reading printedSize,
    /// then clearing the text again. The result is the printed width plus Addition, clamped to the
    /// range MinWidth to MaxLineWidth. For example, 300 + 50 = 350 becomes 400 when MinWidth is
    /// 400, and a result of 800 becomes 690 when MaxLineWidth is 690.
    /// </summary>
    public int LineWidth
    {
        get
        {
            float width = 0;
            string message = ChatMessageProcessor.GetMessageContent(Message).Clone().ToString();
            string[] array = message.Split(new char[]{'\n'}, System.StringSplitOptions.RemoveEmptyEntries);
            string val = string.Empty;
            foreach (string s in array)
            {
                if (val.Length < s.Length)
                {
                    val = s;
                }
            }
            GodUnityUtil.SetLabelText(labelIns, ChatMessageProcessor.GetMessageContent(Message));
            width = labelIns.GetComponent<UILabel>().printedSize.x + Addition;
            GodUnityUtil.SetLabelText(labelIns, string.Empty);
            if (width < MinWidth)
            {
                width = MinWidth;
            }
            else if (width > MaxLineWidth)
            {
                width = MaxLineWidth;
            }
            return (int)width;
        }
    }

    /// <summary>
    /// One parsed piece: info holds the raw text or face token, and type tells ShowSymbol how to
    /// lay it out.
    /// </summary>
    public class LabelType
    {
        public string info;
        public InfoType type;
        public LabelType(string text, InfoType tp)
        {
            info = text;
            type = tp;
        }
    }

    public enum InfoType
    {
        Text,
        Face
    }
}
