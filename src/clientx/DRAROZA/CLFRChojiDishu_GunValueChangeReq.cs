using System.IO;

namespace DRAROZA {
	/// <summary>
	/// 炮值修改-请求
	/// </summary>
	public sealed class CLFRChojiDishu_GunValueChangeReq: INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 11;
		/// <summary>
		/// The body is a single Int64 gun_value. fromBinary reads it without the ids, which are
		/// written only by toBinary.
		/// </summary>
		public const ushort pid = 15;
		/// <summary>
		/// 炮值修改目标.
		/// </summary>
		public long gun_value;
		public CLFRChojiDishu_GunValueChangeReq()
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
				gun_value = br.ReadInt64();
			}
            catch (EndOfStreamException e) {
            }
		}
	}
}
