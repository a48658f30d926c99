/*
 * Encodes and decodes a protobuf-style byte format: little-endian fixed 32- and 64-bit values,
 * base-128 varints with optional zig-zag, and UTF-8 strings and byte arrays behind a varint
 * length. Each Write method fills a caller-supplied array at index, checks room through
 * VerifySpace before writing, and returns how many bytes it wrote; each Read method returns the
 * bytes consumed, so callers advance their own index by the result. Floats and doubles travel as
 * their IEEE bit patterns through the conversion helpers at the end.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using UnityEngine;

namespace bralania.core
{
    public static class ProtoHelper
    {

        /// <summary>
        /// Inverted in Zag, these masks clear the bit that an arithmetic right shift copies down
        /// from the sign, making the shift act as a logical one.
        /// </summary>
        private const long Int64Msb = unchecked((long)0x8000000000000000L);
        private const int Int32Msb = unchecked((int)0x80000000);
        /// <summary>
        /// Built with the default constructor, so it emits no byte order mark and turns invalid
        /// bytes into replacement characters instead of throwing.
        /// </summary>
        private static readonly UTF8Encoding encoding = new UTF8Encoding();

        #region 写入固定数据(小端编码)

        /// <summary>
        /// Packs the field number and three bits of wire type as (fieldNumber &lt;&lt; 3) | type,
        /// e.g. field 2 with type value 2 gives 18, a single varint byte; ReadTag splits it back.
        /// </summary>
        public static int WriteTag(int fieldNumber, ProtoWireType dataType, byte[] bytes, int index)
        {
            uint tagValue = unchecked((uint)((fieldNumber << 3) | (((int)dataType) & 7)));

            return WriteVariant(tagValue, bytes, index, false);
        }

        /// <summary>
        /// Low byte first, e.g. 0x01020304 is stored as 04 03 02 01.
        /// </summary>
        public static int WriteFixed32(int value, byte[] bytes, int index)
        {
            VerifySpace(4, bytes, index);

            bytes[index] = (byte)value;
            bytes[index + 1] = (byte)(value >> 8);
            bytes[index + 2] = (byte)(value >> 16);
            bytes[index + 3] = (byte)(value >> 24);

            return 4;
        }

        /// <summary>
        /// The cast keeps the bit pattern, so values above int.MaxValue are written unchanged.
        /// </summary>
        public static int WriteFixed32(uint value, byte[] bytes, int index) { return WriteFixed32((int)value, bytes, index); }

        public static int WriteFixed32(float value, byte[] bytes, int index) { return WriteFixed32(Float2Int(value), bytes, index); }

        /// <summary>
        /// Same little-endian order as WriteFixed32, over eight bytes.
        /// </summary>
        public static int WriteFixed64(long value, byte[] bytes, int index)
        {
            VerifySpace(8, bytes, index);
            bytes[index] = (byte)value;
            bytes[index + 1] = (byte)(value >> 8);
            bytes[index + 2] = (byte)(value >> 16);
            bytes[index + 3] = (byte)(value >> 24);
            bytes[index + 4] = (byte)(value >> 32);
            bytes[index + 5] = (byte)(value >> 40);
            bytes[index + 6] = (byte)(value >> 48);
            bytes[index + 7] = (byte)(value >> 56);
            return 8;
        }

        public static int WriteFixed64(ulong value, byte[] bytes, int index) { return WriteFixed64((long)value, bytes, index); }

        public static int WriteFixed64(double value, byte[] bytes, int index) { return WriteFixed64(Double2Long(value), bytes, index); }

        #endregion

        #region 写入变长数据

        public static int WriteVariant(bool value, byte[] bytes, int index, bool zigzag) { return WriteVariant(Convert.ToByte(value), bytes, index, zigzag); }
        public static int WriteVariant(byte value, byte[] bytes, int index, bool zigzag) { return WriteVariant((uint)value, bytes, index, zigzag); }
        /// <summary>
        /// The sbyte widens to int with its sign, so -1 becomes a five-byte varint unless zigzag is
        /// set.
        /// </summary>
        public static int WriteVariant(sbyte value, byte[] bytes, int index, bool zigzag) { return WriteVariant((int)value, bytes, index, zigzag); }
        public static int WriteVariant(int value, byte[] bytes, int index, bool zigzag) { return WriteVariant((uint)value, bytes, index, zigzag); }
        /// <summary>
        /// Emits seven bits per byte, lowest group first, with the high bit set on every byte but
        /// the last; e.g. 300 gives 0xAC (44 | 0x80) then 0x02. The length is computed up front so
        /// space is checked before anything is written.
        /// </summary>
        public static int WriteVariant(uint value, byte[] bytes, int index, bool zigzag)
        {
            // Zig-zag treats the uint as an int, so small negatives become small codes, e.g. -2
            // gives 3.
            if (zigzag) { value = Zig((int)value); }

            int variantLength = ComputeVarint32Length(value);

            VerifySpace(variantLength, bytes, index);

            uint tempValue = 0;

            // A do-while, so zero still writes one byte, 0x00 after the final mask.
            do
            {
                bytes[index++] = (byte)((value & 0x7F) | 0x80);
                tempValue = value >> 7;
                value = tempValue;
            }
            while (tempValue != 0); //为0说明好了，结束

            bytes[index - 1] &= 0x7F; //最后一个不需要取1标识，结束的意思

            return variantLength;
        }

        /// <summary>
        /// A float's bit pattern is usually large, e.g. 1.0f is 0x3F800000 and needs five bytes, so
        /// WriteFixed32 is shorter for most floats.
        /// </summary>
        public static int WriteVariant(float value, byte[] bytes, int index, bool zigzag)
        {
            uint ret = (uint)Float2Int(value);

            return WriteVariant(ret, bytes, index, zigzag);
        }

        /// <summary>
        /// Cast to ulong without zigzag, any negative long has its top bit set and needs all ten
        /// bytes.
        /// </summary>
        public static int WriteVariant(long value, byte[] bytes, int index, bool zigzag) { return WriteVariant((ulong)value, bytes, index, zigzag); }

        public static int WriteVariant(ulong value, byte[] bytes, int index, bool zigzag)
        {
            if (zigzag)
            {
                value = Zig((long)value);
            }

            int variantLength = ComputeVarint64Length(value);

            VerifySpace(variantLength, bytes, index);

            ulong tempValue = 0;

            do
            {
                bytes[index++] = (byte)((value & 0x7F) | 0x80);
                tempValue = value >> 7;
                value = tempValue;
            }
            while (tempValue != 0); //为0说明好了，结束

            bytes[index - 1] &= 0x7F; //最后一个不需要取1标识，结束的意思

            return variantLength;
        }

        public static int WriteVariant(double value, byte[] bytes, int index, bool zigzag)
        {
            ulong ret = (ulong)Double2Long(value);

            return WriteVariant(ret, bytes, index, zigzag);
        }

        #endregion

        #region String与byte[]写入

        /// <summary>
        /// The prefix is the UTF-8 byte count, not the char count, e.g. "é" is one char but two
        /// bytes. An empty string writes just 0x00, and a null string throws on value.Length. The
        /// prefix is written before the payload's space check, so a failure can leave it in the
        /// buffer.
        /// </summary>
        public static int WriteString(string value, byte[] bytes, int index)
        {
            int valLen = value.Length;

            if (valLen == 0)
            {
                return WriteVariant(0, bytes, index, false);
            }
            
            int valueLen = 0;
            int strBLen = encoding.GetByteCount(value);

            valueLen = WriteVariant((uint)strBLen, bytes, index, false);
            index += valueLen;

            VerifySpace(strBLen, bytes, index);

            encoding.GetBytes(value, 0, valLen, bytes, index);
            valueLen += strBLen;

            return valueLen;
        }

        /// <summary>
        /// The varint length precedes a block copy of length bytes; source must hold sourceIndex +
        /// length bytes or Buffer.BlockCopy throws.
        /// </summary>
        public static int WriteBytes(byte[] source, int sourceIndex, byte[] bytes, int index, int length)
        {
            int valueLen = WriteVariant(length, bytes, index, false); //length字段变长数据
            index += valueLen;

            VerifySpace(length, bytes, index);

            Buffer.BlockCopy(source, sourceIndex, bytes, index, length);

            valueLen += length;

            return valueLen;
        }

        public static int WriteBytes(ArraySegment<byte> source, byte[] bytes, int index)
        {
            return WriteBytes(source.Array, source.Offset, bytes, index, source.Count);
        }

        #endregion

        #region 读出固定数据(小端编码)

        /// <summary>
        /// Undoes WriteTag, e.g. 18 gives type 2 and field 2.
        /// </summary>
        public static int ReadTag(byte[] source, int index, out ProtoWireType dataType, out int fieldNumber)
        {
            uint tagValue;

            int readedLength = ReadVariant(source, index, false, out tagValue);

            dataType = (ProtoWireType)(tagValue & 0x7);

            fieldNumber = (int)(tagValue >> 3);

            return readedLength;
        }

        /// <summary>
        /// Nothing checks the array length here, so reading past its end throws
        /// IndexOutOfRangeException; the index++ operands run left to right, which C# guarantees,
        /// so bytes come in order.
        /// </summary>
        public static int ReadFixed32(byte[] source, int index, out int value)
        {
            value = (source[index++] | (source[index++] << 8) | (source[index++] << 16) | (source[index++] << 24));

            return 4;
        }

        public static int ReadFixed32(byte[] source, int index, out uint value)
        {
            int tempValue;
            int readedLen = ReadFixed32(source, index, out tempValue);
            value = (uint)tempValue;

            return readedLen;
        }

        public static int ReadFixed32(byte[] source, int index, out float value)
        {
            int tempValue;
            int readedLen = ReadFixed32(source, index, out tempValue);
            value = Int2Float(tempValue);

            return readedLen;
        }

        /// <summary>
        /// Every byte but the first is widened to long before shifting, since an int shift count of
        /// 32 or more would wrap.
        /// </summary>
        public static int ReadFixed64(byte[] source, int index, out long value)
        {
            value = (source[index++] | ((long)source[index++] << 8) | ((long)source[index++] << 16) | ((long)source[index++] << 24) | ((long)source[index++] << 32) | ((long)source[index++] << 40) | ((long)source[index++] << 48) | ((long)source[index++] << 56));

            return 8;
        }

        public static int ReadFixed64(byte[] source, int index, out ulong value)
        {
            long tempValue;
            int readedLen = ReadFixed64(source, index, out tempValue);
            value = (ulong)tempValue;

            return readedLen;
        }

        public static int ReadFixed64(byte[] source, int index, out double value)
        {
            long tempValue;
            int readedLen = ReadFixed64(source, index, out tempValue);
            value = Long2Double(tempValue);

            return readedLen;
        }

        #endregion

        #region 读出变长数据

        /// <summary>
        /// Any nonzero value reads as true.
        /// </summary>
        public static int ReadVariant(byte[] source, int index, bool zigzag, out bool value) { int tempValue; var readedLen = ReadVariant(source, index, zigzag, out tempValue); value = Convert.ToBoolean(tempValue); return readedLen; }

        /// <summary>
        /// The cast keeps only the low eight bits of the decoded int.
        /// </summary>
        public static int ReadVariant(byte[] source, int index, bool zigzag, out byte value) { int tempValue; var readedLen = ReadVariant(source, index, zigzag, out tempValue); value = (byte)tempValue; return readedLen; }

        public static int ReadVariant(byte[] source, int index, bool zigzag, out sbyte value) { int tempValue; var readedLen = ReadVariant(source, index, zigzag, out tempValue); value = (sbyte)tempValue; return readedLen; }

        /// <summary>
        /// Unrolled 32-bit reader: each byte is read as sbyte, so a negative value means the
        /// continuation bit is set. E.g. AC 02: 0xAC is negative, so result takes 44; 0x02 is not,
        /// so 2 &lt;&lt; 7 is added, giving 300 and a length of 2.
        /// </summary>
        public static int ReadVariant(byte[] source, int index, bool zigzag, out int value)
        {
            int currentIndex = index;
            sbyte byteValue = (sbyte)source[currentIndex++];

            if (byteValue >= 0)
            {
                // One-byte fast path; with zigzag, 1 decodes to -1.
                value = zigzag ? Zag((uint)byteValue) : byteValue;
                return currentIndex - index;
            }

            int result = byteValue & 0x7F;

            if ((byteValue = (sbyte)source[currentIndex++]) >= 0)
            {
                result |= byteValue << 7;
            }
            else
            {
                result |= (byteValue & 0x7F) << 7;

                if ((byteValue = (sbyte)source[currentIndex++]) >= 0)
                {
                    result |= byteValue << 14;
                }
                else
                {
                    result |= (byteValue & 0x7F) << 14;

                    if ((byteValue = (sbyte)source[currentIndex++]) >= 0)
                    {
                        result |= byteValue << 21;
                    }
                    else
                    {
                        result |= (byteValue & 0x7F) << 21;
                        // Only the fifth byte's low four bits fit, landing in bits 28 to 31; its
                        // higher bits shift out.
                        result |= (byteValue = (sbyte)source[currentIndex++]) << 28;

                        if (byteValue < 0)
                        {
                            // Up to five more continuation bytes are skipped, so a ten-byte varint
                            // such as a negative long still reads, its bits above 32 dropped; an
                            // eleventh byte throws.
                            for (int i = 0; i < 5; i++)
                            {
                                if ((sbyte)source[currentIndex++] >= 0)
                                {
                                    value = zigzag ? Zag((uint)result) : result;
                                    return currentIndex - index;
                                }
                            }

                            throw new ArgumentException("无效的Protobuf数据!!");
                        }
                    }
                }
            }

            value = zigzag ? Zag((uint)result) : result;
            return currentIndex - index;
        }

        public static int ReadVariant(byte[] source, int index, bool zigzag, out uint value) { int tempValue; var readedLen = ReadVariant(source, index, zigzag, out tempValue); value = (uint)tempValue; return readedLen; }

        public static int ReadVariant(byte[] source, int index, bool zigzag, out float value) { int tempValue; var readedLen = ReadVariant(source, index, zigzag, out tempValue); value = Int2Float(tempValue); return readedLen; }

        /// <summary>
        /// The cast keeps the bit pattern, so values above long.MaxValue come back negative.
        /// </summary>
        public static int ReadVariant(byte[] source, int index, bool zigzag, out long value) { ulong tempValue; var readedLen = ReadVariant(source, index, zigzag, out tempValue); value = (long)tempValue; return readedLen; }

        /// <summary>
        /// Looping 64-bit reader: each byte's seven low bits are ORed in at shiftCount, which grows
        /// by 7 until a byte without the high bit ends the value.
        /// </summary>
        public static int ReadVariant(byte[] source, int index, bool zigzag, out ulong value)
        {
            int shiftCount = 0;
            value = 0UL;
            var currentIndex = index;

            while (true)
            {
                if (shiftCount >= 64) //long最大才64，超过就是错误格式
                {
                    throw new ArgumentException("无效的Protobuf数据!!");
                }

                byte byteValue = source[currentIndex++]; //关键，指针移动

                //取出低七位
                ulong lowValue = (ulong)((int)byteValue & 0x7f);

                // The tenth byte is shifted by 63, so only its lowest bit survives.
                value |= lowValue << (shiftCount & 63);

                if ((byteValue & 0x80) == 0) //记录可表达最后一位为1.//0x80低八位0x7F之外的1，为1则还有下一个字节码.&符号，有1则不为0，没1则为0
                {
                    // Zag returns a long, which is cast back to keep the bits in the ulong out
                    // parameter.
                    value = (ulong)(zigzag ? Zag(value) : (long)value);
                    return currentIndex - index;
                }

                shiftCount += 7;
            }
        }

        public static int ReadVariant(byte[] source, int index, bool zigzag, out double value) { ulong tempValue; var readedLen = ReadVariant(source, index, zigzag, out tempValue); value = ProtoHelper.Long2Double((long)tempValue); return readedLen; }

        #endregion

        #region 获取String与byte[]

        /// <summary>
        /// A zero length returns string.Empty at once. Otherwise the declared length must fit in
        /// what follows the prefix, and the return is prefix plus payload length.
        /// </summary>
        public static int ReadString(byte[] source, int index, out string value)
        {
            int readedLen;
            int strLen; //目标字符串byte[]长度

            readedLen = ReadVariant(source, index, false, out strLen);

            if (strLen == 0)
            {
                value = string.Empty;

                return readedLen;
            }

            // A negative length comes from a varint beyond int.MaxValue.
            if (strLen < 0 || strLen > source.Length - index - readedLen)
            {
                throw new ArgumentException("无效的Protobuf数据!!");
            }

            value = encoding.GetString(source, readedLen + index, strLen);

            return readedLen + strLen;
        }

        /// <summary>
        /// Like ReadString, but copies the payload into a new array, so the result shares no
        /// storage with source; zero length gives an empty array.
        /// </summary>
        public static int ReadBytes(byte[] source, int sourceIndex, out byte[] bytes)
        {
            int readedLen;
            int rawLen; //目标byte[]长度

            readedLen = ReadVariant(source, sourceIndex, false, out rawLen);

            if (rawLen == 0)
            {
                bytes = new byte[0];

                return readedLen;
            }

            if (rawLen < 0 || rawLen > source.Length - sourceIndex - readedLen)
            {
                throw new ArgumentException("无效的Protobuf数据!!");
            }

            bytes = new byte[rawLen];
            Buffer.BlockCopy(source, sourceIndex + readedLen, bytes, 0, rawLen);

            return readedLen + rawLen;
        }

        #endregion

        #region 内部函数

        /// <summary>
        /// 4 bytes, zig-zag encoded
        /// </summary>
        public static uint Zig(int value)
        {
            // value >> 31 is 0 or -1 by arithmetic shift, so XOR with value << 1 gives 1 → 2, -1 →
            // 1, -2 → 3.
            return (uint)(value << 1 ^ value >> 31);
        }

        /// <summary>
        /// 8 bytes, zig-zag encoded
        /// </summary>
        public static ulong Zig(long value)
        {
            return (ulong)(value << 1 ^ value >> 63);
        }

        static int Zag(uint ziggedValue)
        {
            int value = (int)ziggedValue;

            // -(value & 1) is 0 for even codes and all ones for odd ones, and XOR with the halved
            // value restores the sign, e.g. 3 → -1 ^ 1 = -2 and 4 → 0 ^ 2 = 2.
            return -(value & 0x01) ^ ((value >> 1) & ~ProtoHelper.Int32Msb);
        }

        static long Zag(ulong ziggedValue)
        {
            long value = (long)ziggedValue;
            return -(value & 0x01L) ^ ((value >> 1) & ~ProtoHelper.Int64Msb);
        }

        /// <summary>
        /// Reports only; callers call it before writing so a short buffer is left untouched.
        /// </summary>
        static void VerifySpace(int required, byte[] bytes, int index)
        {
            if (bytes.Length - index < required) //索引安全判断处理
            {
                throw new ArgumentOutOfRangeException("没有足够的空间!!");
            }
        }

        /// <summary>
        /// Each mask tests for bits above the first 7, 14, 21 or 28; e.g. 300 has bit 8 set, so the
        /// first test fails and the second gives 2.
        /// </summary>
        public static int ComputeVarint32Length(uint value) //value按实际一个变长数据记录的字节码(最小7位)拆分下来计算的变长长度
        {
            if ((value & 0xffffff80) == 0)
            {
                return 1;
            }

            if ((value & 0xffffc000) == 0)
            {
                return 2;
            }

            if ((value & 0xffe00000) == 0)
            {
                return 3;
            }

            if ((value & 0xf0000000) == 0)
            {
                return 4;
            }

            return 5;
        }

        /// <summary>
        /// The same test in steps of seven bits; only a value with bit 63 set needs all ten bytes.
        /// </summary>
        public static int ComputeVarint64Length(ulong value)  //value按实际一个变长数据记录的字节码(最小7位)拆分下来计算的变长长度
        {
            if ((value & 0xffffffffffffff80UL) == 0UL)
            {
                return 1;
            }

            if ((value & 0xffffffffffffc000UL) == 0UL)
            {
                return 2;
            }

            if ((value & 0xffffffffffe00000UL) == 0UL)
            {
                return 3;
            }

            if ((value & 0xfffffffff0000000UL) == 0UL)
            {
                return 4;
            }

            if ((value & 0xfffffff800000000UL) == 0UL)
            {
                return 5;
            }

            if ((value & 0xfffffc0000000000UL) == 0UL)
            {
                return 6;
            }

            if ((value & 0xfffe000000000000UL) == 0UL)
            {
                return 7;
            }

            if ((value & 0xff00000000000000UL) == 0UL)
            {
                return 8;
            }

            if ((value & 0x8000000000000000UL) == 0UL)
            {
                return 9;
            }

            return 10;
        }

        /// <summary>
        /// 得到double所对应的long值
        /// </summary>
        public static long Double2Long(double value)
        {
            // Copies the bits through a temporary array in machine byte order; the reverse helpers
            // use the same order, so values round-trip.
            return System.BitConverter.ToInt64(BitConverter.GetBytes(value), 0);
        }

        /// <summary>
        /// 得到float所对应的int值
        /// </summary>
        public static int Float2Int(float value)
        {
            return System.BitConverter.ToInt32(BitConverter.GetBytes(value), 0);
        }

        /// <summary>
        /// 得到long所对应的double值
        /// </summary>
        public static double Long2Double(long value)
        {
            return System.BitConverter.ToDouble(BitConverter.GetBytes(value), 0);
        }

        /// <summary>
        /// 得到int所对应的float值
        /// </summary>
        public static float Int2Float(int value)
        {
            return System.BitConverter.ToSingle(BitConverter.GetBytes(value), 0);
        }

        #endregion
    }
}
