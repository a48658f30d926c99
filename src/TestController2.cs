/*
 * A Unity test harness: OnGUI draws three rows of buttons, and most of them run one small
 * experiment and log the result. The experiments cover flag enums, data paths, transform
 * rotations, vector maths, a JSON round trip, reflection over attributed static fields, animator
 * cross-fades, delayed audio, object cloning and time values. Start creates a FiberManager, and
 * the second row drives coroutines through it. Buttons 测试8, 测试10 and 测试11 act on the fiber id
 * stored by the most recent 测试7 press. The nested classes supply the data for the JSON and
 * reflection tests.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

using UnityEngine;

using bralania.god.basal;
using bralania.god.common;

public class TestController2 : MonoBehaviour
{
    /// <summary>
    /// Target object for the rotation and animator tests; 测试14 needs an Animator on it.
    /// </summary>
    public GameObject obj1;

    /// <summary>
    /// Created in Start, so Start must run before any fiber button is pressed.
    /// </summary>
    private FiberManager fm;
    /// <summary>
    /// Id of the fiber last started by 测试7; it stays 0 until then, and 测试9 does not update it.
    /// </summary>
    private uint id;

    /// <summary>
    /// Each value is a distinct power of two so values combine bitwise; A | B | C is 7, and 0 means
    /// no flag set.
    /// </summary>
    [System.Flags]
    enum E1
    {
        A = 1,
        B = 2,
        C = 4
    }

    /// <summary>
    /// Serialized by 测试12; the nested Test2 gives the JSON an inner object.
    /// </summary>
    public class Test1
    {
        private string p1 = "pppppp111111";
        private int p2 = 999;
        private Test2 p3 = new Test2();

        public Test1()
        {
        }


		public string P1 {
			get {
				return this.p1;
			}
			set {
				p1 = value;
			}
		}

		public int P2 {
			get {
				return this.p2;
			}
			set {
				p2 = value;
			}
		}

		public Test2 P3
		{
			get
			{
				return this.p3;
			}
			set
			{
				p3 = value;
			}
		}

		/// <summary>
		/// Returns a fixed divider, so logging a Test1 directly shows none of its field values.
		/// </summary>
		public override string ToString()
		{
			return "-------------------";
		}
	}

	public class Test2
	{
		private string p1 = "fdsafdsafsda";

		public Test2()
		{
		}


		public string P1
		{
			get
			{
				return this.p1;
			}
			set
			{
				p1 = value;
			}
		}

		private void AA()
		{
		}
	}

    /// <summary>
    /// Base class whose constructor reflects over the runtime type's public fields, logging each
    /// field's name and type and looking up a T1Attribute on each one.
    /// </summary>
    public abstract class XEnum<T> where T : class {
        private int id;
        private string name;

        public XEnum() {
            // GetType returns the derived class, so for Test3 the scan sees its public static
            // field P1.
            System.Type t = this.GetType();
            FieldInfo[] fs = t.GetFields();
            foreach (FieldInfo fi in fs) {
                Debug.Log(fi.Name);
                Debug.Log(fi.FieldType);
                System.Attribute customAttribute = System.Attribute.GetCustomAttribute(fi, typeof(T1Attribute));
                if (customAttribute != null) {
                    T1Attribute t1Attribute = (T1Attribute)customAttribute;
                }
            }
        }

        public int ID {
            get {
                return id;
            }
        }

        public string Name {
            get {
                return name;
            }
        }
    }


    /// <summary>
    /// P1 is built during Test3's static initialization, so the first access in 测试13 runs the base
    /// constructor and logs P1 and Test3 once; later presses log nothing.
    /// </summary>
    public class Test3 : XEnum<Test3>
    {
        [T1(2)]
        public static readonly Test3 P1 = new Test3();
    }

    /// <summary>
    /// The attribute can go on a field or a property, at most once per member.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Field | System.AttributeTargets.Property,
    AllowMultiple = false,  
    Inherited = true)]
    public class T1Attribute : System.Attribute
    {
        public T1Attribute(int id)
        {
            ID = id;
        }

        public int ID { get; private set; }
    }

    void Start()
    {
        this.fm = FiberManager.Create(this);
    }

    void Update()
    {

    }

    /// <summary>
    /// GUILayout groups must close in reverse order of opening: three horizontal rows nest inside
    /// one vertical block.
    /// </summary>
    void OnGUI()
    {
        GUILayout.BeginVertical();
        GUILayout.BeginHorizontal();
        // Logs the name for all three flags combined (value 7) and for no flag (value 0).
        if (GUILayout.Button("测试1"))
        {
            E1 e1 = E1.A | E1.B | E1.C;
            E1 e2 = 0;
            Debug.Log(Enums.GetName(e1));
            Debug.Log(Enums.GetName(e2));
        }

        if (GUILayout.Button("测试2"))
        {
            Debug.Log(Application.persistentDataPath);
            Debug.Log(Application.streamingAssetsPath);
        }

        if (GUILayout.Button("测试3"))
        {
            Print1();

            // Print1 runs before and after each assignment to show how local Euler angles map to
            // the angle-axis form of the world rotation. The two match only while obj1 has no
            // rotated parent.
            obj1.transform.localEulerAngles = new Vector3(0, 0, 0);
            Print1();

            obj1.transform.localEulerAngles = new Vector3(0, 90, 90);
            Print1();
        }

        if (GUILayout.Button("测试4"))
        {
            Debug.Log(Vector3.back);
            Debug.Log(Vector3.up);
            Debug.Log(Vector3.right);

            // (1,0,0) and (-1,0,0) are parallel, so their cross product is the zero vector and the
            // logged dot product is 0.
            Debug.Log(Vector3.Dot(Vector3.forward, Vector3.Cross(new Vector3(1, 0, 0), new Vector3(-1, 0, 0))));
        }

        if (GUILayout.Button("测试5"))
        {
            Quaternion q = Quaternion.Euler(0,0, 0);
        }

        if (GUILayout.Button("测试6"))
        {
        }

        if (GUILayout.Button("测试6-"))
        {
        }
        GUILayout.EndHorizontal();
        
        GUILayout.BeginHorizontal();
        if (GUILayout.Button("测试7")) {
            // Stores the new fiber's id for the stop, pause and resume buttons; pressing again
            // replaces it, and the earlier fiber is then out of their reach.
            id = fm.RunFiber(this.F5());
        }

        if (GUILayout.Button("测试8"))
        {
            fm.StopFiber(id);
        }

        if (GUILayout.Button("测试9"))
        {
            // Calls the parameterless F6 overload, and the returned id is discarded.
            fm.RunFiber(this.F6());
        }

        if (GUILayout.Button("测试10"))
        {
            fm.PauseFiber(id);
        }

        if (GUILayout.Button("测试11"))
        {
            fm.ResumeFiber(id);
        }

        if (GUILayout.Button("测试12")) {
            string json = JsonUtil.ToJson(new Test1());
            Debug.Log(json);
            IDictionary<string,object> m = JsonUtil.ToMap(json);
        }

        if (GUILayout.Button("测试13")) {
            Test3 t3 = Test3.P1;
        }
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        if (GUILayout.Button("测试14"))
        {
            Animator anim = obj1.GetComponent<Animator>();
            Debug.Log(anim.GetLayerWeight(0));

            foreach (AnimatorClipInfo aci in anim.GetCurrentAnimatorClipInfo(0))
            {
                Debug.Log(aci.clip.name);
            }

            // Jumps to the current state's hash with zero transition time on layer 0, starting it
            // at 90 percent of its normalized length.
            anim.CrossFade(anim.GetCurrentAnimatorStateInfo(0).shortNameHash, 0, 0, 0.9f);    // 在动作的指定部位之间进行平滑的退化
        }


        if (GUILayout.Button("测试15"))
        {
            // Needs an AudioSource on this object; playback starts after a 2 second delay.
            GetComponent<AudioSource>().PlayDelayed(2);
        }

        if (GUILayout.Button("测试16")) {
            GameObject go = new GameObject("ttt");

            PrefabToken pt = go.AddComponent<PrefabToken>();
            // Any messages logged while Instantiate copies the object and its PrefabToken appear
            // between the two markers.
            Debug.Log(" ------------------>>>>> 11");
            GameObject go1 = GameObject.Instantiate(go);
            Debug.Log(" ------------------>>>>> 22");
            // Destroy is deferred to the end of the frame, so both objects stay usable for the
            // rest of this handler.
            GameObject.Destroy(go1);

            GameObject.Destroy(go);
        }

        if (GUILayout.Button("测试17")) {
            System.DateTime dtn = System.DateTime.Now;
            System.DateTime dtu = System.DateTime.UtcNow;

            System.DateTime dt1 = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
            Debug.Log(dtu.Millisecond - dt1.Millisecond);
            System.DateTime dt2 = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Local);
            Debug.Log(dtn.Millisecond - dt1.Millisecond);
            Debug.Log(Times.GetTime(dtn));
        }

        if (GUILayout.Button("测试18")) {
            System.Action trans = null;
            trans.BeginInvoke(null,null);
        }

        if (GUILayout.Button("测试19")) {
        }

        if (GUILayout.Button("测试20")) {
        }
        GUILayout.EndHorizontal();
        GUILayout.EndVertical();
    }

    private IEnumerator F6(int p1, int p2, float p3) {
        yield return null;
    }

    /// <summary>
    /// Yields the three nested enumerators in order, and each one waits one second.
    /// </summary>
    private IEnumerator F1()  // 顺序执行, 先F2 再F3 再F4
    {
        yield return this.F2();
        yield return this.F3();
        yield return this.F4();
    }

    private IEnumerator F2()
    {
        yield return new WaitForSeconds(1f);
    }
    private IEnumerator F3()
    {
        yield return new WaitForSeconds(1f);
    }
    private IEnumerator F4()
    {
        yield return new WaitForSeconds(1f);
    }
    
    /// <summary>
    /// Runs ten passes; if each join holds F5 until F8's ten one-second waits end, one pass lasts
    /// about 11 seconds.
    /// </summary>
    IEnumerator F5()
    {
        Debug.Log("start....");
        for (int i = 0; i < 10; i++)
        {
            yield return FiberJoin.Create(F8());    // 执行 F8, 当F8的执行完了之后顺序执行 F5
            yield return new WaitForSeconds(1f);
            Debug.Log(" --->> " + (i + 1));
        }
        Debug.Log("End....");

    }

    /// <summary>
    /// Yields F7's enumerator directly rather than through FiberJoin, then logs once it completes.
    /// </summary>
    IEnumerator F6()
    {
        yield return F7();

        Debug.Log("结束");
    }

    IEnumerator F7()
    {
        // 非并行 在F8执行完了之后 才回去执行下一句
        yield return FiberJoin.Create(F8());

       // Joined after F8, so F9's ten half-second waits add about 5 seconds before the per-frame
       // loop starts.
       yield return FiberJoin.Create(F9());

        // Logs once per frame for ten frames, because yield return null resumes on the next frame.
        for (int i = 0; i < 10; i++)
        {
            Debug.Log("aa");
            yield return null;
        }
    }

    IEnumerator F8()
    {
        for (int i = 0; i < 10; i++)
        {
            Debug.Log(" -->> b" + (i + 1));
            yield return new WaitForSeconds(1f);
        }
    }

    IEnumerator F9()
    {
        for (int i = 0; i < 10; i++)
        {
            Debug.Log("cc");
            yield return new WaitForSeconds(0.5f);
        }
    }

    /// <summary>
    /// Logs, waits five seconds, then logs again.
    /// </summary>
    IEnumerator F10()
    {
        Debug.Log("1111111111111");
        yield return new WaitForSeconds(5f);
        Debug.Log("222222222222");
    }

    /// <summary>
    /// Logs obj1's world rotation as an angle in degrees and a unit axis.
    /// </summary>
    void Print1()
    {
        float f = 0;
        Vector3 v3 = Vector3.zero;
        this.obj1.transform.rotation.ToAngleAxis(out f, out v3);
        Debug.Log("a:" + f + ", b:" + v3);
    }
}
