/*
 * Adds binary serialization to a model list by writing the item count as a variant integer
 * followed by each model's bytes. Deserialize reads this same layout back.
 */
using bralania.core;

namespace bralania.god.basal
{
	public class SerializableModelPackage<T> : ModelPackage<T>, XSerializable where T : XSerializable ,new()
	{
		public SerializableModelPackage() : base()
		{
		}
		
		public BytesList Serialize()
		{
			var serializeds = new BytesList();
			// The count is written into a four-byte buffer, and only the length WriteVariant
			// reports is added.
			var byts = new byte[4];
			var length = ProtoHelper.WriteVariant(ModelList.Count, byts, 0, false);
			serializeds.Add(byts, 0, length);
			
			foreach (var model in ModelList)
				serializeds.AddAll(model.Serialize());
			
			return serializeds;
		}

		/// <summary>
		/// Reads the count and then each model, as Serialize wrote them, and moves data past them.
		/// </summary>
		public void Deserialize(ref System.ArraySegment<byte> data)
		{
			int count;
			var length = ProtoHelper.ReadVariant(data.Array, data.Offset, false, out count);
			// Advances the segment past the count bytes so each model reads from its own start.
			data = new System.ArraySegment<byte>(data.Array, data.Offset + length, data.Count - length);
			// Deserialize replaces any existing list instead of appending to it.
			ModelList = new System.Collections.Generic.List<T>();
			for (var i = 0; i < count; i++)
			{
				var model = new T();
				model.Deserialize(ref data);
				ModelList.Add(model);
			}
		}
	}
}
