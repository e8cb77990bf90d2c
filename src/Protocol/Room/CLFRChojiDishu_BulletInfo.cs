using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 子弹信息.
	/// </summary>
	public sealed class CLFRChojiDishu_BulletInfo : INetProtocol
	{
		/// <summary>
		/// 子弹ID.
		/// </summary>
		public int bullet_id;
		/// <summary>
		/// 开炮角度.
		/// </summary>
		public int angle;
		/// <summary>
		/// 锁定的鱼ID，0不锁定.
		/// </summary>
		public int lock_fish;
		public CLFRChojiDishu_BulletInfo()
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
			bw.Write(bullet_id);
			bw.Write(angle);
			bw.Write(lock_fish);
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
				bullet_id = br.ReadInt32();
				angle = br.ReadInt32();
				lock_fish = br.ReadInt32();
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
