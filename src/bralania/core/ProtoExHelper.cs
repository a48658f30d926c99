/*
 * Reads and writes the tags that come before encoded values, each as one or two varints through
 * ProtoHelper. The packed form folds an ID, a two-bit format and a raw flag into one integer. In
 * the tag-object and repeated-tag forms, ProtoExTag and ProtoExRepTag supply the integers, and
 * these methods just write or read them in order.
 */
using System;
namespace bralania.core {
	public static class ProtoExHelper {
		public static int WriteExTag(int protoExID, FieldFormat format, bool raw, byte[] bytes, int index) {
			// Bit layout from the low bit up: the not-raw flag, two format bits, then the ID. For
			// ID 5, format value 1 and not raw: ((5<<2)|1)<<1|1 = 43. Reading 43 back gives raw
			// false, format 1 and ID 5.
			int num = (protoExID << 2 | (int)format) << 1 | Convert.ToInt32(!raw);
			return ProtoHelper.WriteVariant(num, bytes, index, false);
		}
		public static int ReadExTag(byte[] source, int index, out int protoExID, out FieldFormat format, out bool raw) {
			int result;
			int num = ProtoHelper.ReadVariant(source, index, false, out result);
			int num2 = result & 1;
			raw = !Convert.ToBoolean(result & 1);
			result >>= 1;
			int num3 = result & 3;
			// A two-bit value that names no FieldFormat member falls back to DEFAULT.
			if (Enum.IsDefined(typeof(FieldFormat), num3)) {
				format = (FieldFormat)num3;
			}
			else {
				format = FieldFormat.DEFAULT;
			}
			protoExID = result >> 2;
			return num;
		}
		public static int WriteExTag(ProtoExTag tag, byte[] buffer, int index) {
			int num = 0;
			int leftValue = tag.GetLeftValue();
			num += ProtoHelper.WriteVariant(leftValue, buffer, index, false);
			int rightValue = tag.GetRightValue();
			num += ProtoHelper.WriteVariant(rightValue, buffer, index + num, false);
			return num;
		}
		public static int ReadExTag(byte[] source, int index, out ProtoExTag tag) {
			int num = index;
			int leftValue;
			num += ProtoHelper.ReadVariant(source, num, false, out leftValue);
			int rightValue;
			num += ProtoHelper.ReadVariant(source, num, false, out rightValue);
			tag = ProtoExTag.Create(leftValue, rightValue);
			// Returns the combined length of both varints.
			return num - index;
		}
		public static int WriteRepeatedTag(ProtoExRepTag rTag, byte[] buffer, int index) {
			int tagValue = rTag.GetTagValue();
			int num = ProtoHelper.WriteVariant(tagValue, buffer, index, false);
			return num;
		}
		public static int ReadRepeatedTag(byte[] source, int index, out ProtoExRepTag rTag) {
			int tagValue;
			int num = ProtoHelper.ReadVariant(source, index, false, out tagValue);
			rTag = ProtoExRepTag.Create(tagValue);
			return num;
		}
	}
}
