using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 房间人数详情--请求
	/// </summary>
	public sealed class CLFMChojiDishu_RoomUserCountDetailReq: INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 10;
		public const ushort pid = 11;
		/// <summary>
		/// 场地ID.
		/// </summary>
		public int site_id;
		/// <summary>
		/// 房间配置ID.
		/// </summary>
		public int config_id;
		/// <summary>
		/// 起始房间ID.
		/// </summary>
		public int start_room_id;
		/// <summary>
		/// 查询的房间数.
		/// </summary>
		public int count;
		public CLFMChojiDishu_RoomUserCountDetailReq()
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
			bw.Write(site_id);
			bw.Write(config_id);
			bw.Write(start_room_id);
			bw.Write(count);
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
				site_id = br.ReadInt32();
				config_id = br.ReadInt32();
				start_room_id = br.ReadInt32();
				count = br.ReadInt32();
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
