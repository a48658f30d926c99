/*
 * Contract for a disposable registry of Element instances keyed by any object, plus an Update
 * method.
 */
using System;

namespace bralania.core
{
	public interface AppContext : IDisposable
	{
		T GetElement<T>(object key) where T : Element;

		bool AddElement(object key, Element element);

		Element RemoveElement(object key);

		T RemoveElement<T>(object key) where T : Element;

		void Update();
	}
}
