/*
 * Configures the shop module. Async domain setup registers ShopOwner and ShopModelOwner, loads
 * goods item models and attaches NPC speech models to the new ShopOwner. Further overrides
 * register the event handler, the server-operation handler and the shop and exchange views with
 * their prefab loaders.
 */
using System;
using System.Collections;
using bralania.core;
using bralania.god.basal;
using bralania.god.common;
using LitJson;
using UnityEngine;
using bralania.god.server;

namespace bralania.god.shop
{
	public class ShopConfig : Config{
		public ShopConfig ()
		{
			
		}
		protected override IEnumerator ConfigDomainAsync(){
			System.Action action = delegate {
				try{
					// The same ShopOwner instance is registered and then filled with NPC speech
					// models, so the registered domain sees those models.
					ShopOwner shopOwner = new ShopOwner();
					God.RegisterDomain(typeof(ShopOwner),shopOwner);
					God.RegisterDomain(typeof(ShopModelOwner),new ShopModelOwner());
					// Goods models are added to the shared item model owner from the
					// ShopGoodsModelConfig text.
					DomainUtil.AddItemModelsByText<ShopGoodsModelImpl>("ShopGoodsModelConfig");
					string json = God.GetConfigText("ShopNPCSayModelConfig");
					ModelPackage<ShopNPCSayModel> pack = JsonMapper.ToObject<ModelPackage<ShopNPCSayModel>>(json);
					foreach(ShopNPCSayModel model in pack.ModelList){
						shopOwner.AddShopNPCSayModel(model);			
					}
				}catch(System.Exception e){
					UnityEngine.Debug.LogException(e);
					// Logs the exception and then rethrows it, so configuration does not continue
					// silently after a failure.
					throw;
				}
			};
			yield return CommonUtil.InvokeAsync(action);
		}
		protected override void ConfigEventHandler(){
			base.ConfigEventHandler ();
			God.AddEventHandler(new ShopEventHandler());
		}
		protected override void ConfigSOHandler(){
			base.ConfigSOHandler ();
			God.Server.AddSOHandler (new ShopSOHandler());
		}
		protected override void ConfigView(){
			base.ConfigView ();
			// The shop view loads the "ShopPanel" prefab from the SHOP_PANEL bundle. The exchange
			// view below loads "ExchangePanel" from the EXCHANGE bundle.
			PrefabViewRootLoader prefabViewRootLoader = new PrefabViewRootLoader(ShopAssetBundleName.SHOP_PANEL,
			                                                                     "ShopPanel");
			God.ViewManager.Register(new View(ViewKeys.SHOP_VIEW,prefabViewRootLoader));
			PrefabViewRootLoader prefabViewRootLoader1 = new PrefabViewRootLoader (ExchangeAssetBundleName.EXCHANGE,
			                                                                       "ExchangePanel");
			God.ViewManager.Register (new View (ViewKeys.EXCHANGE_VIEW, prefabViewRootLoader1));
		}
	}
}
