// Compiles once the module under test is in the normal build of src/Game.csproj (see the symbol
// each <Module>Tests.cs names).
#if PACKAGE_IN_BUILD || FIGHTER_IN_BUILD || CAMPAIGN_IN_BUILD || SHOP_IN_BUILD
using System;
using System.IO;
using bralania.god.basal;
using bralania.god.main;
using UnityEngine;

namespace Game.Tests
{
    /// <summary>
    /// Owners and SO handlers as the game holds them, and a reply handed on as GodServer does on
    /// receipt: a succeeded reply's DTO to DTOHandler first, then the SO handler of its operation.
    /// </summary>
    public static class ModuleReplies
    {
        private static readonly object gate = new object();

        public static void EnsureGod()
        {
            lock (gate)
            {
                if (God.Context == null)
                {
                    string dir = Path.Combine(Path.GetTempPath(), "ModuleTests_" + Path.GetRandomFileName());
                    Directory.CreateDirectory(dir);
                    Application.SetPlatform(RuntimePlatform.WindowsPlayer);
                    Application.SetPaths(dir, dir, dir + "/StreamingAssets");
                    Application.SetVersion("1.0.0");
                    God.Init();
                }
                if (God.Context.GetElement<DomainManager>(typeof(DomainManager)) == null)
                {
                    God.Context.AddElement(typeof(DomainManager), new DomainManager());
                }
                Domain(new ItemModelOwner());
            }
        }

        /// <summary>
        /// The registered owner of this type, registering the given one when there is none.
        /// </summary>
        public static T Domain<T>(T fresh) where T : class
        {
            lock (gate)
            {
                if (God.GetDomain<T>() == null)
                {
                    God.RegisterDomain(typeof(T), fresh);
                }
                return God.GetDomain<T>();
            }
        }

        public static void AddModel(ItemModel model)
        {
            God.GetDomain<ItemModelOwner>().AddModel(model);
        }

        /// <summary>
        /// A module's SO handler, built as its Config builds it.
        /// </summary>
        public static SOHandler Handler(string typeName)
        {
            return (SOHandler)Activator.CreateInstance(typeof(DTOHandler).Assembly.GetType(typeName), true);
        }

        public static GodResponse Reply(SOHandler handler, int operationID, object body, int result = 100)
        {
            var response = new GodResponse();
            response.HandlerID = operationID;
            response.Result = result;
            response.Body = body;
            if (response.Succeed && body is dto.DTO)
            {
                DTOHandler.HandleDTO((dto.DTO)body);
            }
            if (handler != null)
            {
                handler.Handle(response);
            }
            return response;
        }
    }
}
#endif
