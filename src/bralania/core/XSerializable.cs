using System;

namespace bralania.core
{
	public interface XSerializable
	{
		BytesList Serialize();

		/// <summary>
		/// data is passed by ref, so the implementation can hand the caller back a changed segment.
		/// </summary>
		void Deserialize(ref ArraySegment<byte> data);
	} // end of interface XSerializable
} // end of namespace bralania.core
