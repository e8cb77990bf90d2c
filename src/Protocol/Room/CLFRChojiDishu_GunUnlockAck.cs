using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 解锁炮倍--响应.
	/// </summary>
	public sealed class CLFRChojiDishu_GunUnlockAck : INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 11;
		public const ushort pid = 42;
		/// <summary>
		/// 错误码 0成功.
		/// </summary>
		public sbyte errcode;
		/// <summary>
		/// 解锁后的最大炮倍.
		/// </summary>
		public long max_gun_value;
		/// <summary>
		/// 金币变化.
		/// </summary>
		public long currency_delta;
		/// <summary>
		/// 钻石变化.
		/// </summary>
		public long diamond_delta;
		public CLFRChojiDishu_GunUnlockAck()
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
			bw.Write(currency_delta);
			bw.Write(diamond_delta);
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
				max_gun_value = br.ReadInt64();
				currency_delta = br.ReadInt64();
				diamond_delta = br.ReadInt64();
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
