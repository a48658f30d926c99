/*
 * Drives the role-creation panel. On its first frame it picks male or female at random. Each pick
 * plays a voice clip, checks the matching toggle and pulses that model through a grow-then-shrink
 * scale tween. The create button reads the gender from the male toggle and asks the player service
 * to create a player. On success the callback records the server time and sets CreateSucceed,
 * which an outside loader polls before it removes the panel. Both pulse stages share one tween
 * field, so each stage kills the running tween before starting its own.
 */
using UnityEngine;
using Holoville.HOTween;
using bralania.god.main;
using bralania.god.server;
using bralania.god.basal;
using dto;

class CreateRoleController : MonoBehaviour
{
    public GameObject maleRoleBtn;
    public GameObject femaleRoleBtn;
    public GameObject createRoleBtn;
    public GameObject male;
    public GameObject female;
    Tweener tw;
    /// <summary>
    /// Guards Update so that the random first pick runs only once, on the first frame.
    /// </summary>
    private bool selected = false;

    GameObject SelectObj { get; set; }
    void Start()
    {
        DontDestroyOnLoad(gameObject);

        AddHandler();
        male.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        female.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
    }

    void Update() {
        if (!selected) {
            // Range(0, 10) yields the integers 0 to 9, so only 6 to 9 select male: four chances in
            // ten.
            if (UnityEngine.Random.Range(0, 10) > 5) {
                SelectMaleHandler(null);
            } else {
                SelectFemaleHandler(null);
            }
            selected = true;
        }
    }

    private void AddHandler()
    {
        UIEventListener.Get(createRoleBtn).onClick = EnterGameHandler;
        UIEventListener.Get(maleRoleBtn).onClick = SelectMaleHandler;
        UIEventListener.Get(femaleRoleBtn).onClick = SelectFemaleHandler;
    }
    public Gender GetGender(){
        // Only the male toggle is read, so any state where it is off yields FEMALE.
        if(maleRoleBtn.GetComponent<UIToggle>().value) return Gender.MALE;
        return Gender.FEMALE;
    }

    private void SelectMaleHandler(GameObject obj)
    {
        God.AudioManager.StopAllAudio();
        God.AudioManager.PlayAudio(GodAudioName.COMMON_MAN, false);
        maleRoleBtn.GetComponent<UIToggle>().value = true;
        // Resetting the scale first makes each pulse start from 1.2, even if an earlier pulse
        // stopped partway.
        male.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        DoLocalScale(male);;
        
    }

    private void SelectFemaleHandler(GameObject obj)
    {
        God.AudioManager.StopAllAudio();
        God.AudioManager.PlayAudio(GodAudioName.COMMON_WOMAN, false);
        femaleRoleBtn.GetComponent<UIToggle>().value = true;
        female.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        DoLocalScale(female);
    }

    void DoLocalScale(GameObject obj)
    {
        // Stops any tween that is still running before this one starts, so tw only ever tracks one
        // tween.
        if (tw != null)
        {
            tw.Kill();
            tw = null;
        }
        // FinishCallback reads SelectObj later, so the shrink stage acts on the model chosen most
        // recently.
        SelectObj = obj;
        var trans = obj.transform;

        var options = new TweenParms();
        options.OnComplete(FinishCallback);
        options.Prop("localScale", new Vector3(1.4f, 1.4f, 1.4f));
        options.AutoKill(true);
        tw = HOTween.To(trans, .1f, options);
    }

    /// <summary>
    /// Second pulse stage: after the 0.1 s grow to 1.4, it plays a sound and shrinks the selected
    /// model back to 1.0 over 0.2 s.
    /// </summary>
    void FinishCallback()
    {
        God.AudioManager.PlayAudio(GodAudioName.ROLE_CREATE, false);
        if (tw != null)
        {
            tw.Kill();
            tw = null;
        }
        var trans = SelectObj.transform;

        var options = new TweenParms();
        options.Prop("localScale", new Vector3(1.0f, 1.0f, 1.0f));
        options.AutoKill(true);
        tw = HOTween.To(trans, .2f, options);
    }
    private void EnterGameHandler(GameObject obj) {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_ENTER, false);

        God.GetService<PlayerService>().CreatePlayer(
            God.OpenID, 
            GetGender().GetName(), 
            (response) => {
                if (response.Succeed) {
                    var dto = response.GetDTO<LoginDTO>();
                    GodClock.ServerStartTime = dto.serverTime;
                    God.HasRole = true;
                    // Set only on success; a failed response leaves the flag false, so the waiting
                    // loader keeps the panel open.
                    CreateSucceed = true;
                }
            });
    }
    
    public bool CreateSucceed { get; set; }
}
