using System.IO;

namespace DRAROZA {
	/// <summary>
	/// 炮值修改通知.
	/// </summary>
	public sealed class CLFRChojiDishu_GunValueChangeNtf: INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 11;
		/// <summary>
		/// The body is seat_id as an Int32, then gun_value as an Int64. That is 12 bytes after the
		/// four-byte id header.
		/// </summary>
		public const ushort pid = 17;
		/// <summary>
		/// 炮台位置.
		/// </summary>
		public int seat_id;
		/// <summary>
		/// 炮值修改目标.
		/// </summary>
		public long gun_value;
		public CLFRChojiDishu_GunValueChangeNtf()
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
			bw.Write(seat_id);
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
				seat_id = br.ReadInt32();
				gun_value = br.ReadInt64();
			}
            catch (EndOfStreamException e) {
            }
		}
	}
}
