/*
 * Pairs a boxed buff status value with its BuffStatusType; values of one type are combined by that
 * type's OverlayValue and read back through casts to int, bool or string.
 */
using System;

namespace bralania.god.skill
{
	public struct BuffStatusValue
	{
		private BuffStatusType type;

		private object value;

		public BuffStatusValue(object value, BuffStatusType type)
		{
			this.value = value;
			this.type = type;
		}

		/// <summary>
		/// This is an unboxing cast, so the stored value must be exactly of type T, or an
		/// InvalidCastException is thrown.
		/// </summary>
		public T To<T>()
		{
			return (T)value;
		}

		public static BuffStatusValue operator +(BuffStatusValue l, BuffStatusValue r)
		{
			if (l.type != r.type)
			{
				throw new ArgumentException("两个Buff状态值得类型不一致!");
			}

			var type = l.type;
			var value = type.OverlayValue(l.value, r.value);
			return new BuffStatusValue(value, type);
		}

		public static implicit operator int(BuffStatusValue value)
		{
			return value.To<int>();
		}

		public static implicit operator bool(BuffStatusValue value)
		{
			return value.To<bool>();
		}

		public static implicit operator string(BuffStatusValue value)
		{
			return value.To<string>();
		}
	}
}
