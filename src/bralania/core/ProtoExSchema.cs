namespace bralania.core
{
	public interface ProtoExSchema
	{
		int Serialize(ProtoExTag tag,
					  object obj,
					  BytesList data,
					  byte[] buffer,
		              int index);

		/// <summary>
		/// obj is passed by ref, so the schema may fill the given object or assign a new one.
		/// </summary>
		int Deserialize(ProtoExTag tag,
		                byte[] data,
		                int index,
		                ref object obj);

	} // end of interface ProtoExSchema
} // end of namespace bralania.core
