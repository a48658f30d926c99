/*
 * Defines a fixed set of distribution channels as static singleton instances, each carrying an
 * integer ID, a name, a description, a postfix and a code, grouped into Windows, iOS and Android
 * channels. Every instance is built by the private factory N during static initialisation, which
 * also records it in a name-keyed dictionary so that ForName can find it later. GetDefault maps a
 * Unity RuntimePlatform to that platform's in-house channel. AddAuthController attaches the
 * channel's authentication component to a GameObject, using either a per-channel delegate or the
 * shared default.
 */
using bralania.god.main.lib.sdk.impl;
using UnityEngine;
using System.Collections.Generic;

namespace bralania.god.main {
	
	/// <summary>
	/// 渠道类型.
	/// </summary>
	public sealed class ChannelType {
		// 打包目标平台，需与UnityEditor.BuildTarget保持字符串一致
		private static readonly string TARGET_STANDALONE_WINDOWS = "StandaloneWindows";
		private static readonly string TARGET_IOS = "iOS";
		private static readonly string TARGET_ANDROID = "Android";
		
		/// <summary>
		/// Static initialisers run in textual order, so this map and the target strings above must
		/// stay declared before the channel fields. If they were moved below, N would write into a
		/// null map and the channels would receive null build targets. Keys are the Name values,
		/// compared case-sensitively by the default string comparer.
		/// </summary>
		private static readonly Dictionary<string, ChannelType> NAME_TYPE_MAP = new Dictionary<string, ChannelType>();

		// windows平台（SdkPlatform.Windows）渠道
		public readonly static ChannelType CHANNEL_BRALANIA_WIN = N(1, "CHANNEL_BRALANIA_WIN", "内网", "w_bralania", "bralania", TARGET_STANDALONE_WINDOWS, delegate(GameObject obj) {
			// The anonymous method is stored as this instance's _AddAuthControllerFunc and runs
			// only when AddAuthController is called, not during static initialisation.
			return obj.AddComponent<BralaniaAuthController>();
		});
		
		/// <summary>
		/// Postfix values start with w_ for Windows, i_ for iOS and a_ for Android, and all the
		/// in-house channels on every platform share the code bralania.
		/// </summary>
		public readonly static ChannelType CHANNEL_INTERNAL_WIN = N(2, "CHANNEL_INTERNAL_WIN", "内部", "w_internal", "bralania", TARGET_STANDALONE_WINDOWS, delegate(GameObject obj) {
			return obj.AddComponent<BralaniaAuthController>();
		});
		
		// ios平台（SdkPlatform.IOS）渠道
		public readonly static ChannelType CHANNEL_BRALANIA_IOS = N(101, "CHANNEL_BRALANIA_IOS", "内网", "i_bralania", "bralania", TARGET_IOS, delegate(GameObject obj) {
			return obj.AddComponent<BralaniaAuthController>();
		});
		
		public readonly static ChannelType CHANNEL_INTERNAL_IOS = N(102, "CHANNEL_INTERNAL_IOS", "内部", "i_internal", "bralania", TARGET_IOS, delegate(GameObject obj) {
			return obj.AddComponent<BralaniaAuthController>();
		});
		
		/// <summary>
		/// No delegate is given here, so this channel and the others without one get
		/// BralaniaSDKAuthController when AddAuthController is called.
		/// </summary>
		public readonly static ChannelType CHANNEL_PP_IOS = N(111, "CHANNEL_PP_IOS", "PP助手", "i_pp", "pp", TARGET_IOS);
		
		public readonly static ChannelType CHANNEL_XY_IOS = N(112, "CHANNEL_XY_IOS", "XY助手", "i_xy", "xy", TARGET_IOS);
		
		public readonly static ChannelType CHANNEL_KY_IOS = N(113, "CHANNEL_KY_IOS", "快用", "i_ky", "kuaiyong", TARGET_IOS);
		
		public readonly static ChannelType CHANNEL_TB_IOS = N(114, "CHANNEL_TB_IOS", "同步推", "i_tb", "tongbutui", TARGET_IOS);
		
		public readonly static ChannelType CHANNEL_HAIMA_IOS = N(115, "CHANNEL_HAIMA_IOS", "海马", "i_haima", "haima", TARGET_IOS);
		
		public readonly static ChannelType CHANNEL_ITOOLS_IOS = N(116, "CHANNEL_ITOOLS_IOS", "iTools", "i_itools", "itools", TARGET_IOS);
		
		public readonly static ChannelType CHANNEL_IIAPPLE_IOS = N(117, "CHANNEL_IIAPPLE_IOS", "i苹果", "i_iapple", "iiapple", TARGET_IOS);
		
		public readonly static ChannelType CHANNEL_DOWNJOY_IOS = N(118, "CHANNEL_DOWNJOY_IOS", "当乐", "i_dj", "downjoy", TARGET_IOS);
		
		public readonly static ChannelType CHANNEL_BAIDU_IOS = N(119, "CHANNEL_BAIDU_IOS", "百度", "i_baidu", "baidu4ios", TARGET_IOS);
		
