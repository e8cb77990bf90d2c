//////////////////////////////////////////////////////////////////////////////
//   此文件由程序自动生成，请不要手动修改,修改后会被自动覆盖
//////////////////////////////////////////////////////////////////////////////

using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// One shot's angle and lock_fish, written as two ints, eight bytes. It has no mid or pid, so
	/// it carries no header and is written inside a containing message such as
	/// CLFRChojiDishu_MultiShootReq.
	/// </summary>
	public sealed class CLFRChojiDishu_ShootInfo : INetProtocol
	{

		public int angle;
		public int lock_fish;

		public void toBinary(BinaryWriter bw)
		{
			bw.Write(angle);
			bw.Write(lock_fish);		}

		public void fromBinary(BinaryReader br)
		{
			try{
			angle = br.ReadInt32();
			lock_fish = br.ReadInt32();
 			}
			catch(EndOfStreamException){}
		}
	}
}
