// Compiles once a module that its tests name is in the normal build of src/Game.csproj.
#if MAIL_IN_BUILD || MISSION_IN_BUILD || RANKING_IN_BUILD || UNION_IN_BUILD || COLOSSEO_IN_BUILD || CONTENTTIP_IN_BUILD || PACKAGE_IN_BUILD || FIGHTER_IN_BUILD || CAMPAIGN_IN_BUILD || SHOP_IN_BUILD
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.main;
using dto;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Tests that use God's static context run one at a time in this collection.
    /// </summary>
    [CollectionDefinition("God")]
    public class GodCollection
    {
    }

    /// <summary>
    /// A fresh game context with the domain manager, as God.Init and the start leave it, and the
    /// config texts served from memory; the owners a test needs are registered under their type,
    /// as the module configs register them.
    /// </summary>
    internal static class GodSetup
    {
        public static void Init(params object[] domains)
        {
            Init(new Dictionary<string, string>(), domains);
        }

        public static void Init(Dictionary<string, string> configTexts, params object[] domains)
        {
            God.Init();
            God.Context.AddElement(typeof(DomainManager), new DomainManager());
            God.ConfigManager = new TextConfigManager(configTexts);
            foreach (object domain in domains)
            {
                God.RegisterDomain(domain.GetType(), domain);
            }
        }

        /// <summary>
        /// A server reply to operation op (100 is the result code of success), handed on as
        /// GodServer does on receipt: a succeeded reply's DTO to DTOHandler, then the SO handler.
        /// </summary>
        public static void Deliver(SOHandler handler, int op, DTO body, int result = 100)
        {
            GodResponse response = new GodResponse();
            response.HandlerID = op;
            response.Result = result;
            response.Body = body;
            if (response.Succeed && body != null)
            {
                DTOHandler.HandleDTO(body);
            }
            if (handler != null)
            {
                handler.Handle(response);
            }
        }

        private class TextConfigManager : ConfigManager
        {
            private readonly Dictionary<string, string> texts;

            public TextConfigManager(Dictionary<string, string> texts)
            {
                this.texts = texts;
            }

            public CResult Init()
            {
                return new SimpleCResult(this);
            }

            public string GetConfigText(string name)
            {
                return texts[name];
            }

            public byte[] GetConfigBytes(string name)
            {
                return System.Text.Encoding.UTF8.GetBytes(texts[name]);
            }
        }
    }
}
#endif
