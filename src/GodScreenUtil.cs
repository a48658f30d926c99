/*
 * Sizes the camera and UI from the screen's height-to-width ratio against a reference of 1280, and
 * sorts screens into two ratio types; every method goes through CountRatio.
 */
using UnityEngine;

public static class GodScreenUtil
{
    /// <summary>
    /// 计算摄像机相关参数
    /// </summary>
    public static float CountCameraSize(int screenW, int screenH)
    {
        float ratio = GodScreenUtil.CountRatio(screenW, screenH);
        // For 1280x720: 0.5625 * 1280 = 720, /100 = 7.2, halved gives 3.6.
        return ((ratio * 1280) / 100f) / 2f;
    }
    public static int CountUIHeight(int screenW, int screenH)
    {
        float ratio = GodScreenUtil.CountRatio(screenW, screenH);
        return Mathf.RoundToInt(ratio * 1280);
    }
    /// <summary>
    /// 计算屏幕适配的UI比例类型
    /// 屏幕比例
    /// </summary>
    public static GodScreenRatioType CountRatioType(int screenW, int screenH)
    {
        float srcRatio = Mathf.Round(CountRatio(screenW, screenH) * 1000);
        float desRatio = Mathf.Round(CountRatio(16, 10) * 1000);
        // 16:10 rounds to 625, so 1024x768 (750) is R1610 and 2560x1080 (422) is R1609.
        if (srcRatio >= desRatio) { return GodScreenRatioType.R1610; }
        return GodScreenRatioType.R1609;
    }
    /// <summary>
    /// 计算指定屏幕比例
    /// </summary>
    public static float CountRatio(int screenW, int screenH)
    {
        return screenH / (float)screenW;
    }
}
