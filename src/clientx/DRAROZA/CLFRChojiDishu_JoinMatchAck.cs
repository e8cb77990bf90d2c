using System.IO;

namespace DRAROZA {
	/// <summary>
	/// 加入比赛 -响应
	/// </summary>
	public sealed class CLFRChojiDishu_JoinMatchAck: INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 11;
		/// <summary>
		/// The body is errcode as one signed byte, then left_gun_num as an Int32. That is five
		/// bytes after the ids.
		/// </summary>
		public const ushort pid = 7;
		/// <summary>
		/// 错误码 0成功，-1 失败.
		/// </summary>
		public sbyte errcode;
		/// <summary>
		/// 剩余次数.
		/// </summary>
		public int left_gun_num;
		public CLFRChojiDishu_JoinMatchAck()
		{
		}
		
		/// <summary>
		/// 写二进制流.
		/// </summary>
		/// <param name='bw'>
		/// 写二进制BinaryWriter.
		/// </param>
		public void toBinary(BinaryWriter bw)
		{
			bw.Write(mid);
			bw.Write(pid);
			bw.Write(errcode);
			bw.Write(left_gun_num);
		}
		
		/// <summary>
		/// 读二进制流.
		/// </summary>
		/// <param name='br'>
		/// 读二进制BinaryReader.
		/// </param>
		public void fromBinary(BinaryReader br)
		{
			try {
				errcode = br.ReadSByte();
				left_gun_num = br.ReadInt32();
			}
            catch (EndOfStreamException e) {
            }
		}
	}
}
