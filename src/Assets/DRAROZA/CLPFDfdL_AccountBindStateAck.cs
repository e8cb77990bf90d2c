/*
 * Encodes and decodes one message holding a status byte and a counted list of signed-byte codes.
 * toBinary writes the ushort mid and pid header, then errcode, the count and each code. fromBinary
 * reads only the body, so the reader must already be past the four header bytes. Counts above 20
 * are rejected in both directions.
 */
using System;
using System.IO;

namespace DRAROZA
{
    public sealed class CLPFDfdL_AccountBindStateAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 153;
        /// <summary>
        /// [0->成功]
        /// </summary>
        public sbyte errcode;
        /// <summary>
        /// bind_type_array长度
        /// </summary>
        public sbyte bind_type_length;
        /// <summary>
        /// [账号绑定类型列表,如下：
        /// 1 微信
        /// 2 QQ
        /// 3 微博
        /// 4 推特
        /// 5 FaceBook
        /// 6 手机号
        /// 7 邮箱
        /// 8 Snapchat
        /// 9 Instagram
        /// 10 Apple ID
        /// 30 TapTap
        /// ]
        /// </summary>
        public sbyte[] bind_type_array;
        /// <summary>
        /// bind_type_array的最大允许长度 = 20
        /// </summary>
        public const int bind_type_array_max_length = 20;

        public CLPFDfdL_AccountBindStateAck() { }

        /// <summary>
        /// With errcode 0 and three codes the output is 2 + 2 + 1 + 1 + 3 = 9 bytes, all single
        /// bytes after the two little-endian ushorts.
        /// </summary>
        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_AccountBindStateAck.mid);
            bw.Write(CLPFDfdL_AccountBindStateAck.pid);
            bw.Write(this.errcode);
            bw.Write(this.bind_type_length);
            // The count is checked only after it has been written. A negative count passes this
            // test, and the loop below then writes no codes.
            if(bind_type_length > bind_type_array_max_length)
            {
                throw new Exception(string.Format("CLPFDfdL_AccountBindStateAck.bind_type_array数组长度超过规定限制，期望:{0} 实际:{1}", bind_type_array_max_length, bind_type_length));
            }

            // Codes are taken by the stored count, not by the array length, so bind_type_array
            // must hold at least bind_type_length entries.
            for(int i = 0; i < this.bind_type_length; ++i)
            {
                bw.Write(this.bind_type_array[i]);
            }
        }

        public void fromBinary(BinaryReader br)
        {
            // If the stream ends early, reading stops without an error. Any array slots not yet
            // read keep the value 0.
            try
            {
                this.errcode = br.ReadSByte();
                this.bind_type_length = br.ReadSByte();
                // A count outside 0..20 raises a plain Exception. The EndOfStreamException handler
                // does not catch it, so it reaches the caller.
                if(bind_type_length < 0 || bind_type_length > bind_type_array_max_length)
                {
                    throw new Exception(string.Format("CLPFDfdL_AccountBindStateAck.bind_type_array数组长度超过规定限制，期望:{0} 实际:{1}", bind_type_array_max_length, bind_type_length));
                }
                this.bind_type_array = new sbyte[this.bind_type_length];
                for(int i = 0; i < bind_type_array.Length; ++i)
                {
                    bind_type_array[i] = br.ReadSByte();
                }
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
