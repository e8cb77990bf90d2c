using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 其他玩家击中boss通知.
	/// </summary>
	public sealed class CLFRChojiDishu_BossHitNtf : INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 11;
		public const ushort pid = 31;
		/// <summary>
		/// 座位ID.
		/// </summary>
		public int seat_id;
		/// <summary>
		/// 是否爆奖 0否.
		/// </summary>
		public sbyte is_boom;
		/// <summary>
		/// 金币变化.
		/// </summary>
		public long currency_delta;
		public CLFRChojiDishu_BossHitNtf()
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
			bw.Write(is_boom);
			bw.Write(currency_delta);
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
				is_boom = br.ReadSByte();
				currency_delta = br.ReadInt64();
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
