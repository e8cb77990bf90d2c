using System.IO;

namespace DRAROZA {
	/// <summary>
	/// 玩家加入房间的通知.
	/// </summary>
	public sealed class CLFRChojiDishu_PlayerJoinNtf: INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 11;
		public const ushort pid = 10;
		/// <summary>
		/// 加入的玩家信息.
		/// </summary>
		public CLFRChojiDishu_RoomPlayerInfo player;
		public CLFRChojiDishu_PlayerJoinNtf()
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
			// player must be non-null. Its own encoding is the whole body, so this message is the
			// ids followed by one RoomPlayerInfo.
			player.toBinary(bw);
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
				player = new CLFRChojiDishu_RoomPlayerInfo();
				player.fromBinary(br);
			}
            catch (EndOfStreamException e) {
            }
		}
	}
}
