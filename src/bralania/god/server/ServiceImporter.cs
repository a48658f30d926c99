/*
 * Builds a single shared list of service instances, one per listed class, when the static
 * constructor first runs. The list holds 28 entries in the order they are added, and TestService
 * is not among them.
 */
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.server;

namespace bralania.god.server
{
	public static class ServiceImporter
	{
		/// <summary>
		/// readonly fixes only the list reference; the static constructor below adds the entries.
		/// </summary>
		public static readonly List<Service> SERVICES = new List<Service>();
		
		/// <summary>
		/// Runs once, before SERVICES is first read, so any code reading the list sees it already
		/// filled.
		/// </summary>
		static ServiceImporter()
		{
		SERVICES.Add(new ActivityService());
		SERVICES.Add(new BattleService());
		SERVICES.Add(new CampaignService());
		SERVICES.Add(new ChatService());
		SERVICES.Add(new ClientService());
		SERVICES.Add(new ColosseoService());
		SERVICES.Add(new EquipService());
		SERVICES.Add(new ExpeditionService());
		SERVICES.Add(new FighterService());
		SERVICES.Add(new FormationService());
		SERVICES.Add(new FundService());
		SERVICES.Add(new HandBookService());
		SERVICES.Add(new LoginService());
		SERVICES.Add(new MailService());
		SERVICES.Add(new MissionService());
		SERVICES.Add(new PackagesService());
		SERVICES.Add(new PayPlanService());
		SERVICES.Add(new PlayerService());
		SERVICES.Add(new RankService());
		SERVICES.Add(new ResourcesService());
		SERVICES.Add(new TotemSecretService());
		SERVICES.Add(new ShopService());
		SERVICES.Add(new SignService());
		SERVICES.Add(new TreasureBoxService());
		SERVICES.Add(new TrialService());
		SERVICES.Add(new UnionService());
		SERVICES.Add(new UnionWarService());
		SERVICES.Add(new WareService());
		}
		
	}
}
