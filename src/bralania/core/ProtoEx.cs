/*
 * Entry points for writing and reading registered messages. Writing encodes an extended tag for
 * the message's ID into the scratch buffer and appends those bytes to the output list; the schema
 * produced for that tag then writes the body after it. Reading decodes the tag, rejects
 * unregistered IDs and hands the rest to the schema. Both directions return the number of bytes
 * they handled.
 */
using System;
namespace bralania.core {
	public static class ProtoEx {
		public static int Serialize(object message, byte[] buffer, int index, ref BytesList data) {
			if (data == null) {
				data = new BytesList();
			}
			Type type = message.GetType();
			if (!MessageMapping.Has(type)) {
				throw new ArgumentException("Not supported message!! " + message);
			}
			MessageInfo info = MessageMapping.GetInfo(type);
			return ProtoEx.InnerSerialize(message, info, buffer, index, ref data);
		}
		/// <summary>
		/// Lookup uses the static type T, not the runtime type. A derived instance is therefore
		/// written with T's mapping, and T itself must be registered.
		/// </summary>
		public static int Serialize<T>(T message, byte[] buffer, int index, ref BytesList data) {
			if (data == null) {
				data = new BytesList();
			}
			Type typeFromHandle = typeof(T);
			if (!MessageMapping.Has(typeFromHandle)) {
				throw new ArgumentException("Not supported message!! " + message);
			}
			MessageInfo info = MessageMapping.GetInfo(typeFromHandle);
			return ProtoEx.InnerSerialize(message, info, buffer, index, ref data);
		}
		public static int Serialize(object message, ref BytesList data) {
			// A fresh 2048-byte scratch buffer is allocated on every call.
			return ProtoEx.Serialize(message, new byte[2048], 0, ref data);
		}
		public static int Serialize<T>(T message, ref BytesList data) {
			return ProtoEx.Serialize<T>(message, new byte[2048], 0, ref data);
		}
		private static int InnerSerialize(object message, MessageInfo messageInfo, byte[] buffer, int index, ref BytesList data) {
			ProtoExFieldDesc messageDesc = messageInfo.MessageDesc;
			ProtoExTag tag = ProtoExTag.Create(messageInfo.ProtoExID, messageDesc.IsExplicitType, messageDesc.Format, messageDesc.FieldID);
			ProtoExSchema schema = ProtoExSchemaFactory.INS.Produce(tag, messageInfo.MessageDesc);
			int num = ProtoExHelper.WriteExTag(tag, buffer, index);
			data.Add(buffer, index, num);
			// The schema's count covers only the body, so the tag length is added; for example, a
			// 2-byte tag and a 10-byte body return 12.
			return schema.Serialize(tag, message, data, buffer, index + num) + num;
		}
		public static int Deserialize(byte[] data, int index, out object result) {
			return ProtoEx.Deserialize(data, index, null, out result);
		}
		public static int Deserialize<T>(byte[] data, int index, out T result) {
			return ProtoEx.Deserialize<T>(data, index, default(T), out result);
		}
		public static int Deserialize(byte[] data, int index, object obj, out object result) {
			return ProtoEx.Deserialize<object>(data, index, obj, out result);
		}
		public static int Deserialize<T>(byte[] data, int index, T obj, out T result) {
			int num = index;
			ProtoExTag tag;
			num += ProtoExHelper.ReadExTag(data, num, out tag);
			if (!MessageMapping.Has(tag.ID)) {
				throw new NotSupportedException("Not supported type!! " + tag.ID);
			}
			// No descriptor is passed here, so the schema is chosen from the decoded tag alone.
			ProtoExSchema schema = ProtoExSchemaFactory.INS.Produce(tag, null);
			object obj2 = obj;
			num += schema.Deserialize(tag, data, num, ref obj2);
			result = (T)((object)obj2);
			// Returns the number of bytes consumed from index, not the end position.
			return num - index;
		}
	}
}
