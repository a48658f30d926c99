using System.Collections;

namespace bralania.core
{
	/// <summary>
	/// Execute receives the executor and the id it runs under.
	/// </summary>
	public interface CoroutineEx
	{
		IEnumerator Execute(CoroutineExecutor executor, uint id);
	} // end of interface CoroutineEx
} // end of namespace bralania.core
