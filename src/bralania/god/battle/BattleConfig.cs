/*
 * Sets up the battle module in three steps. The async step parses the BattlefieldConfig and
 * BattleFailTipsConfig JSON and registers the battlefield model owner and the battle result owner
 * as domains. ConfigOther adds the local battle service. ConfigSOHandler adds the battle SO
 * handler to the server.
 */
using System.Collections;
using UnityEngine;
using bralania.god.battle;
using bralania.god.basal;
using bralania.god.battlestage;
using bralania.god.common;
using LitJson;
//----------------------------------------------------------------------------
namespace bralania.god.battle
{
    /// <summary>
    /// 战斗配置
    /// </summary>
    public class BattleConfig : Config
    {
        /// <summary>
        /// 配置领域
        /// </summary>
        protected override IEnumerator ConfigDomainAsync()
        {
            // All parsing and registration runs inside this delegate, which is handed to
            // CommonUtil.InvokeAsync below.
            System.Action action = delegate()
            {
                try
                {
                    //战斗模型配置
                    string battleConfig = God.GetConfigText("BattlefieldConfig");
                    var battlePackage = JsonMapper.ToObject<ModelPackage<GodBattlefieldModel>>(battleConfig);

                    // The owner is built from a list of the base type BattlefieldModel, so each
                    // parsed GodBattlefieldModel is copied into that list.
                    System.Collections.Generic.List<BattlefieldModel> models = new System.Collections.Generic.List<BattlefieldModel>();
                    foreach (GodBattlefieldModel model in battlePackage.ModelList)
                    {
                        models.Add(model);
                    }

                    BattlefieldModelOwner battleFieldOwner = new BattlefieldModelOwner(models);
                    God.RegisterDomain(typeof(BattlefieldModelOwner), battleFieldOwner);

                    //战斗结果
                    BattleResultOwner battleResultOwner = new BattleResultOwner();
                    // The result owner is registered before its tips are filled. The tips are
                    // added to that same registered instance.
                    God.RegisterDomain(typeof(BattleResultOwner), battleResultOwner);

                    string tipConfig = God.GetConfigText("BattleFailTipsConfig");
                    var tipPackage = JsonMapper.ToObject<ModelPackage<BattleFailTipsModel>>(tipConfig);
                    foreach (BattleFailTipsModel model in tipPackage.ModelList)
                    {
                        battleResultOwner.TipsList.Add(model);
                    }


                }
                catch (System.Exception e)
                {
                    // The exception is logged and then rethrown with throw, which keeps its
                    // original stack trace. The failure is not swallowed.
                    Debug.LogException(e);
                    throw;
                }
            };
            //异步,因为IOS启动性能较低,因此需要异步请求(避免读取序列化串卡顿)
            yield return CommonUtil.InvokeAsync(action);
        }

        /// <summary>
        /// 配置其他
        /// </summary>
        protected override void ConfigOther()
        {
            //添加战斗服务
            God.AddService(new LocalBattleService());
        }

        /// <summary>
        /// 配置S0处理
        /// </summary>
        protected override void ConfigSOHandler()
        {
            // Registers a new BattleSOHandler on God.Server each time this method runs.
            God.Server.AddSOHandler(new BattleSOHandler());
        }
    }
}
