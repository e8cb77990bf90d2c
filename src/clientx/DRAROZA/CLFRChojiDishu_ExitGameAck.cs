using System.IO;

namespace DRAROZA {
	/// <summary>
	/// 主动退出游戏房间--响应
	/// </summary>
	public sealed class CLFRChojiDishu_ExitGameAck: INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 11;
		/// <summary>
		/// toBinary writes mid and pid before the body, but fromBinary starts after them and reads
		/// only errcode.
		/// </summary>
		public const ushort pid = 3;
		/// <summary>
		/// 错误码 0成功 -1失败.
		/// </summary>
		public sbyte errcode;
		public CLFRChojiDishu_ExitGameAck()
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
			// If the stream ends before errcode, the EndOfStreamException is swallowed and errcode
			// keeps its previous value.
			try {
				errcode = br.ReadSByte();
			}
            catch (EndOfStreamException e) {
            }
		}
	}
}
