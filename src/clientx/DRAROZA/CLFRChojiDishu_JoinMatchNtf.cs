using System.IO;

namespace DRAROZA {
	/// <summary>
	/// 加入比赛 -通知
	/// </summary>
	public sealed class CLFRChojiDishu_JoinMatchNtf: INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 11;
		/// <summary>
		/// The body is seat_id then left_gun_num, both Int32. Per the field comment, a left_gun_num
		/// of -1 marks no limit rather than none left.
		/// </summary>
		public const ushort pid = 8;
		/// <summary>
		/// 玩家加入的位置.
		/// </summary>
		public int seat_id;
		/// <summary>
		/// 剩余次数. -1标识无限制.
		/// </summary>
		public int left_gun_num;
		public CLFRChojiDishu_JoinMatchNtf()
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
			bw.Write(seat_id);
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
				seat_id = br.ReadInt32();
				left_gun_num = br.ReadInt32();
			}
            catch (EndOfStreamException e) {
            }
		}
	}
}
