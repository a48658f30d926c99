using System.Collections.Generic;
using dto;

namespace bralania.god.basal
{
	/// <summary>
	/// The player's resources by type. The server's alter and buy DTOs update them; an alter of a
	/// type not held yet adds it.
	/// </summary>
	public class ResourceOwner
	{
		private Dictionary<ResourcesType, Resource> resourceMap = new Dictionary<ResourcesType, Resource>();

		public bool HasResource(ResourcesType type)
		{
			return resourceMap.ContainsKey(type);
		}

		/// <summary>
		/// Null for a type not held.
		/// </summary>
		public Resource GetResourceByType(ResourcesType type)
		{
			Resource resource;
			resourceMap.TryGetValue(type, out resource);
			return resource;
		}

		/// <summary>
		/// 0 for a type not held.
		/// </summary>
		public int GetResourceNum(ResourcesType type)
		{
			Resource resource = GetResourceByType(type);
			return resource != null ? resource.Number : 0;
		}

		/// <summary>
		/// Changes the local number ahead of the server's answer (e.g. a cost paid).
		/// </summary>
		public void ChangeResource(ResourcesType type, int num)
		{
			Resource resource = GetResourceByType(type);
			if (resource != null)
				resource.Number += num;
			Changed(type);
		}

		public void UpdateResource(ResourcesDTO dto)
		{
			GetOrAdd((ResourcesType)dto.resType).Update(dto);
			Changed((ResourcesType)dto.resType);
		}

		public void UpdateResource(ResourcesAlterDTO dto)
		{
			GetOrAdd((ResourcesType)dto.resType).Update(dto);
			Changed((ResourcesType)dto.resType);
		}

		public void UpdateResource(ResourcesBuyDTO dto)
		{
			Resource resource = GetResourceByType((ResourcesType)dto.resType);
			if (resource != null)
				resource.Update(dto);
			Changed((ResourcesType)dto.resType);
		}

		/// <summary>
		/// Every change above is announced with MainEvents.onResourceChanged, which the views listen to.
		/// </summary>
		private void Changed(ResourcesType type)
		{
			MainEventsEx.GetMainEvents(God.Context).onResourceChanged.Trigger(this, ResourceChangedArgs.Create(type));
		}

		private Resource GetOrAdd(ResourcesType type)
		{
			Resource resource = GetResourceByType(type);
			if (resource == null)
			{
				resource = new Resource(type);
				resourceMap[type] = resource;
			}
			return resource;
		}
	}
}
