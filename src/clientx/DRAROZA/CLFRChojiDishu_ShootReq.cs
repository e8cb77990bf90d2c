using System.IO;

namespace DRAROZA {
	/// <summary>
	/// 发炮请求.
	/// </summary>
	public sealed class CLFRChojiDishu_ShootReq: INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 11;
		public const ushort pid = 18;
		/// <summary>
		/// 发炮角度 
		/// 0-10000 代表 -90度 到 90度.
		/// </summary>
		public int angle;
		/// <summary>
		/// 锁定的鱼(鱼没了，发射空弹)
		/// 为0代表无锁定.
		/// </summary>
		public int lock_fish;
		/// <summary>
		/// 当前能量使用的倍数，0: 不使用多倍.
		/// </summary>
		public byte multiple;
		public CLFRChojiDishu_ShootReq()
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
			// angle maps 0..10000 onto -90..90 degrees. So 5000 is 0 degrees, and each unit is
			// 0.018 degrees.
			bw.Write(angle);
			// A lock_fish of 0 means no target.
			bw.Write(lock_fish);
			// multiple is one unsigned byte, so 0..255. A value of 0 means no multiplier.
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
			try {
				angle = br.ReadInt32();
				lock_fish = br.ReadInt32();
				multiple = br.ReadByte();
			}
            catch (EndOfStreamException e) {
            }
		}
	}
}
