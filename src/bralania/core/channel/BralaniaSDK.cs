/*
 * Bridges the game to a platform SDK: the abstract BralaniaSDK declares login, payment, toolbar
 * and exit operations, and its nested Android subclass forwards each one to a static method of a
 * Java class through AndroidJavaClass. Key-value data crosses the bridge as flat comma-separated
 * strings that Str2Map parses. Init hands the Java side the hub object name and method name held
 * in HUB_NAME and MESSAGE_NAME. INS always yields the Android implementation, built on first use.
 */
using bralania.core.channel;
using bralania.god.main;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using System;

namespace bralania.core.channel
{
    public abstract class BralaniaSDK
    {
        protected BralaniaSDK()
        {

        }

        private static BralaniaSDK ins = null;
        public static BralaniaSDK INS
        {
            get
            {
                // Created on first read and reused afterwards; the Android subclass is chosen on
                // every platform, so its members only work where AndroidJavaClass can reach the
                // Java class.
                if (ins == null)
                {
                    ins = new AndroidBralaniaSDK();
                }
                return ins;
            }
        }

        public const string HUB_NAME = "BralaniaCallbackHub";
        public const string MESSAGE_NAME = "OnCallback";

        public const string UMT_INIT_SUCCEED = "initSucceed";
        public const string UMT_LOGIN_SUCCEED = "loginSucceed";
        public const string UMT_PAY_SUCCEED = "paySucceed";
        public const string UMT_LOGOUT_SUCCEED = "logoutSucceed";
        public const string UMT_EXIT_GAME = "exitGame";

        /// <summary>
        /// In the Android subclass every one of these reads calls into Java on each access; nothing
        /// is cached on the C# side.
        /// </summary>
        public abstract bool Inited { get; }
        public abstract bool Logined { get; }
        public abstract string UserID { get; }
        public abstract string SessionID { get; }
        public abstract string Account { get; }
        public abstract bool DramaAndGuideEnable { get; }
        public abstract bool PayEnable { get; }
        public abstract bool DebugMode { get; }
        /// <summary>
        /// 是否强制请求第三方服务器获得BuyGoodsParams
        /// </summary>
        public abstract bool NeedRequestBuyGoods { get; }
        /// <summary>
        /// 发生返回键的时候是否打断游戏退出，如果是，需要自行写代码调用OnRequestExit()
        /// </summary>
        public abstract bool InterruptExit { get; }
        public abstract IDictionary<string, string> AuthExtParams { get; }

        public abstract void Init();
        public abstract void Login();
        /// <summary>
        /// 通过此方法获得的参数，可以直接调用pay方法。
        /// </summary>
        public abstract IDictionary<string, string> GetBuyGoodsParams(string amount, string balance, string number, string productID, string productName, string orderID, DateTime time);
        /// <summary>
        /// Takes the same order fields as GetBuyGoodsParams, plus an ext string passed through
        /// unchanged.
        /// </summary>
        public abstract void Pay(string amount, string balance, string number, string productID, string productName, string orderID, DateTime time, string ext);
        public abstract void OnGetPFTokenSucceed(string notiURL, PFToken pfToken);
        public abstract void OnGetGamesTokenSucceed(string serverID, string serverName);
        public abstract void OnEnterGameSucceed(string playerID, string playerName, string playerLevel, string playerVipLevel);

        public abstract void ShowToolBar();
        public abstract void HideToolBar();

        public abstract void OnRequestExit();

        /// <summary>
        /// Every member calls a Java static method by its name string through CJM, so a mismatch
        /// with the Java side shows up only when that member is called.
        /// </summary>
        private class AndroidBralaniaSDK : BralaniaSDK
        {
            private const string API_CLASS_NAME = "funssdk.BralaniaUnityAPI";
            public AndroidBralaniaSDK()
            {

            }

            public override bool Inited
            {
                get
                {
                    return (bool)CJM<bool>("_isInited");
                }
            }

            public override bool Logined
            {
                get
                {
                    return (bool)CJM<bool>("_isLogined");
                }
            }

            public override string UserID
            {
                get
                {
                    return CJM<string>("_getUserID");
                }
            }

            public override string SessionID
            {
                get
                {
                    return CJM<string>("_getSessionID");
                }
            }

            public override string Account
            {
                get
                {
                    return CJM<string>("_getAccount");
                }
            }

            public override bool DramaAndGuideEnable
            {
                get
                {
                    return (bool)CJM<bool>("_isDramaAndGuideEnable");
                }
            }

            public override bool PayEnable
            {
                get
                {
                    return (bool)CJM<bool>("_isPayEnable");
                }
            }

            public override bool DebugMode
            {
                get
                {
                    return (bool)CJM<bool>("_isDebugMode");
                }
            }

            public override bool NeedRequestBuyGoods
            {
                get
                {
                    return (bool)CJM<bool>("_isNeedRequestBuyGoods");
                }
            }

