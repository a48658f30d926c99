/*
 * Registers message types by reflection and looks them up either by wire ID or by CLR type.
 * RegistType builds a MessageInfo from the type's contract attribute and its tagged public fields
 * and properties, then stores the same object in both static dictionaries. The serializer and
 * field descriptors query these tables, so a type must be registered before any message of it is
 * written or read.
 */
using System.Reflection;
using System.Collections.Generic;
using System;
namespace bralania.core {
	public static class MessageMapping {
		private static System.Collections.Generic.Dictionary<ProtoExID, MessageInfo> cache = new System.Collections.Generic.Dictionary<ProtoExID, MessageInfo>();
		private static System.Collections.Generic.Dictionary<Type,MessageInfo> cache2 = new Dictionary<Type, MessageInfo>();
		private class TypeCreater {
			private Type type;
			public TypeCreater(Type type) {
				this.type = type;
			}
			private static readonly Type[] TS = new Type[0];
			/// <summary>
			/// GetConstructor with an empty type array finds the public parameterless constructor.
			/// A type without one still registers, but fails here when an instance is created.
			/// </summary>
			public object Create() {
				object[] array = null;
				return this.type.GetConstructor(TS).Invoke(array);
			}
		}
		public static void RegistType(Type type, ProtoExID protoExID = null) {
			if (protoExID == null) {
				Attribute attribute = Attribute.GetCustomAttribute(type, typeof(ProtoExContractAttribute));
				ProtoExContractAttribute protoExContractAttribute;
				if (attribute != null) {
					protoExContractAttribute = (ProtoExContractAttribute)attribute;
				}
				else {
					throw new ArgumentException("Type must be ProtoExContract!!");
				}
				protoExID = protoExContractAttribute.ProtoExID;
			}
			// Only the ID is checked for duplicates. Registering a type again under a new ID
			// replaces its entry in the type table, while the old ID stays in the ID table.
			if (MessageMapping.cache.ContainsKey(protoExID)) {
				throw new ArgumentException("Registration repeated!! " + protoExID);
			}
			// The descriptor for the message as a whole has no member accessor, field ID 0, the
			// default format, packing off and both explicit-type flags set.
			ProtoExFieldDesc messageDesc = ProtoExFieldDesc.Create(ProtoExFieldDesc.FieldAccessor.Create(), type, 0, FieldFormat.DEFAULT, false, true, true);
			MessageInfo value = MessageInfo.Create(protoExID, messageDesc, new Func<object>(new MessageMapping.TypeCreater(type).Create));
			// Fields are added before properties; within each group the order is whatever
			// reflection returns.
			FieldInfo[] fields = type.GetFields();
			FieldInfo[] array = fields;
			for (int i = 0; i < array.Length; i++) {
				FieldInfo fieldInfo = array[i];
				Attribute attribute2 = Attribute.GetCustomAttribute(fieldInfo, typeof(ProtoExFieldAttribute));
				if (attribute2 != null) {
					ProtoExFieldAttribute fieldAttr = (ProtoExFieldAttribute)attribute2;
					ProtoExFieldDesc fieldDesc = ProtoExFieldDesc.Create(fieldInfo, fieldAttr);
					value.AddFieldDesc(fieldDesc);
				}
			}
			PropertyInfo[] properties = type.GetProperties();
			PropertyInfo[] array2 = properties;
			for (int j = 0; j < array2.Length; j++) {
				PropertyInfo propertyInfo = array2[j];
				Attribute attribute3 = Attribute.GetCustomAttribute(propertyInfo, typeof(ProtoExFieldAttribute));
				if (attribute3 != null) {
					ProtoExFieldAttribute fieldAttr2 = (ProtoExFieldAttribute)attribute3;
					ProtoExFieldDesc fieldDesc2 = ProtoExFieldDesc.Create(propertyInfo, fieldAttr2);
					value.AddFieldDesc(fieldDesc2);
				}
			}
			MessageMapping.cache[protoExID] = value;
			cache2[type] = value;
		}
		public static MessageInfo GetInfo(ProtoExID protoExID) {
			if (!MessageMapping.Has(protoExID)) {
				return null;
			}
			return MessageMapping.cache[protoExID];
		}
		public static MessageInfo GetInfo(Type type) {
			if (!MessageMapping.Has(type)) {
				return null;
			}
			return MessageMapping.cache2[type];
		}
		public static bool Has(ProtoExID protoExID) {
			return MessageMapping.cache.ContainsKey(protoExID);
		}
		public static bool Has(Type type) {
			return MessageMapping.cache2.ContainsKey(type);
		}
		public static void Clear() {
			MessageMapping.cache.Clear();
			cache2.Clear();
		}
	}
}
