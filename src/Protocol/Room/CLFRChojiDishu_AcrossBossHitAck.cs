using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 穿透炮击中boss--响应.
	/// </summary>
	public sealed class CLFRChojiDishu_AcrossBossHitAck : INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 11;
		public const ushort pid = 77;
		/// <summary>
		/// 错误码 0成功.
		/// </summary>
		public sbyte errcode;
		/// <summary>
		/// 金币变化.
		/// </summary>
		public long currency_delta;
		/// <summary>
		/// 是否爆奖 0否.
		/// </summary>
		public sbyte is_boom;
		/// <summary>
		/// 赢得的金币.
		/// </summary>
		public long win_currency;
		/// <summary>
		/// 能量变化.
		/// </summary>
		public long energy_delta;
		public CLFRChojiDishu_AcrossBossHitAck()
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
			bw.Write(is_boom);
			bw.Write(win_currency);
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
				is_boom = br.ReadSByte();
				win_currency = br.ReadInt64();
				energy_delta = br.ReadInt64();
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
