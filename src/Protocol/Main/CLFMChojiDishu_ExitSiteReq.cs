using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 退出场地--请求
	/// </summary>
	public sealed class CLFMChojiDishu_ExitSiteReq: INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 10;
		public const ushort pid = 3;
		/// <summary>
		/// 场地ID.
		/// </summary>
		public int site_id;
		public CLFMChojiDishu_ExitSiteReq()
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
			bw.Write(site_id);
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
				site_id = br.ReadInt32();
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
