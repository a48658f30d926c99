/*
 * Holds what registration learned about one message type: its wire ID, a descriptor for the whole
 * message, a factory for new instances, and descriptors for its tagged members in the order they
 * were added.
 */
using System;
namespace bralania.core {
	public sealed class MessageInfo {
		private ProtoExID protoExID;
		private Func<object> creater;
		private ProtoExFieldDesc messageDesc;
		private System.Collections.Generic.List<ProtoExFieldDesc> fieldDescList;
		private MessageInfo() {
		}
		public ProtoExID ProtoExID {
			get {
				return this.protoExID;
			}
		}
		public ProtoExFieldDesc MessageDesc {
			get {
				return this.messageDesc;
			}
		}
		public Func<object> Creater {
			get {
				return this.creater;
			}
		}
		public System.Collections.Generic.IList<ProtoExFieldDesc> FieldDescList {
			get {
				return this.fieldDescList;
			}
		}
		public static MessageInfo Create(ProtoExID protoExID, ProtoExFieldDesc messageDesc, Func<object> creater) {
			return new MessageInfo(){
				protoExID = protoExID,
				creater = creater,
				messageDesc = messageDesc
			};
		}
		public void AddFieldDesc(ProtoExFieldDesc fieldDesc) {
			// The list is created on first use, so FieldDescList stays null for a type with no
			// tagged members.
			if (this.fieldDescList == null) {
				this.fieldDescList = new System.Collections.Generic.List<ProtoExFieldDesc>();
			}
			this.fieldDescList.Add(fieldDesc);
		}
	}
}
