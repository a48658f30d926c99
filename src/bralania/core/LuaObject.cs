/*
 * Wraps a Lua table so C# code can read its fields and call its functions with typed results. Each
 * call passes the table itself as the first argument, the way Lua's colon syntax passes self.
 * Field reads and call results both go through one conversion step, which turns Lua numbers (they
 * arrive as double) into the requested numeric type.
 */
using LuaInterface;
using System;
namespace bralania.core {
	public class LuaObject {
		private LuaTable table;
		private LuaObject() {
		}
		internal static LuaObject Create(LuaTable table) {
			return new LuaObject(){
				table = table
			};
		}
		public T GetVar<T>(string varName) {
			object obj = this.table[varName];
			return (T)((object)this.TypeConvert<T>(obj));
		}
		/// <summary>
		/// A provider argument is replaced by its PObject, so the Lua side gets the wrapped object
		/// rather than the wrapper; other arguments pass through unchanged.
		/// </summary>
		private object[] CallFunc(string funcName, params object[] args) {
			object[] array = new object[args.Length + 1];
			array[0] = this.table;
			for (int i = 0; i < args.Length; i++) {
				object obj = args[i];
				if (obj is BasePObjectProvider) {
					array[i + 1] = ((BasePObjectProvider)obj).PObject;
				}
				else {
					array[i + 1] = obj;
				}
			}
			object[] result = this.table.RawGetFunc(funcName).Call(array);
			return result;
		}
		public T CallFunc<T>(string funcName, params object[] args) {
			object[] array = this.CallFunc(funcName, args);
			if (array != null && array.Length > 0) {
				return this.TypeConvert<T>(array[0]);
			}
			return default(T);
		}
		/// <summary>
		/// Only doubles are converted. Convert rounds to the nearest even value, so 2.5 becomes 2
		/// and 3.5 becomes 4 for int, and out-of-range values throw OverflowException. Anything
		/// else is cast directly and throws InvalidCastException on a type mismatch.
		/// </summary>
		private T TypeConvert<T>(object obj) {
			if (obj == null) {
				return default(T);
			}
			if (obj is double) {
				Type typeFromHandle = typeof(T);
				if (typeFromHandle == typeof(short)) {
					obj = Convert.ToInt16(obj);
				}
				else if (typeFromHandle == typeof(ushort)) {
					obj = Convert.ToUInt16(obj);
				}
				else if (typeFromHandle == typeof(int)) {
					obj = Convert.ToInt32(obj);
				}
				else if (typeFromHandle == typeof(uint)) {
					obj = Convert.ToUInt32(obj);
				}
				else if (typeFromHandle == typeof(float)) {
					obj = Convert.ToSingle(obj);
				}
				else if (typeFromHandle != typeof(double)) {
					if (typeFromHandle == typeof(long)) {
						obj = Convert.ToInt64(obj);
					}
					else if (typeFromHandle == typeof(ulong)) {
						obj = Convert.ToUInt64(obj);
					}
					else if (typeFromHandle == typeof(decimal)) {
						obj = Convert.ToDecimal(obj);
					}
				}
			}
			return (T)((object)obj);
		}
	}
}
