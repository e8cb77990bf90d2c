using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 进入地鼠服务器的通知
	/// </summary>
	public sealed class CLFMChojiDishu_EnterServerNtf: INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 10;
		public const ushort pid = 0;
		/// <summary>
		/// 已解锁的最大炮值.
		/// </summary>
		public int max_gun_value;
		/// <summary>
		/// 当前使用的炮台ID.
		/// </summary>
		public int gun_id;
		/// <summary>
		/// 当前倍击倍率.
		/// </summary>
		public int multiple_hit;
		/// <summary>
		/// 奖池金币.
		/// </summary>
		public long bonus_pool;
		/// <summary>
		/// 奖池已击杀地鼠数.
		/// </summary>
		public int bonus_count;
		public CLFMChojiDishu_EnterServerNtf()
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
			bw.Write(max_gun_value);
			bw.Write(gun_id);
			bw.Write(multiple_hit);
			bw.Write(bonus_pool);
			bw.Write(bonus_count);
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
				max_gun_value = br.ReadInt32();
				gun_id = br.ReadInt32();
				multiple_hit = br.ReadInt32();
				bonus_pool = br.ReadInt64();
				bonus_count = br.ReadInt32();
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
