using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 弹头锁定通知.
	/// </summary>
	public sealed class CLFRChojiDishu_WarheadLockNtf : INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 11;
		public const ushort pid = 57;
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
		/// 道具数量.
		/// </summary>
		public long item_count;
		public CLFRChojiDishu_WarheadLockNtf()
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
			bw.Write(item_id);
			bw.Write(item_sub_id);
			bw.Write(item_count);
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
				item_count = br.ReadInt64();
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
