/*
 * Sets up the system environment in one coroutine before the game runs: access server address,
 * distribution channel, message type registration, the network server, domain and view managers,
 * services, and last the audio manager. Steps run in source order and the audio loads yield one
 * after another, so God.AudioManager is assigned only after all six clip bundles have been tried.
 */
using System;
using dto;
using bralania.core;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.basal.netx;
using bralania.god.server;
using UnityEngine;
using System.Collections;

namespace bralania.god.main
{
    /// <summary>
    /// 系统环境配置
    /// </summary>
    public class SystemConfig : Config
    {
        private DefaultCheckKeyCreater checkKeyCreater = new DefaultCheckKeyCreater();

        /// <summary>
        /// PlayerPrefs key that points the access server elsewhere; without it the host below is
        /// used.
        /// </summary>
        public static readonly string ACCESS_SERVER_HOST_KEY = "ACCESS_SERVER_HOST_KEY";

        protected override IEnumerator ConfigOtherAsync()
        {
            God.AccessServerHost = PlayerPrefs.HasKey(ACCESS_SERVER_HOST_KEY) ? PlayerPrefs.GetString(ACCESS_SERVER_HOST_KEY) : "http://access.example";
            God.AccessServerName = "access";

			var www = new WWW(God.Paths.AssetPlatformWWW + "/ChannelType.txt");
			yield return www;
			// The channel comes from the trimmed text of ChannelType.txt under the platform asset
			// path; on any load error the platform's default channel is used.
			if (www.isDone && string.IsNullOrEmpty(www.error))
			{
				var text = www.text.Trim();
				God.ChannelType = ChannelType.ForName(text);
			}
			else
			{
				Debug.Log("未指定渠道类型，将使用默认渠道类型!");
				God.ChannelType = ChannelType.GetDefault(Application.platform);
			}
			www.Dispose();

			Debug.LogFormat("当前渠道:{0}", God.ChannelType.Desc);

			// The three internal channels also get an FPS counter object.
			if (God.ChannelType == ChannelType.CHANNEL_BRALANIA_WIN
				|| God.ChannelType == ChannelType.CHANNEL_BRALANIA_IOS
				|| God.ChannelType == ChannelType.CHANNEL_BRALANIA_ANDROID)
			{
				GodUnityUtil.CreateGameObject<FPSCounter>("FPSCounter");
			}

			// Request, response and every DTO type are registered with MessageMapping;
			// DTORegistration.Init runs before its type list is read.
			MessageMapping.RegistType(typeof(GodRequest), null);
			MessageMapping.RegistType(typeof(GodResponse), null);
			DTORegistration.Init();
			foreach (Type item in DTORegistration.GetDTOTypes())
			{
				MessageMapping.RegistType(item, null);
			}

            // The client starts with an empty host and port 0, with GodDecoder added as its in
            // handler and GodEncoder as its out handler.
            NetClient client = NetClient.Create(string.Empty, 0);
			client.AddInHandler(new GodDecoder());
			client.AddOutHandler(new GodEncoder());

            // GodServer is registered on God under its type, while DomainManager and ViewManager
            // go on God.Context.
            GodServer gserver = new GodServer(client, this.checkKeyCreater, GodAuthorizer.Create());
            God.AddElement(typeof(GodServer), gserver);

            DomainManager dm = new DomainManager();
            God.Context.AddElement(typeof(DomainManager), dm);

            // Every imported service is added first, then AccessService.
            foreach (Service item in ServiceImporter.SERVICES)
            {
                God.AddService(item);
            }
            God.AddService(new AccessService());

            ViewManager viewManager = new ViewManager();
            God.Context.AddElement(typeof(ViewManager), viewManager);

            var loadAudioManagerResult = God.AS.Load<GameObject>(MainAssetBundleName.AudioManager, MainAssetBundleName.AudioManager);
            yield return loadAudioManagerResult;

            // Each bundle below adds the __GodAudioClip component of every loaded object to this
            // manager; a bundle whose load fails is skipped without logging and loading moves on
            // to the next.
            GodAudioManager am = loadAudioManagerResult.Result.GetComponent<GodAudioManager>();
            var loadClipsResult = God.AS.LoadAll<GameObject>(MainAssetBundleName.Audio_BGM);//BGM
            yield return loadClipsResult;
            if (loadClipsResult.IsSucceed)
            {
                foreach (var clip in loadClipsResult.Result)
                {
                    am.AddClip(clip.GetComponent<__GodAudioClip>());
                }
            }

            loadClipsResult = God.AS.LoadAll<GameObject>(MainAssetBundleName.Audio_BGM_Battle);
            yield return loadClipsResult;
            if (loadClipsResult.IsSucceed)
            {
                foreach (var clip in loadClipsResult.Result)
                {
                    am.AddClip(clip.GetComponent<__GodAudioClip>());
                }
            }

            loadClipsResult = God.AS.LoadAll<GameObject>(MainAssetBundleName.Audio_Drama);
            yield return loadClipsResult;
            if (loadClipsResult.IsSucceed)
            {
                foreach (var clip in loadClipsResult.Result)
                {
                    am.AddClip(clip.GetComponent<__GodAudioClip>());
                }
            }

            loadClipsResult = God.AS.LoadAll<GameObject>(MainAssetBundleName.Audio_Effect);
            yield return loadClipsResult;
            if (loadClipsResult.IsSucceed)
            {
                foreach (var clip in loadClipsResult.Result)
                {
                    am.AddClip(clip.GetComponent<__GodAudioClip>());
                }
            }

            loadClipsResult = God.AS.LoadAll<GameObject>(MainAssetBundleName.Audio_Fighter);
            yield return loadClipsResult;
            if (loadClipsResult.IsSucceed)
            {
                foreach (var clip in loadClipsResult.Result)
                {
                    am.AddClip(clip.GetComponent<__GodAudioClip>());
                }
            }

            loadClipsResult = God.AS.LoadAll<GameObject>(MainAssetBundleName.Audio_UI);
            yield return loadClipsResult;
            if (loadClipsResult.IsSucceed)
            {
                foreach (var clip in loadClipsResult.Result)
                {
                    am.AddClip(clip.GetComponent<__GodAudioClip>());
                }
            }

            // Assigned only after all clip bundles are tried, so the manager already holds every
            // clip that loaded.
            God.AudioManager = am;
        }
    }
}