            public override bool InterruptExit
            {
                get
                {
                    return (bool)CJM<bool>("_isInterruptExit");
                }
            }

            public override IDictionary<string, string> AuthExtParams
            {
                get
                {
                    // The Java side returns a flat key,value string that Str2Map turns into a
                    // dictionary.
                    var str = CJM<string>("_getAuthExtParams");
                    var result = Str2Map(str);
                    return result;
                }
            }

            public override void Init()
            {
                // Passes HUB_NAME and MESSAGE_NAME to the Java side.
                CJM("_init", HUB_NAME, MESSAGE_NAME);
            }

            public override void Login()
            {
                CJM("_login");
            }

            public override IDictionary<string, string> GetBuyGoodsParams(string amount, string balance, string number, string productID, string productName, string orderID, DateTime time)
            {
                // The millisecond count is appended to the format string itself, so it follows the
                // seconds without padding: 7 ms ends the stamp in 7 and 70 ms in 70. The invariant
                // culture keeps the output independent of the device culture.
                string timestr = time.ToString("yyMMddHHmmss" + time.Millisecond, DateTimeFormatInfo.InvariantInfo);
                var str = CJM<string>("_getBuyGoodsParams", amount, balance, number, productID, productName, orderID, timestr);
                var dic = Str2Map(str);
                return dic;
            }

            public override void Pay(string amount, string balance, string number, string productID, string productName, string orderID, DateTime time, string ext)
            {
                // Same timestamp format as GetBuyGoodsParams.
                string timestr = time.ToString("yyMMddHHmmss" + time.Millisecond, DateTimeFormatInfo.InvariantInfo);
                CJM("_pay", amount, balance, number, productID, productName, orderID, timestr, ext);
            }

            public override void OnGetPFTokenSucceed(string notiURL, PFToken pfToken)
            {
                // Only pfToken.Account reaches Java; a null pfToken throws NullReferenceException
                // here.
                CJM("_onGetPFTokenSucceed", notiURL, pfToken.Account);
            }

            public override void OnGetGamesTokenSucceed(string serverID, string serverName)
            {
                CJM("_onGetGamesTokenSucceed", serverID, serverName);
            }

            public override void OnEnterGameSucceed(string playerID, string playerName, string playerLevel, string playerVipLevel)
            {
                CJM("_onEnterGameSucceed", playerID, playerName, playerLevel, playerVipLevel);
            }

            public override void ShowToolBar()
            {
                CJM("_showToolBar");
            }
            public override void HideToolBar()
            {
                CJM("_hideToolBar");
            }

            public override void OnRequestExit()
            {
                CJM("_onRequestExit");
            }

            /// <summary>
            /// Opens an AndroidJavaClass for every call and disposes it right after the static
            /// call, so no Java class reference is held between calls.
            /// </summary>
            private static void CJM(string methodName, params object[] args)
            {
                using (AndroidJavaClass cls = new AndroidJavaClass(API_CLASS_NAME))
                {
                    cls.CallStatic(methodName, args);
                }
            }

            /// <summary>
            /// Same per-call pattern as the void overload, with CallStatic converting the Java
            /// return value to TReturn.
            /// </summary>
            private static TReturn CJM<TReturn>(string methodName, params object[] args)
            {
                TReturn result;
                using (AndroidJavaClass cls = new AndroidJavaClass(API_CLASS_NAME))
                {
                    result = cls.CallStatic<TReturn>(methodName, args);
                }
                return result;
            }

            /// <summary>
            /// Parses "k1,v1,k2,v2" into a map, and null or empty input gives an empty map. Empty
            /// entries are kept, so an empty value stays paired with its key, and an odd
            /// count throws IndexOutOfRangeException. A repeated key keeps its last value.
            /// </summary>
            private static IDictionary<string, string> Str2Map(string str)
            {
                if (string.IsNullOrEmpty(str)) { return new Dictionary<string, string>(); }
                Dictionary<string, string> result = new Dictionary<string, string>();
                string[] array = str.Split(new char[] { ',' }, StringSplitOptions.None);
                for (int i = 0; i < array.Length; i += 2)
                {
                    result[array[i]] = array[i + 1];
                }
                return result;
            }

            private static string Map2Str(IDictionary<string, string> map)
            {
                // Null and empty maps both give an empty string.
                if (map == null || map.Count == 0) { return string.Empty; }
                string str = string.Empty;


                var e = map.Keys.GetEnumerator();
                int index = 0;
                while (e.MoveNext())
                {
                    str += e.Current + "," + map[e.Current];
                    index++;
                    // index counts pairs already written, so a comma goes only between pairs: a
                    // map of a to 1 and b to 2 gives a,1,b,2 in key enumeration order.
                    if (index < map.Count)
                    {
                        str += ",";
                    }
                }
                return str;
            }
        }
    }
}
