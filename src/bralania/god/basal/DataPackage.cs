/*
 * Reassembles one framed packet from socket chunks that may split it anywhere: a header of sign
 * bytes, one option byte and a four-byte big-endian body length, followed by that many body bytes.
 * The caller passes each received segment to Fill, advancing its offset by the returned count,
 * until IsFillOK is true. ProcessHead decodes the header once it is complete, and Unpack then
 * deserializes the body. An instance has no reset: once the body is complete, further Fill calls
 * consume nothing, so a new DataPackage is needed for the next packet.
 */
using bralania.core;
using System;

namespace bralania.god.basal
{
    /// <summary>
    /// 数据包装器.
    /// 数据包组成:
    /// [包头(固定头标识)]-[操作(1个字节<0-255>)]-[包体长度(4个字节 用于读取包体数据的大小,因为最大发送数据包不能大约2的16次方<65535>,总数据还没发送满的话,只能发送缓存区大小的数据,所以需要存储包头大小用于数据读取)]-[包体数据(可变长度)]
    /// [head,确定是否是一次正常的包头请求]-[option(操作)]-[body-length(包体长度)]-[body]
    /// 在包的组合/拆分过程中,不要认为发送的是一个整包
    /// 前面我们提到socket数据接受在缓冲区大小受限,所以包数据可能要分多次接受
    /// 应该考虑一个包中有部分数据,但是包体没有接受完整
    /// 需要分多次进行包处理,在进行组合
    /// 粘包不用担心,依旧使用GodConmunication.GetUnpackNumber 进行获取发送,但是需要注意在网络通信时
    /// 因为组包过程需要分多次process method,分多次接受等,根据电脑网络情况不同,会有一段时间才会组成
    /// 一个完整的包
    /// </summary>
    public class DataPackage : IDisposable
    {
        private enum FillState
        {
            NONE,
            HEAD_OK,
            BODY_OK
        }

        /// <summary>
        /// Sized to the sign bytes plus 5 more: one option byte and four length bytes.
        /// </summary>
        private byte[] headBuffer = new byte[GodNetValues.DP_HEARD_SIGN.Length + 5]; //包头缓冲.
        private int headIndex; //包头接受位置.
        private byte[] bodyBuffer; //包体缓冲
        private int bodyIndex; //包体接收位置.
        private FillState state; //填充数据的状态.
        private string sign; //标识符.
        private byte option; //操作编号.
        private int bodySize; //包体大小.
        public DataPackage()
        {
        }

        /// <summary>
        /// 填充对话.
        /// </summary>
        /// <returns></returns>
        public int Fill(ArraySegment<byte> bytes, int offset)
        {
            // Returns how many bytes from the segment, starting at offset, went into this packet;
            // any bytes after that belong to the next one. For example, with a 4-byte sign the
            // header is 9 bytes: a 6-byte chunk returns 6, and the next chunk first supplies the
            // remaining 3 header bytes and then body bytes.
            if (bytes.Count - offset == 0)
                return 0;
            int readNumber = 0;
            //首先判断包头是否已经读取.
            if (state == FillState.NONE)
            {
                var willCopyCount = Math.Min(bytes.Count - offset, headBuffer.Length - headIndex); //得到两者最小值.
                Buffer.BlockCopy(bytes.Array, bytes.Offset + offset, headBuffer, headIndex, willCopyCount);
                headIndex += willCopyCount;
                readNumber += willCopyCount;
                if (headIndex == headBuffer.Length)
                {
                    ProcessHead();
                    // The body buffer starts empty and grows only as body bytes arrive.
                    bodyBuffer = new byte[0];
                    state = FillState.HEAD_OK;
                }
            }
            // Returns early when the header used up the whole chunk; body bytes can only come from
            // a later call.
            if (readNumber >= bytes.Count - offset)
                return readNumber;

            if (state == FillState.HEAD_OK)
            {
                var willCopyCount = Math.Min(bytes.Count - offset - readNumber, bodySize - bodyIndex); //得到两者最小值.
                var required = bodyIndex + willCopyCount;
                if (required > bodyBuffer.Length)
                    Array.Resize(ref bodyBuffer, Math.Min(bodySize, Math.Max(required, bodyBuffer.Length * 2)));
                Buffer.BlockCopy(bytes.Array, bytes.Offset + offset + readNumber, bodyBuffer, bodyIndex, willCopyCount);
                bodyIndex += willCopyCount;
                readNumber += willCopyCount;
                if (bodyIndex == bodySize)
                {
                    state = FillState.BODY_OK;
                }
            }

            return readNumber;
        }

        /// <summary>
        /// 是否读取成功.
        /// </summary>
        public bool IsFillOK()
        {
            return state == FillState.BODY_OK;
        }

        /// <summary>
        /// Meaningful only once IsFillOK is true; it hands the whole body buffer, from index 0, to
        /// ProtoEx.Deserialize.
        /// </summary>
        public void Unpack<T>(ref T result)
        {
            ProtoEx.Deserialize(bodyBuffer, 0, out result);
        }
        public string Sign
        {
            get { return sign; }
        }

        public byte Option
        {
            get { return option; }
        }

        private void ProcessHead()
        {
            var pos = 0;
            // The sign is kept as BitConverter.ToString text (hyphen-separated hex pairs), not as
            // raw bytes.
            sign = BitConverter.ToString(headBuffer, pos, GodNetValues.DP_HEARD_SIGN.Length);

            pos = GodNetValues.DP_HEARD_SIGN.Length;
            option = headBuffer[pos];

            pos += 1;
            // The length travels big-endian, so on little-endian hosts those four bytes are
            // flipped in place inside headBuffer before conversion.
            if (BitConverter.IsLittleEndian)
                Array.Reverse(headBuffer, pos, 4);
            bodySize = BitConverter.ToInt32(headBuffer, pos);
            // A negative length is rejected here, so the exception surfaces from the Fill call
            // that completed the header.
            if (bodySize < 0)
                throw new FormatException("invalid body size: " + bodySize);
        }

        /// <summary>
        /// Nulls the buffers, so the instance cannot be filled or unpacked afterwards.
        /// </summary>
        public void Dispose()
        {
            sign = null;
            headBuffer = null;
            bodyBuffer = null;
        }
    }
}
