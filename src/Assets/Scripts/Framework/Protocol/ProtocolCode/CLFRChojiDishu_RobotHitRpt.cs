//////////////////////////////////////////////////////////////////////////////
//   此文件由程序自动生成，请不要手动修改,修改后会被自动覆盖
//////////////////////////////////////////////////////////////////////////////

using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// Report pairing a bullet_id with a fish_id, written as two 4-byte ints after the mid 11, pid
    /// 27 header. fromBinary reads them back in the same order and expects the header to be
    /// consumed already.
    /// </summary>
    public sealed class CLFRChojiDishu_RobotHitRpt : INetProtocol
	{
		public const ushort mid = 11;
		public const ushort pid = 27;

		public int bullet_id;
		public int fish_id;

		public void toBinary(BinaryWriter bw)
		{
			bw.Write((ushort)mid);			bw.Write((ushort)pid);
			bw.Write(bullet_id);
			bw.Write(fish_id);		}

		public void fromBinary(BinaryReader br)
		{
			try{
			bullet_id = br.ReadInt32();
			fish_id = br.ReadInt32();
 			}
			catch(EndOfStreamException){}
		}
	}
}
