//////////////////////////////////////////////////////////////////////////////
//   此文件由程序自动生成，请不要手动修改,修改后会被自动覆盖
//////////////////////////////////////////////////////////////////////////////

using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// Carries one nested boss-appearance record. The message starts with the mid 11, pid 28
    /// header, and the nested record's own serializer writes and reads every byte after it.
    /// </summary>
    public sealed class CLFRChojiDishu_BossAppearNtf : INetProtocol
	{
		public const ushort mid = 11;
		public const ushort pid = 28;

		public CLFRChojiDishu_BossAppearInfo boss_info;

		public void toBinary(BinaryWriter bw)
		{
			bw.Write((ushort)mid);			bw.Write((ushort)pid);
			boss_info.toBinary(bw);		}

		public void fromBinary(BinaryReader br)
		{
			try{
			// A new record is made on each read, so boss_info never holds state from an earlier
			// message.
			boss_info = new CLFRChojiDishu_BossAppearInfo();
			boss_info.fromBinary(br);
 			}
			catch(EndOfStreamException){}
		}
	}
}
