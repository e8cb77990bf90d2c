/*
 * Reply to a guild info query. toBinary writes the header words 2 and 62, errcode, the nested
 * guild info, a member count with up to 100 member records, and finally the player's job as four
 * bytes. fromBinary reads these in the same order from a stream already past the header, so job
 * can only be found after every member record has been consumed.
 */
using System;
using System.IO;

namespace DRAROZA
{    /// <summary>
     /// 查询协会信息 应答
     /// </summary>
    public sealed class CLPFDfdL_GuildQueryInfoAck : INetProtocol
    {
        /// <summary>
        /// 协议主命令
        /// </summary>
        public const ushort mid = (ushort)2;
        /// <summary>
        /// 协议子命令
        /// </summary>
        public const ushort pid = (ushort)62;

        /// <summary>
        /// 错误码
        /// </summary>
        public sbyte errcode;
        /// <summary>
        /// 协会信息
        /// </summary>
        public CLPFDfdL_GuildInfo info;
        /// <summary>
        /// 当前成员数
        /// </summary>
        public int members_len;
        public const int members_array_max_length = 100;
        /// <summary>
        /// 协会成员
        /// </summary>
        public CLPFDfdL_GuildMember[] members_array; 
		
        /// <summary>
        /// 玩家在协会里的职位
        /// </summary>
        public int job;
    

        /// <summary>
        /// 序列化协议
        /// </summary>
        public void toBinary(BinaryWriter bw)
        {
            bw.Write((ushort)2);
            bw.Write((ushort)62);
            bw.Write(errcode);
            // info and every members_array entry up to members_len must be non-null, since each
            // one's own toBinary is called.
            info.toBinary(bw);
            bw.Write(members_len);
            if (members_len > members_array_max_length)
            {
                throw new Exception(string.Format("CLPFDfdL_GuildQueryInfoAck.members_array数组长度超过规定限制，期望:100 实际:{0}",members_len));
            }
            for (int i = 0;i < members_len;i ++)
            {
                members_array[i].toBinary(bw);
            }
			
            // job comes after the variable-length member list, so its offset depends on how many
            // members were written and on their sizes.
            bw.Write(job);
            }

        /// <summary>
        /// 反序列化协议
        /// </summary>
        public void fromBinary(BinaryReader br)
        {
            try
            {
                errcode = br.ReadSByte();
                info = new CLPFDfdL_GuildInfo();
                info.fromBinary(br);
                members_len = br.ReadInt32();
                // A count outside 0 to 100 throws a general Exception, which is not caught by the
                // EndOfStreamException handler below.
                if (members_len < 0 || members_len > members_array_max_length)
                {
                    throw new Exception(string.Format("CLPFDfdL_GuildQueryInfoAck.members_array数组长度超过规定限制，期望:100 实际:{0}",members_len));
                }
                members_array = new CLPFDfdL_GuildMember[members_len];
                for (int i = 0;i < members_array.Length; i ++)
                {
                    members_array[i] = new CLPFDfdL_GuildMember();
                    members_array[i].fromBinary(br);
                }
				
                job = br.ReadInt32();
                
            }catch(EndOfStreamException e)
            {
            }
        }
    }
}
