using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 进入场地--响应
	/// </summary>
	public sealed class CLFMChojiDishu_EnterSiteAck: INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 10;
		public const ushort pid = 2;
		/// <summary>
		/// 错误码 0成功.
		/// </summary>
		public sbyte errcode;
		public CLFMChojiDishu_EnterSiteAck()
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
			bw.Write(errcode);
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
				errcode = br.ReadSByte();
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
