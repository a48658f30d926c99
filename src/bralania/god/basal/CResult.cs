using System;

namespace bralania.god.basal
{
	public interface CResult : IDisposable
	{
		bool IsSucceed { get; }

		bool IsError { get; }

		bool IsFinished { get; }

		object Result { get; }
		
	} // end of interface CResult

	/// <summary>
	/// Typed view: `new` hides the object-typed Result with one of type T.
	/// </summary>
	public interface CResult<T> : CResult
	{
		new T Result { get; }
	} // end of interface CResult<T>
} // end of namespace bralania.god.basal
