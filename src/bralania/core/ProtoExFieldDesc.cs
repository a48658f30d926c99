/*
 * Describes one serializable value: how to get and set it on its owner, its CLR type, its field
 * ID, its format and its flags. The serializer asks a descriptor which wire ID its type maps to,
 * whether it is a list, a nested message or a primitive, and what default value to fill in. List
 * descriptors produce element descriptors. Message checks go through MessageMapping, so the
 * answers change as types are registered.
 */
using System;
using System.Reflection;
using System.Collections;
using UnityEngine;
namespace bralania.core {
	public class ProtoExFieldDesc {
		/// <summary>
		/// Gives one get/set path over either a field or a property. An accessor made with the
		/// parameterless Create is invalid and throws on any access; it is the kind used for
		/// whole-message and list-element descriptors.
		/// </summary>
		public class FieldAccessor {
			private bool isProperty;
			private FieldInfo fieldInfo;
			private PropertyInfo propertyInfo;
			private bool valid;
			private FieldAccessor() {
			}
			private static readonly object[] P_0 = new object[0];
			/// <summary>
			/// A single-slot argument array shared by every property set; SetValue overwrites its
			/// slot before each invoke.
			/// </summary>
			private static readonly object[] P_1 = new object[1];
			public static FieldAccessor Create() {
				FieldAccessor result = new FieldAccessor();
				return result;
			}
			public static FieldAccessor Create(FieldInfo fieldInfo) {
				FieldAccessor fieldAccessor = new FieldAccessor();
				fieldAccessor.fieldInfo = fieldInfo;
				fieldAccessor.isProperty = false;
				fieldAccessor.valid = true;
				return fieldAccessor;
			}
			public static FieldAccessor Create(PropertyInfo propertyInfo) {
				return new FieldAccessor(){
					propertyInfo = propertyInfo,
					isProperty = true,
					valid = true
				};
			}
			public bool IsValid {
				get {
					return this.valid;
				}
			}
			public object GetValue(object obj) {
				if (!this.valid) {
					throw new Exception("Value is not accessible!!");
				}
				if (this.isProperty) {
					// GetGetMethod without arguments returns only a public getter.
					return this.propertyInfo.GetGetMethod().Invoke(obj, P_0);
				}
				return this.fieldInfo.GetValue(obj);
			}
			public void SetValue(object obj, object value) {
				if (!this.valid) {
					throw new Exception("Value is not accessible!!");
				}
				if (this.isProperty) {
					P_1[0] = value;
					try {
						this.propertyInfo.GetSetMethod().Invoke(obj, P_1);
					}catch(Exception ex) {
						// The exception is logged through Unity's console and then rethrown
						// unchanged to the caller.
						Debug.LogException(ex);
						throw;
					}
					
				}
				else {
					this.fieldInfo.SetValue(obj, value);
				}
			}
		}
		private FieldAccessor accessor;
		private Type fieldType;
		private FieldFormat format;
		private int fieldID;
		private bool isUnpacked;
		private bool explicitType;
		private bool explicitTypeElement;
		private ProtoExFieldDesc() {
		}
		private static readonly Type[] T_0 = new Type[0];
		public static ProtoExFieldDesc Create(PropertyInfo propertyInfo, ProtoExFieldAttribute fieldAttr) {
			return ProtoExFieldDesc.Create(ProtoExFieldDesc.FieldAccessor.Create(propertyInfo), propertyInfo.PropertyType, fieldAttr.FieldID, fieldAttr.Format, fieldAttr.Unpacked, fieldAttr.ExplicitType, fieldAttr.ExplicitTypeElement);
		}
		public static ProtoExFieldDesc Create(FieldInfo fieldInfo, ProtoExFieldAttribute fieldAttr) {
			return ProtoExFieldDesc.Create(ProtoExFieldDesc.FieldAccessor.Create(fieldInfo), fieldInfo.FieldType, fieldAttr.FieldID, fieldAttr.Format, fieldAttr.Unpacked, fieldAttr.ExplicitType, fieldAttr.ExplicitTypeElement);
		}
		/// <summary>
		/// Uses the runtime type of obj, so obj must not be null.
		/// </summary>
		public static ProtoExFieldDesc Create(object obj, int fieldID, FieldFormat format, bool isUnpacked, bool explicitType, bool explicitTypeElement) {
			return ProtoExFieldDesc.Create(ProtoExFieldDesc.FieldAccessor.Create(), obj.GetType(), fieldID, format, isUnpacked, explicitType, explicitTypeElement);
		}
		public static ProtoExFieldDesc Create(ProtoExFieldDesc.FieldAccessor accessor, Type fieldType, int fieldID, FieldFormat format, bool isUnpacked, bool explicitType, bool explicitTypeElement) {
			return new ProtoExFieldDesc(){
				accessor = accessor,
				fieldType = fieldType,
				fieldID = fieldID,
				format = format,
				explicitType = explicitType,
				explicitTypeElement = explicitTypeElement,
				isUnpacked = isUnpacked
			};
		}
		public int FieldID {
			get {
				return this.fieldID;
			}
		}
		public FieldFormat Format {
			get {
				return this.format;
			}
		}
		public bool IsUnpacked {
			get {
				return this.isUnpacked;
			}
		}
		/// <summary>
		/// True only once the field's type has been registered with MessageMapping.
		/// </summary>
		public bool IsMessage {
			get {
				return MessageMapping.Has(this.fieldType);
			}
		}
		public bool IsExplicitType {
			get {
				return this.explicitType;
			}
		}
		public bool IsExplicitTypeElement {
			get {
				return this.explicitTypeElement;
			}
		}
		public MessageInfo GetMessageInfo() {
			return MessageMapping.GetInfo(this.fieldType);
		}
		public object GetValue(object obj) {
			return this.accessor.GetValue(obj);
		}
		public void SetValue(object obj, object value) {
			this.accessor.SetValue(obj, value);
		}
		public bool IsList {
			get {
				// A list here is a concrete class that implements IList and is not an array:
				// List<int> qualifies, while int[] and interface types do not.
				if (!typeof(IList).IsAssignableFrom(this.fieldType)) {
					return false;
				}
				if (!this.fieldType.IsClass || this.fieldType.IsAbstract || this.fieldType.IsArray) {
					return false;
				}
				return true;
			}
		}
		public bool IsMap {
			get {
				return false;
			}
		}
		public bool IsRaw {
			get {
				// Follows the ID chosen by GetProtoExID, so a type that maps to NULL reports the
				// NULL ID's flag.
				return this.GetProtoExID().Raw;
			}
		}
		public ProtoExFieldDesc CreateListItemDesc() {
			if (!this.IsList) {
				throw new Exception("Is not List!!");
			}
			// The element type comes from the field type's own first generic argument; a list
			// class with no generic arguments throws here.
			Type type = this.fieldType.GetGenericArguments()[0];
			// The element descriptor has no accessor and field ID 0, inherits format and packing,
			// and uses the element-explicit flag for both of its own explicit flags.
			return ProtoExFieldDesc.Create(ProtoExFieldDesc.FieldAccessor.Create(), type, 0, this.format, this.isUnpacked, this.IsExplicitTypeElement, this.IsExplicitTypeElement);
		}
		public ProtoExFieldDesc CreateMapKeyDesc() {
			// IsMap is always false, so both map helpers throw on every call.
			if (!this.IsMap) {
				throw new Exception("Is not Map!!");
			}
			return null;
		}
		public ProtoExFieldDesc CreateMapValueDesc() {
			if (!this.IsMap) {
				throw new Exception("Is not Map!!");
			}
			return null;
		}
		/// <summary>
		/// Types are tested in a fixed order: primitives, string and byte[], then lists, then
		/// registered messages. Signed and unsigned types of one width share an ID, so byte and
		/// sbyte both give BYTE. Anything unmatched gives NULL.
		/// </summary>
		public ProtoExID GetProtoExID() {
			if (this.fieldType == typeof(bool)) {
				return RawProtoExIDs.ToProtoExID(RawProtoExID.BOOLEAN);
			}
			if (this.fieldType == typeof(char)) {
				return RawProtoExIDs.ToProtoExID(RawProtoExID.CHAR);
			}
			if (this.fieldType == typeof(sbyte)) {
				return RawProtoExIDs.ToProtoExID(RawProtoExID.BYTE);
			}
			if (this.fieldType == typeof(byte)) {
				return RawProtoExIDs.ToProtoExID(RawProtoExID.BYTE);
			}
			if (this.fieldType == typeof(short)) {
				return RawProtoExIDs.ToProtoExID(RawProtoExID.SHORT);
			}
			if (this.fieldType == typeof(ushort)) {
				return RawProtoExIDs.ToProtoExID(RawProtoExID.SHORT);
			}
			if (this.fieldType == typeof(int)) {
				return RawProtoExIDs.ToProtoExID(RawProtoExID.INT);
			}
			if (this.fieldType == typeof(uint)) {
				return RawProtoExIDs.ToProtoExID(RawProtoExID.INT);
			}
			if (this.fieldType == typeof(long)) {
				return RawProtoExIDs.ToProtoExID(RawProtoExID.LONG);
			}
			if (this.fieldType == typeof(ulong)) {
				return RawProtoExIDs.ToProtoExID(RawProtoExID.LONG);
			}
			if (this.fieldType == typeof(float)) {
				return RawProtoExIDs.ToProtoExID(RawProtoExID.FLOAT);
			}
			if (this.fieldType == typeof(double)) {
				return RawProtoExIDs.ToProtoExID(RawProtoExID.DOUBLE);
			}
			if (this.fieldType == typeof(string)) {
				return RawProtoExIDs.ToProtoExID(RawProtoExID.STRING);
			}
			if (this.fieldType == typeof(byte[])) {
				return RawProtoExIDs.ToProtoExID(RawProtoExID.BYTES);
			}
			if (this.IsList) {
				return RawProtoExIDs.ToProtoExID(RawProtoExID.REPEATED);
			}
			if (this.IsMap) {
				return RawProtoExIDs.ToProtoExID(RawProtoExID.MAP);
			}
			if (MessageMapping.Has(this.fieldType)) {
				return MessageMapping.GetInfo(this.fieldType).ProtoExID;
			}
			return ProtoExID.NULL;
		}
		/// <summary>
		/// Each type returns a boxed value of its own type, so a reflective set passes the type check.
		/// </summary>
		public object GetDefaultValue() {
			if (this.fieldType == typeof(bool)) {
				return false;
			}
			if (this.fieldType == typeof(char)) {
				return '0';
			}
			if (this.fieldType == typeof(sbyte)) {
				return (sbyte)0;
			}
			if (this.fieldType == typeof(byte)) {
				return (byte)0;
			}
			if (this.fieldType == typeof(short)) {
				return (short)0;
			}
			if (this.fieldType == typeof(ushort)) {
				return (ushort)0;
			}
			if (this.fieldType == typeof(int)) {
				return 0;
			}
			if (this.fieldType == typeof(uint)) {
				return 0u;
			}
			if (this.fieldType == typeof(long)) {
				return 0L;
			}
			if (this.fieldType == typeof(ulong)) {
				return 0uL;
			}
			if (this.fieldType == typeof(float)) {
				return 0f;
			}
			if (this.fieldType == typeof(double)) {
				return 0.0;
			}
			if (this.fieldType == typeof(string)) {
				return string.Empty;
			}
			if (this.fieldType == typeof(byte[])) {
				return new byte[0];
			}
			if (this.IsList) {
				// Lists are built through their public parameterless constructor, so each call
				// returns a new empty list.
				object[] args = null;
				return this.fieldType.GetConstructor(T_0).Invoke(args);
			}
			if (this.IsMap) {
				return null;
			}
			if (MessageMapping.Has(this.fieldType)) {
				// Registered message types get a fresh instance from their factory.
				return MessageMapping.GetInfo(this.fieldType).Creater();
			}
			return null;
		}
		/// <summary>
		/// Valid means the type maps to a known wire ID, as GetProtoExID decides.
		/// </summary>
		public bool IsValid {
			get {
				return this.GetProtoExID() != ProtoExID.NULL;
			}
		}
	}
}