		public readonly static ChannelType CHANNEL_GUOPAN_IOS = N(120, "CHANNEL_GUOPAN_IOS", "果盘", "i_guopan", "guopan", TARGET_IOS);
		
		// android平台(SdkPlatform.Android)渠道
		public readonly static ChannelType CHANNEL_BRALANIA_ANDROID = N(201, "CHANNEL_BRALANIA_ANDROID", "内网", "a_bralania", "bralania", TARGET_ANDROID, delegate(GameObject obj) {
			return obj.AddComponent<BralaniaAuthController>();
		});
		
		public readonly static ChannelType CHANNEL_INTERNAL_ANDROID = N(202, "CHANNEL_INTERNAL_ANDROID", "内部", "a_internal", "bralania", TARGET_ANDROID, delegate(GameObject obj) {
			return obj.AddComponent<BralaniaAuthController>();
		});
		
		public readonly static ChannelType CHANNEL_UC_ANDROID = N(211, "CHANNEL_UC_ANDROID", "UC助手", "a_uc", "9you/android", TARGET_ANDROID);
		
		public readonly static ChannelType CHANNEL_HUAWEI_ANDROID = N(212, "CHANNEL_HUAWEI_ANDROID", "华为", "a_hw", "huawei/android", TARGET_ANDROID);
		
		public readonly static ChannelType CHANNEL_360_ANDROID = N(213, "CHANNEL_360_ANDROID", "360", "a_360", "360/android", TARGET_ANDROID);
		
		public readonly static ChannelType CHANNEL_XIAOMI_ANDROID = N(214, "CHANNEL_XIAOMI_ANDROID", "小米", "a_xiaomi", "mi/android", TARGET_ANDROID);
		
		public readonly static ChannelType CHANNEL_BAIDU_ANDROID = N(215, "CHANNEL_BAIDU_ANDROID", "百度", "a_baidu", "baidu/android", TARGET_ANDROID);
		
		public readonly static ChannelType CHANNEL_65_ANDROID = N(216, "CHANNEL_65_ANDROID", "65", "a_65", "65/android", TARGET_ANDROID);
		
		public readonly static ChannelType CHANNEL_VIVO_ANDROID = N(217, "CHANNEL_VIVO_ANDROID", "vivo", "a_vivo", "vivo/android", TARGET_ANDROID);
		
		public readonly static ChannelType CHANNEL_JINLI_ANDROID = N(217, "CHANNEL_JINLI_ANDROID", "金立", "a_jinli", "amigo/android", TARGET_ANDROID);
		
		public readonly static ChannelType CHANNEL_OPPO_ANDROID = N(218, "CHANNEL_OPPO_ANDROID", "OPPO", "a_oppo", "oppo/android", TARGET_ANDROID);
		
		public readonly static ChannelType CHANNEL_4399_ANDROID = N(219, "CHANNEL_4399_ANDROID", "4399", "a_4399", "4399/android", TARGET_ANDROID);
		
		public readonly static ChannelType CHANNEL_KUPAI_ANDROID = N(220, "CHANNEL_KUPAI_ANDROID", "酷派", "a_kupai", "coolpad/android", TARGET_ANDROID);
		
		public readonly static ChannelType CHANNEL_MEIZU_ANDROID = N(221, "CHANNEL_MEIZU_ANDROID", "魅族", "a_meizu", "flyme/android", TARGET_ANDROID);
		
		public readonly static ChannelType CHANNEL_ANZHI_ANDROID = N(222, "CHANNEL_ANZHI_ANDROID", "安智", "a_anzhi", "anzhi/android", TARGET_ANDROID);
		
		public readonly static ChannelType CHANNEL_HTC_ANDROID = N(223, "CHANNEL_HTC_ANDROID", "HTC", "a_htc", "jolo/android", TARGET_ANDROID);
		
		public readonly static ChannelType CHANNEL_DANGLE_ANDROID = N(224, "CHANNEL_DANGLE_ANDROID", "当乐", "a_dangle", "downjoy/android", TARGET_ANDROID);
		
		public readonly static ChannelType CHANNEL_YOUKU_ANDROID = N(225, "CHANNEL_YOUKU_ANDROID", "优酷", "a_youku", "youku/android", TARGET_ANDROID);
		
		public readonly static ChannelType CHANNEL_YINGYONGHUI_ANDROID = N(226, "CHANNEL_YINGYONGHUI_ANDROID", "应用汇", "a_yyh", "appchina/android", TARGET_ANDROID);
		
		public readonly static ChannelType CHANNEL_KAOPU_ANDROID = N(227, "CHANNEL_KAOPU_ANDROID", "靠谱", "a_kaopu", "kaopu/android", TARGET_ANDROID);
		
		public readonly static ChannelType CHANNEL_LIANXIANG_ANDROID = N(228, "CHANNEL_LIANXIANG_ANDROID", "联想", "a_lx", "lenovo/android", TARGET_ANDROID);
		
