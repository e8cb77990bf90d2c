using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 黄金炮台(点石成金)--请求
	/// </summary>
	public sealed class CLFMChojiDishu_GunGoldenReq: INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 10;
		public const ushort pid = 13;
		/// <summary>
		/// 操作 1查询 2领取.
		/// </summary>
		public sbyte index;
		public CLFMChojiDishu_GunGoldenReq()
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
			bw.Write(index);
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
				index = br.ReadSByte();
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
