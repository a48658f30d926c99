/*
 * Identifies a wire type, either one of the raw built-in kinds or a user message number. It is
 * used as a dictionary key, so equality and hashing look only at the number and the raw flag;
 * hasSize is carried along but never compared.
 */
using System;
namespace bralania.core {
	public class ProtoExID {
		private int id;
		private bool hasSize;
		private bool raw;
		/// <summary>
		/// NULL is a non-raw ID 0, so Create(0) compares equal to it and also prints as NULL.
		/// </summary>
		public static readonly ProtoExID NULL = new ProtoExID(){
			hasSize = true
		};
		private ProtoExID() {
		}
		public static ProtoExID Create(RawProtoExID rawID) {
			return new ProtoExID(){
				id = RawProtoExIDs.GetID(rawID),
				hasSize = RawProtoExIDs.HasSize(rawID),
				raw = true
			};
		}
		public static ProtoExID Create(int id) {
			return new ProtoExID(){
				id = id,
				hasSize = true,
				raw = false
			};
		}
		public int ID {
			get {
				return this.id;
			}
		}
		public bool HasSize {
			get {
				return this.hasSize;
			}
		}
		public bool Raw {
			get {
				return this.raw;
			}
		}
		public RawProtoExID RawProtoExID {
			get {
				if (!this.raw) {
					throw new Exception("This protoExID is not raw!!");
				}
				return (RawProtoExID)this.id;
			}
		}
		public override int GetHashCode() {
			int num = 17;
			// For ID 3 and raw true: 31*17 + 3 = 530, then 31*530 + 1 = 16431.
			num = 31 * num + this.id;
			return 31 * num + (this.raw ? 1 : 0);
		}
		public override bool Equals(object obj) {
			if (obj is ProtoExID) {
				ProtoExID protoExID = (ProtoExID)obj;
				return this.id == protoExID.id && this.raw == protoExID.raw;
			}
			return false;
		}
		public override string ToString() {
			if (this == ProtoExID.NULL) {
				return "ProtoExID{NULL}";
			}
			return string.Concat(new object[]{
				"ProtoExID{id:",
				this.id,
				", raw:",
				this.raw,
				"}"
			});
		}
		public static bool operator ==(ProtoExID left, ProtoExID right) {
			// Two nulls are equal and a single null is unequal; otherwise reference identity or
			// Equals decides.
			return object.Equals(left, null) == object.Equals(right, null) && (object.ReferenceEquals(left, right) || left.Equals(right));
		}
		public static bool operator !=(ProtoExID left, ProtoExID right) {
			return object.Equals(left, null) != object.Equals(right, null) || (!object.ReferenceEquals(left, right) && !left.Equals(right));
		}
	}
}
