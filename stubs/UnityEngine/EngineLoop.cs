// Stands in for Unity's player loop. The player program calls EngineLoop.Tick once a frame; a frame runs
// in Unity's order: the level asked for by Application.LoadLevel, Start of the scripts that have not
// started, Update, coroutines, LateUpdate, OnGUI, coroutines waiting for the end of the
// frame, and the Destroy calls that are due.
using System;

namespace UnityEngine
{
    public static class EngineLoop
    {
        // 运行一帧, deltaSeconds 为这一帧的真实时长 (未乘 timeScale)
        public static void Tick(float deltaSeconds)
        {
            Time.Advance(deltaSeconds);
            Scene.ProcessLevelLoad();

            foreach (MonoBehaviour mb in Scene.behaviours.ToArray())
            {
                if (mb.live && !mb.started && !mb.destroyed)
                {
                    mb.started = true;
                    Messages.Call(mb, "Start");
                }
            }
            foreach (MonoBehaviour mb in Scene.behaviours.ToArray())
            {
                if (mb.live && mb.started && !mb.destroyed)
                {
                    Messages.Call(mb, "Update");
                }
            }
            Coroutines.RunPass(false);
            foreach (MonoBehaviour mb in Scene.behaviours.ToArray())
            {
                if (mb.live && mb.started && !mb.destroyed)
                {
                    Messages.Call(mb, "LateUpdate");
                }
            }
            GUI.BeginFrame();
            foreach (MonoBehaviour mb in Scene.behaviours.ToArray())
            {
                if (mb.live && !mb.destroyed)
                {
                    Messages.Call(mb, "OnGUI");
                }
            }
            GUI.EndFrame();
            Coroutines.RunPass(true);
            Scene.ProcessDestroys();
        }

        // 玩家点击 OnGUI 中文字为 text 的按钮: 下一帧的 GUI.Button/GUILayout.Button(text) 返回 true
        public static void ClickButton(string text)
        {
            GUI.Click(text);
        }
    }
}
