namespace bralania.core
{
	/// <summary>
	/// Base of the context elements. OnAdded keeps the context and then calls AfterAdded;
	/// OnRemoved calls AfterRemoved and then lets go of the context. Subclasses override the hooks
	/// and Update/Dispose as they need.
	/// </summary>
	public abstract class AbstractElement : Element
	{
		private AppContext context;

		public virtual string Name
		{
			get { return GetType().Name; }
		}

		public AppContext Context
		{
			get { return context; }
		}

		public void OnAdded(AppContext context)
		{
			this.context = context;
			AfterAdded();
		}

		public void OnRemoved()
		{
			AfterRemoved();
			this.context = null;
		}

		public virtual void Update()
		{
		}

		public virtual void Dispose()
		{
		}

		protected virtual void AfterAdded()
		{
		}

		protected virtual void AfterRemoved()
		{
		}
	} // end of class AbstractElement
} // end of namespace bralania.core
