using System.IO;

namespace DRAROZA {
	/// <summary>
	/// 玩家离开房间的通知.
	/// </summary>
	public sealed class CLFRChojiDishu_PlayerLeaveNtf: INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 11;
		/// <summary>
		/// pid and mid are both 11 here. They are still separate fields, written in the order mid,
		/// pid.
		/// </summary>
		public const ushort pid = 11;
		/// <summary>
		/// 离开的玩家的座位.
		/// </summary>
		public int seat_id;
		public CLFRChojiDishu_PlayerLeaveNtf()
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
			}
            catch (EndOfStreamException e) {
            }
		}
	}
}
