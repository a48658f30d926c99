namespace bralania.god.basal
{
	public static class ResourcesTypes
	{
		/// <summary>
		/// The resource's name from its item model (ResourcesModelConfig); resource item IDs are
		/// the ResourcesType values.
		/// </summary>
		public static string GetDesc(ResourcesType type)
		{
			return DomainUtil.ItemModelOwner.GetModel((int)type).Name;
		}
	}
}
