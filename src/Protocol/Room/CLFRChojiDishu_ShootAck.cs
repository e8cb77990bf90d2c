using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 开炮--响应.
	/// </summary>
	public sealed class CLFRChojiDishu_ShootAck : INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 11;
		public const ushort pid = 19;
		/// <summary>
		/// 错误码 0成功.
		/// </summary>
		public sbyte errcode;
		/// <summary>
		/// 金币变化.
		/// </summary>
		public long currency_delta;
		/// <summary>
		/// 子弹ID.
		/// </summary>
		public int bullet_id;
		/// <summary>
		/// 锁定的鱼ID，0不锁定.
		/// </summary>
		public int lock_fish;
		/// <summary>
		/// 倍击倍数.
		/// </summary>
		public byte multiple;
		/// <summary>
		/// 能量变化.
		/// </summary>
		public long energy_delta;
		public CLFRChojiDishu_ShootAck()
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
			bw.Write(currency_delta);
			bw.Write(bullet_id);
			bw.Write(lock_fish);
			bw.Write(multiple);
			bw.Write(energy_delta);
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
				currency_delta = br.ReadInt64();
				bullet_id = br.ReadInt32();
				lock_fish = br.ReadInt32();
				multiple = br.ReadByte();
				energy_delta = br.ReadInt64();
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
