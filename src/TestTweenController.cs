using UnityEngine;

public class TestTweenController : MonoBehaviour {
    private int t = 0;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

    private void Move()
    {
    }

    /// <summary>
    /// Callback that takes any argument and only logs it.
    /// </summary>
    private void AnimationEnd(object f)
	{
        Debug.Log("end : " + f);
	}
}
