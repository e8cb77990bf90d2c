using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 弹头锁定--请求.
	/// </summary>
	public sealed class CLFRChojiDishu_WarheadLockReq : INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 11;
		public const ushort pid = 55;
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
		public int item_count;
		/// <summary>
		/// 锁定的鱼ID.
		/// </summary>
		public int fish_id;
		public CLFRChojiDishu_WarheadLockReq()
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
			bw.Write(item_id);
			bw.Write(item_sub_id);
			bw.Write(item_count);
			bw.Write(fish_id);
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
				item_id = br.ReadInt32();
				item_sub_id = br.ReadInt32();
				item_count = br.ReadInt32();
				fish_id = br.ReadInt32();
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
