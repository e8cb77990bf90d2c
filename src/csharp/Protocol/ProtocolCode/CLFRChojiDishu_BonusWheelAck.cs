//////////////////////////////////////////////////////////////////////////////
//   此文件由程序自动生成，请不要手动修改,修改后会被自动覆盖
//////////////////////////////////////////////////////////////////////////////

using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// Reply to a bonus wheel request: an sbyte errcode followed by one nested item record, after
    /// the mid 11, pid 45 header.
    /// </summary>
    public sealed class CLFRChojiDishu_BonusWheelAck : INetProtocol
	{
		public const ushort mid = 11;
		public const ushort pid = 45;

		public sbyte errcode;
		public CLFRChojiDishu_ItemInfo item;

		public void toBinary(BinaryWriter bw)
		{
			bw.Write((ushort)mid);			bw.Write((ushort)pid);
			bw.Write(errcode);
			// item must be set before writing, because its own toBinary supplies every byte after
			// errcode.
			item.toBinary(bw);		}

		public void fromBinary(BinaryReader br)
		{
			try{
			errcode = br.ReadSByte();
			// A new record on each read keeps item separate from any earlier reply.
			item = new CLFRChojiDishu_ItemInfo();
			item.fromBinary(br);
 			}
			catch(EndOfStreamException){}
		}
	}
}
