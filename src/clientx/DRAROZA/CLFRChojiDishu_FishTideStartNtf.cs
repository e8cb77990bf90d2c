using System.IO;

namespace DRAROZA {
	/// <summary>
	/// 鱼潮到来通知.
	/// </summary>
	public sealed class CLFRChojiDishu_FishTideStartNtf: INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 11;
		/// <summary>
		/// The body is two Int32 values, background_id then duration in milliseconds. That is eight
		/// bytes after the ids.
		/// </summary>
		public const ushort pid = 12;
		/// <summary>
		/// 新的背景.
		/// </summary>
		public int background_id;
		/// <summary>
		/// 渔潮持续时间(毫秒).
		/// </summary>
		public int duration;
		public CLFRChojiDishu_FishTideStartNtf()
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
			bw.Write(background_id);
			bw.Write(duration);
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
				background_id = br.ReadInt32();
				// If the stream ends after background_id, duration keeps its previous value.
				duration = br.ReadInt32();
			}
            catch (EndOfStreamException e) {
            }
		}
	}
}
