using System.IO;

namespace DRAROZA {
	/// <summary>
	/// 炮值修改-响应
	/// </summary>
	public sealed class CLFRChojiDishu_GunValueChangeAck: INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 11;
		/// <summary>
		/// The body is errcode as one signed byte, then gun_value as an Int64. That is nine bytes
		/// after the ids.
		/// </summary>
		public const ushort pid = 16;
		/// <summary>
		/// 错误码 0成功，玩家拿起光炮 -1失败.
		/// </summary>
		public sbyte errcode;
		/// <summary>
		/// 炮值结果.
		/// </summary>
		public long gun_value;
		public CLFRChojiDishu_GunValueChangeAck()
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
			bw.Write(gun_value);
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
				errcode = br.ReadSByte();
				// If the stream ends after errcode, gun_value keeps its previous value.
				gun_value = br.ReadInt64();
			}
            catch (EndOfStreamException e) {
            }
		}
	}
}
