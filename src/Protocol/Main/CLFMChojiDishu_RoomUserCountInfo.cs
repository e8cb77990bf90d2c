using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 房间配置的人数信息
	/// </summary>
	public sealed class CLFMChojiDishu_RoomUserCountInfo: INetProtocol
	{
		/// <summary>
		/// 房间配置ID.
		/// </summary>
		public int config_id;
		/// <summary>
		/// 总人数.
		/// </summary>
		public int total_count;
		public CLFMChojiDishu_RoomUserCountInfo()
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
			bw.Write(config_id);
			bw.Write(total_count);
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
				total_count = br.ReadInt32();
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
