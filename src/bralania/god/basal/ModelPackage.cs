/*
 * Generic holder for a list of models behind an overridable property.
 */
using System.Collections.Generic;

namespace bralania.god.basal
{
	
	public class ModelPackage<T>
	{
		private List<T> modelList;
		
		public ModelPackage()
		{
		}
		
		public virtual List<T> ModelList
		{
			get{ return modelList; }
			set{ modelList = value; }
		}
	}
}
