using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 鱼的速度倍率变化.
	/// </summary>
	public sealed class CLFRChojiDishu_FishTimeRateInfo : INetProtocol
	{
		/// <summary>
		/// 生效时间(毫秒).
		/// </summary>
		public ulong time;
		/// <summary>
		/// 持续时间(毫秒).
		/// </summary>
		public ulong duration;
		/// <summary>
		/// 速度倍率(万分比).
		/// </summary>
		public int rate;
		/// <summary>
		/// 变化原因.
		/// </summary>
		public int reason;
		public CLFRChojiDishu_FishTimeRateInfo()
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
			bw.Write(time);
			bw.Write(duration);
			bw.Write(rate);
			bw.Write(reason);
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
				time = br.ReadUInt64();
				duration = br.ReadUInt64();
				rate = br.ReadInt32();
				reason = br.ReadInt32();
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
