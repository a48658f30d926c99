/*
 * A single shared constant that names the exchange asset bundle.
 */
namespace bralania.god.shop
{
	class ExchangeAssetBundleName
	{
		public static readonly string EXCHANGE = "Exchange";
	}
}