		public readonly static ChannelType CHANNEL_CHONGCHONG_ANDROID = N(229, "CHANNEL_CHONGCHONG_ANDROID", "虫虫", "a_cc", "cc/android", TARGET_ANDROID);

		/// <summary>
		/// Signature of the per-channel factory: it receives the target GameObject and returns the
		/// component it added, which AddAuthController passes straight back to its caller.
		/// </summary>
		private delegate AuthController AddAuthControllerFunc(GameObject obj);

		/// <summary>
		/// 渠道ID.
		/// </summary>
		public int ID {
			// All five properties only read fields that N assigns once, so a channel's values do
			// not change after static initialisation.
			get { return id;}
		}
		
		/// <summary>
		/// 渠道名称.
		/// </summary>
		public string Name {
			get { return name;}
		}
		
		/// <summary>
		/// 渠道描述.
		/// </summary>
		public string Desc {
			get { return desc;}
		}
		
		/// <summary>
		/// 渠道标识后缀.
		/// </summary>
		public string Postfix {
			get { return postfix;}
		}
		
		/// <summary>
		/// 渠道码.
		/// </summary>
		public string Code {
			get { return code;}
		}


		// 私有方法开始	
		private ChannelType() {}

		
		/// <summary>
		/// The only way instances come into being, so every channel is registered in NAME_TYPE_MAP
		/// as a side effect of its field initialiser. A null delegate means AddAuthController falls
		/// back to BralaniaSDKAuthController.
		/// </summary>
		private static ChannelType N(int id, string name, string desc, string postfix, string code, string buildTargetStr, AddAuthControllerFunc _AddAuthControllerFunc = null) {
			ChannelType channelType = new ChannelType();
			channelType.id = id;
			channelType.name = name;
			channelType.desc = desc;
			channelType.postfix = postfix;
			channelType.code = code;
			// May be null; it is stored as is and checked on each AddAuthController call rather
			// than being replaced with the default here.
			channelType._AddAuthControllerFunc = _AddAuthControllerFunc;

			// This is an indexer assignment rather than Add, so a repeated name would silently
			// replace the earlier entry instead of throwing, and ForName would then return the
			// later instance.
			NAME_TYPE_MAP[name] = channelType;

			return channelType;
		}
		
		private int id;
		private string name;
		private string desc;
		private string postfix;
		private string code;
		
		private AddAuthControllerFunc _AddAuthControllerFunc;
		
		// 私有方法结束	
		
		/// <summary>
		/// 为目标对象添加鉴权控制器.
		/// </summary>
		public AuthController AddAuthController(GameObject obj) {
			// Channels created without a delegate, such as the partner store channels, go to the
			// default handler; the in-house channels always add BralaniaAuthController.
			if (_AddAuthControllerFunc != null) {
				// The delegate's result is returned unchanged, so the caller gets the component
				// that was just added to obj.
				return _AddAuthControllerFunc(obj);
			}
			return DefAddAuthController(obj);
		}
		
		// 静态方法开始
		
		/// <summary>
		/// 获取目标平台默认渠道.
		/// </summary>
		public static ChannelType GetDefault(RuntimePlatform target) {
			// The macOS player and editor fall into the Windows branch, so running in the editor
			// on either desktop system yields CHANNEL_BRALANIA_WIN; for example,
			// RuntimePlatform.OSXEditor returns the channel with ID 1.
			if (target == RuntimePlatform.WindowsPlayer || target == RuntimePlatform.WindowsEditor || target == RuntimePlatform.OSXPlayer || target == RuntimePlatform.OSXEditor) {
				return CHANNEL_BRALANIA_WIN;

			} else if (target == RuntimePlatform.IPhonePlayer) {
				return CHANNEL_BRALANIA_IOS;
			} else if (target == RuntimePlatform.Android) {
				return CHANNEL_BRALANIA_ANDROID;

			} else {
				// Any other platform, such as Linux or WebGL, throws rather than returning null,
				// so callers of GetDefault need not null-check the result.
				throw new System.NotSupportedException("不支持此平台!!");
			}
		}
		
		/// <summary>
		/// 通过渠道标识获取目标对象,没有则返回null.
		/// </summary>
		public static ChannelType ForName(string name) {
			// A null name makes ContainsKey throw ArgumentNullException, while an unknown or
			// differently cased name such as "channel_pp_ios" returns null.
			// ForName("CHANNEL_PP_IOS") returns the instance with ID 111, because N keys each
			// channel by its Name, which matches the field name.
			if (NAME_TYPE_MAP.ContainsKey(name)) {
				return NAME_TYPE_MAP[name];
			}
			return null;
		}
		
		// 静态方法结束
		
		private static AuthController DefAddAuthController(GameObject obj) {
			// Reached for every channel created without a delegate; the returned
			// BralaniaSDKAuthController is the component just added to obj.
			return obj.AddComponent<BralaniaSDKAuthController>();//BralaniaSDK鉴权

		}
	}
}
