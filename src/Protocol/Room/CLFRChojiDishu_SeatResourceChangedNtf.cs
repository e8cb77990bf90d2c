using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 座位玩家资源变化通知.
	/// </summary>
	public sealed class CLFRChojiDishu_SeatResourceChangedNtf : INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 11;
		public const ushort pid = 39;
		/// <summary>
		/// 座位ID.
		/// </summary>
		public int seat_id;
		/// <summary>
		/// 金币变化.
		/// </summary>
		public long currency_delta;
		/// <summary>
		/// 钻石变化.
		/// </summary>
		public long diamond_delta;
		public CLFRChojiDishu_SeatResourceChangedNtf()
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
				seat_id = br.ReadInt32();
				currency_delta = br.ReadInt64();
				diamond_delta = br.ReadInt64();
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
