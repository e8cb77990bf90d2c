using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 黄金炮台(点石成金)--响应
	/// </summary>
	public sealed class CLFMChojiDishu_GunGoldenAck: INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 10;
		public const ushort pid = 14;
		/// <summary>
		/// 请求的操作.
		/// </summary>
		public sbyte index;
		/// <summary>
		/// 可领取的金币.
		/// </summary>
		public long golden;
		/// <summary>
		/// 本次领取的金币.
		/// </summary>
		public long getgolden;
		public CLFMChojiDishu_GunGoldenAck()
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
			bw.Write(golden);
			bw.Write(getgolden);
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
				golden = br.ReadInt64();
				getgolden = br.ReadInt64();
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
