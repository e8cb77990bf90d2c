using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 进入游戏房间--响应.
	/// </summary>
	public sealed class CLFRChojiDishu_EnterGameAck : INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 11;
		public const ushort pid = 1;
		/// <summary>
		/// 错误码 0成功 1最大炮倍不足 2房间未开放.
		/// </summary>
		public sbyte errcode;
		/// <summary>
		/// 房间ID.
		/// </summary>
		public int room_id;
		/// <summary>
		/// 服务器时间戳(毫秒).
		/// </summary>
		public ulong time_stamp;
		/// <summary>
		/// 是否比赛中 0否 1是.
		/// </summary>
		public sbyte is_matching;
		/// <summary>
		/// 已完成的比赛次数.
		/// </summary>
		public int match_finish_count;
		public CLFRChojiDishu_EnterGameAck()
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
			bw.Write(room_id);
			bw.Write(time_stamp);
			bw.Write(is_matching);
			bw.Write(match_finish_count);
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
				errcode = br.ReadSByte();
				room_id = br.ReadInt32();
				time_stamp = br.ReadUInt64();
				is_matching = br.ReadSByte();
				match_finish_count = br.ReadInt32();
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
