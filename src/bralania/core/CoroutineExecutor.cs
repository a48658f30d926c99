/*
 * Contract that starts coroutines from a factory, an IEnumerator or a CoroutineEx and hands back a
 * uint id; Stop, Get and Has take that id, and Executings maps ids to CoroutineEx.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace bralania.core
{
	public interface CoroutineExecutor : IDisposable
	{
		uint Start(Func<IEnumerator> coroutineStart);

		uint Start(IEnumerator coroutine);

		uint Start(CoroutineEx coroutineEx);

		bool Stop(uint id);

		void StopAll();

		int Count { get; }

		Dictionary<uint, CoroutineEx> Executings { get; }

		CoroutineEx Get(uint id);

		bool Has(uint id);
	} // end of interface CoroutineExecutor
} // end of namespace bralania.core
