/*
 * Shows download progress for an asset update. StartLoading polls a ProgressCounter every frame
 * through a coroutine, and ShowError swaps the progress display for an error panel whose retry
 * button restarts the game.
 */
using UnityEngine;
using bralania.god.common;
using System.Collections;

class UpdateAssetController : MonoBehaviour {
    public GameObject mainContainer;
    public GameObject infoLabel;
    public GameObject loadingBar;
    public GameObject errorContainer;

    private UIProgressBar _loadingBar;
    private Coroutine loadingCoroutine;

    void Start() {
    }

    /// <summary>
    /// _loadingBar is cached here, so SetProgress depends on StartLoading running first.
    /// </summary>
    public void StartLoading(ProgressCounter pc) {
        loadingBar.SetActive(true);
        _loadingBar = loadingBar.GetComponent<UIProgressBar>();

        loadingCoroutine = StartCoroutine(LoopUpdatePBar(pc));
    }

    public void ShowError() {
        if (loadingCoroutine != null) {
            StopCoroutine(loadingCoroutine);
        }
        loadingBar.SetActive(false);
        infoLabel.SetActive(false);
        errorContainer.SetActive(true);
    }

    public void OnRetryBtnClick(GameObject obj) {
        God.ReStartGame();
    }

    private IEnumerator LoopUpdatePBar(ProgressCounter pc) {
        while (true) {
            SetProgress(pc);
            if (pc.Completed) {
                loadingBar.SetActive(false);
                // Cleared so that a later ShowError does not try to stop a coroutine that has
                // already finished.
                loadingCoroutine = null;
                yield break;
            }
            yield return null;

        }
    }

    private void SetProgress(ProgressCounter pc) {
        _loadingBar.value = pc.Progress;

        // Steps are cast to int and then divided, so bytes are truncated to whole KB: 3500 gives
        // 3.
        int currKB = (int)pc.CurrStep / 1024;
        int totalKB = (int)pc.TotalStep / 1024;
        string text = string.Format("更新中... {0}% ( {1}KB / {2}KB )", (int)(pc.Progress * 100), currKB, totalKB);
        GodUnityUtil.SetLabelText(infoLabel, text, UILabel.Effect.Shadow);
    }
}
