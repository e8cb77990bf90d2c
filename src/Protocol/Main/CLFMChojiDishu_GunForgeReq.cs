using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 炮台强化--请求
	/// </summary>
	public sealed class CLFMChojiDishu_GunForgeReq: INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 10;
		public const ushort pid = 5;
		/// <summary>
		/// 是否使用水晶 0否 1是.
		/// </summary>
		public sbyte use_crystal;
		/// <summary>
		/// 当前炮值.
		/// </summary>
		public int curgunvalue;
		/// <summary>
		/// 炮台ID.
		/// </summary>
		public int gunid;
		public CLFMChojiDishu_GunForgeReq()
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
			bw.Write(use_crystal);
			bw.Write(curgunvalue);
			bw.Write(gunid);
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
				use_crystal = br.ReadSByte();
				curgunvalue = br.ReadInt32();
				gunid = br.ReadInt32();
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
