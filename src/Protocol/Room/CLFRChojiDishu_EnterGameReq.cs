using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 进入游戏房间--请求.
	/// </summary>
	public sealed class CLFRChojiDishu_EnterGameReq : INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 11;
		public const ushort pid = 0;
		/// <summary>
		/// 房间配置ID.
		/// </summary>
		public int config_id;
		/// <summary>
		/// 房间ID，-1由服务器分配.
		/// </summary>
		public int room_id;
		/// <summary>
		/// 座位ID，-1由服务器分配.
		/// </summary>
		public int seat_id;
		public CLFRChojiDishu_EnterGameReq()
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
			bw.Write(config_id);
			bw.Write(room_id);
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
			try
			{
				config_id = br.ReadInt32();
				room_id = br.ReadInt32();
				seat_id = br.ReadInt32();
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
