using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 其他玩家开炮通知.
	/// </summary>
	public sealed class CLFRChojiDishu_ShootNtf : INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 11;
		public const ushort pid = 20;
		/// <summary>
		/// 座位ID.
		/// </summary>
		public int seat_id;
		/// <summary>
		/// 金币变化.
		/// </summary>
		public long currency_delta;
		/// <summary>
		/// 子弹ID.
		/// </summary>
		public int bullet_id;
		/// <summary>
		/// 开炮角度.
		/// </summary>
		public int angle;
		/// <summary>
		/// 锁定的鱼ID，0不锁定.
		/// </summary>
		public int lock_fish;
		/// <summary>
		/// 倍击倍数.
		/// </summary>
		public byte multiple;
		public CLFRChojiDishu_ShootNtf()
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
			bw.Write(currency_delta);
			bw.Write(bullet_id);
			bw.Write(angle);
			bw.Write(lock_fish);
			bw.Write(multiple);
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
				currency_delta = br.ReadInt64();
				bullet_id = br.ReadInt32();
				angle = br.ReadInt32();
				lock_fish = br.ReadInt32();
				multiple = br.ReadByte();
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
