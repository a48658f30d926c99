/*
 * On start, requests the TestConfig text asset from Config. The LoadTest callback parses it with
 * LitJson into a TestInfoList, logs each entry, then serializes the list back to JSON.
 */
using UnityEngine;
using LitJson;
public class TextLoad : MonoBehaviour {

	// Use this for initialization
	void Start () {
        God.AS.Load<TextAsset>("Config", "TestConfig", LoadTest);
    }

    // Update is called once per frame
    void Update () {
	
	}

    void LoadTest(TextAsset obj)
    {
        // The JSON key must be testInfoList to fill the public field.
        TestInfoList testInfoList = JsonMapper.ToObject<TestInfoList>(obj.text);

        foreach (TestInfo ti in testInfoList.testInfoList)
        {
            Debug.Log("name:" + ti.Name + "-------------age:" + ti.Age);
        }
        Debug.Log(JsonMapper.ToJson(testInfoList));
    }
}
