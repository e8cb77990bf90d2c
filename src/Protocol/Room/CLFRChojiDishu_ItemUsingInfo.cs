using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 使用中道具信息.
	/// </summary>
	public sealed class CLFRChojiDishu_ItemUsingInfo : INetProtocol
	{
		/// <summary>
		/// 座位ID.
		/// </summary>
		public int seat_id;
		/// <summary>
		/// 道具ID.
		/// </summary>
		public int item_id;
		/// <summary>
		/// 道具子ID.
		/// </summary>
		public int item_sub_id;
		/// <summary>
		/// 结束时间(毫秒).
		/// </summary>
		public ulong end_time;
		public CLFRChojiDishu_ItemUsingInfo()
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
			bw.Write(seat_id);
			bw.Write(item_id);
			bw.Write(item_sub_id);
			bw.Write(end_time);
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
				seat_id = br.ReadInt32();
				item_id = br.ReadInt32();
				item_sub_id = br.ReadInt32();
				end_time = br.ReadUInt64();
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
