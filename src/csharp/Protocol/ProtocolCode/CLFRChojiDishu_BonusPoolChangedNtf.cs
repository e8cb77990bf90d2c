//////////////////////////////////////////////////////////////////////////////
//   此文件由程序自动生成，请不要手动修改,修改后会被自动覆盖
//////////////////////////////////////////////////////////////////////////////

using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// Notification of a new bonus pool total and bonus count. After the mid 11, pid 43 header come
    /// a 64-bit bonus_pool and a 32-bit bonus_count, 16 bytes in all.
    /// </summary>
    public sealed class CLFRChojiDishu_BonusPoolChangedNtf : INetProtocol
	{
		public const ushort mid = 11;
		public const ushort pid = 43;

		public long bonus_pool;
		public int bonus_count;

		public void toBinary(BinaryWriter bw)
		{
			bw.Write((ushort)mid);			bw.Write((ushort)pid);
			bw.Write(bonus_pool);
			bw.Write(bonus_count);		}

		public void fromBinary(BinaryReader br)
		{
			try{
			// The order must match toBinary, with the long first and then the int.
			bonus_pool = br.ReadInt64();
			bonus_count = br.ReadInt32();
 			}
			catch(EndOfStreamException){}
		}
	}
}
