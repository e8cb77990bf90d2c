/*
 * Serializes and parses one fish-appearance message. toBinary writes the two ushort ids, then
 * type, then the count, then each entry. fromBinary reads the same fields back but skips the ids,
 * so its reader must already be past those four bytes.
 */
using System;
using System.IO;

namespace DRAROZA {
	/// <summary>
	/// 钓鱼达人 鱼群出现通知.
	/// </summary>
	public sealed class CLFRChojiDishu_FishAppearNtf: INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 11;
		public const ushort pid = 13;
		/// <summary>
		/// 鱼潮类型 0代表普通鱼潮 1代表boss鱼潮.
		/// </summary>
		public int type;
		/// <summary>
		/// 数组长度.
		/// </summary>
		public int fish_count;
		/// <summary>
		/// 数组.
		/// </summary>
		public CLFRChojiDishu_FishAppearInfo[] fishes;
		public const int fishes_max_length = 1000;
		public CLFRChojiDishu_FishAppearNtf()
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
			bw.Write(type);
			bw.Write(fish_count);
			// The limit is checked only after the count has been written, so a count above 1000
			// throws with the ids and count already in the stream. fishes must hold at least
			// fish_count entries, because the loop indexes it up to fish_count.
			if (fish_count > fishes_max_length) {
				throw new Exception(string.Format("CLFRChojiDishu_FishAppearNtf.fishes数组长度超过规定限制，期望:1000 实际:{0}", fish_count));
			}
			
			for(int i = 0; i < fish_count; i++)
			{
				fishes[i].toBinary(bw);
			}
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
				type = br.ReadInt32();
				fish_count = br.ReadInt32();
				// A negative or oversized count throws here, and the EndOfStreamException handler
				// below does not catch it.
				if (fish_count < 0 || fish_count > fishes_max_length) {
					throw new Exception(string.Format("CLFRChojiDishu_FishAppearNtf.fishes数组长度超过规定限制，期望:1000 实际:{0}", fish_count));
				}
				fishes = new CLFRChojiDishu_FishAppearInfo[fish_count];
				
				for(int i = 0; i < fishes.Length; i++)
				{
					fishes[i] = new CLFRChojiDishu_FishAppearInfo();
					fishes[i].fromBinary(br);
				}
			}
            catch (EndOfStreamException e) {
            }
		}
	}
}
