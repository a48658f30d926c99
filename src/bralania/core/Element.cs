/*
 * Named, disposable unit told when it joins or leaves an AppContext, and updatable.
 */
using System;

namespace bralania.core
{
	public interface Element : IDisposable
	{
		string Name { get; }
		
		AppContext Context { get; }
		
		void OnAdded(AppContext context);
		
		void OnRemoved();
		
		void Update();
	}
}
