using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 转盘结果通知.
	/// </summary>
	public sealed class CLFRChojiDishu_ShowWheel2Ntf : INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 11;
		public const ushort pid = 38;
		/// <summary>
		/// 座位ID.
		/// </summary>
		public int seat_id;
		/// <summary>
		/// 鱼配置ID.
		/// </summary>
		public int fish_config_id;
		/// <summary>
		/// 倍数.
		/// </summary>
		public int multiple;
		/// <summary>
		/// 转盘停止角度.
		/// </summary>
		public int degree;
		/// <summary>
		/// 金币变化.
		/// </summary>
		public long delta;
		public CLFRChojiDishu_ShowWheel2Ntf()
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
			bw.Write(fish_config_id);
			bw.Write(multiple);
			bw.Write(degree);
			bw.Write(delta);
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
				fish_config_id = br.ReadInt32();
				multiple = br.ReadInt32();
				degree = br.ReadInt32();
				delta = br.ReadInt64();
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
