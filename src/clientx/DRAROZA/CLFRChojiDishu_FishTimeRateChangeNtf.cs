using System.IO;

namespace DRAROZA {
	/// <summary>
	/// 鱼潮时间内鱼的移速倍率变化通知.
	/// </summary>
	public sealed class CLFRChojiDishu_FishTimeRateChangeNtf: INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 11;
		/// <summary>
		/// The body is fish_id as an Int32, then the rate object's own encoding.
		/// </summary>
		public const ushort pid = 14;
		/// <summary>
		/// 生效鱼的ID.
		/// </summary>
		public int fish_id;
		/// <summary>
		/// 鱼的速度变化.
		/// </summary>
		public CLFRChojiDishu_FishTimeRateInfo rate;
		public CLFRChojiDishu_FishTimeRateChangeNtf()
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
			bw.Write(fish_id);
			// rate must be set before writing. Its fields follow fish_id directly, with no length
			// prefix.
			rate.toBinary(bw);
		}
		
		/// <summary>
		/// 读二进制流.
		/// </summary>
		/// <param name='br'>
		/// 读二进制BinaryReader.
		/// </param>
		public void fromBinary(BinaryReader br)
		{
			try {
				fish_id = br.ReadInt32();
				// A new rate instance is made on each read, so instances returned by earlier reads
				// are not modified.
				rate = new CLFRChojiDishu_FishTimeRateInfo();
				rate.fromBinary(br);
			}
            catch (EndOfStreamException e) {
            }
		}
	}
}
