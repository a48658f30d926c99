/*
 * Shows the guide step's introduce bubble. Each time the component is enabled it waits a few
 * frames, then reads the current step's introduce parameters from God.GuideManager and lays out
 * the box with them. UpdateContent positions the box, sets its text and mirrors the background
 * when Reversal is set; OnDisable hides the background and clears the text. GuideIntroduceContent
 * is a read-only view over an IntroduceParam.
 */
using bralania.god.basal;
using bralania.god.common;
using bralania.god.drama;
using UnityEngine;

public class IntroduceBoxController : MonoBehaviour
{
    public GameObject bg;
    public GameObject infoLabel;
    private bool changed;
    private int rate;
    private float infoX = 90;

    void OnEnable()
    {
        changed = true;
    }

    void OnDisable()
    {
        bg.SetActive(false);
        infoLabel.SetLabelText(string.Empty, UILabel.Effect.Shadow);
    }
    void Update()
    {
        if (changed)
        {
            rate++;
            // The content is applied on the fourth Update after enabling, when rate goes from 3 to
            // 4; rate is then reset for the next enable.
            if (rate > 3)
            {
                rate = 0;
                changed = false;
                UpdateContent(GuideIntroduceContent.Create(God.GuideManager.CurStep.GuideStepParam.Introduce));
            }
        }
    }

    public void UpdateContent(GuideIntroduceContent content)
    {
        var localScale = transform.localScale;
        localScale.x = 1;
        localScale.y = 1;
        localScale.z = 1;
        transform.localScale = localScale;

        Vector3 localPosition = transform.localPosition;
        localPosition.x = content.X;
        localPosition.y = content.Y;
        localPosition.z = 0;
        transform.localPosition = localPosition;

      
        infoLabel.SetLabelText(content.Content, UILabel.Effect.Shadow);

        localScale = bg.transform.localScale;
        localPosition = infoLabel.transform.localPosition;
        // Reversal flips the background with x scale -1 and moves the label to x -90; otherwise
        // the scale is 1 and the label sits at x 90.
        if (content.Reversal)
        {
            localScale.x = -1;
            localPosition.x = -infoX;
        }
        else
        {
            localScale.x = 1;
            localPosition.x = infoX;
        }
        bg.transform.localScale = localScale;
        infoLabel.transform.localPosition = localPosition;
        bg.SetActive(true);
    }
}

public class GuideIntroduceContent
{
    private GuideStepParam.IntroduceParam param;

    private GuideIntroduceContent()
    {
    }

    public static GuideIntroduceContent Create(GuideStepParam.IntroduceParam param)
    {
        return new GuideIntroduceContent
        {
            param = param
        };
    }

    /// <summary>
    /// Each property reads the wrapped param on access, so a null param throws here rather than in
    /// Create.
    /// </summary>
    public float X
    {
        get { return param.X; }
    }

    public float Y
    {
        get { return param.Y; }
    }

    public bool Reversal
    {
        get { return param.Reversal; }
    }

    public string Content
    {
        get { return param.Content; }
    }
}
