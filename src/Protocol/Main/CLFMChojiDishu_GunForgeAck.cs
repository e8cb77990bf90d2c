using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 炮台强化--响应
	/// </summary>
	public sealed class CLFMChojiDishu_GunForgeAck: INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 10;
		public const ushort pid = 6;
		/// <summary>
		/// 错误码 0成功 1失败.
		/// </summary>
		public sbyte errcode;
		/// <summary>
		/// 强化后已解锁的最大炮值.
		/// </summary>
		public int max_gun_value;
		/// <summary>
		/// 失败返还的水晶物品ID.
		/// </summary>
		public int crystal_id;
		/// <summary>
		/// 失败返还的水晶物品子ID.
		/// </summary>
		public int crystal_sub_id;
		/// <summary>
		/// 失败返还的水晶数量.
		/// </summary>
		public int crystal_count;
		public CLFMChojiDishu_GunForgeAck()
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
			bw.Write(max_gun_value);
			bw.Write(crystal_id);
			bw.Write(crystal_sub_id);
			bw.Write(crystal_count);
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
				max_gun_value = br.ReadInt32();
				crystal_id = br.ReadInt32();
				crystal_sub_id = br.ReadInt32();
				crystal_count = br.ReadInt32();
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
