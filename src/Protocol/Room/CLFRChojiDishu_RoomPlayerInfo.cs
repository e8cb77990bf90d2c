using System.IO;
using System.Text;

namespace DRAROZA
{
	/// <summary>
	/// 房间内玩家信息.
	/// </summary>
	public sealed class CLFRChojiDishu_RoomPlayerInfo : INetProtocol
	{
		/// <summary>
		/// 用户ID.
		/// </summary>
		public int user_id;
		/// <summary>
		/// 昵称.
		/// </summary>
		public string nickname;
		/// <summary>
		/// 性别.
		/// </summary>
		public int gender;
		/// <summary>
		/// 头像.
		/// </summary>
		public int head;
		/// <summary>
		/// 头像框.
		/// </summary>
		public int head_frame;
		/// <summary>
		/// 等级.
		/// </summary>
		public int level;
		/// <summary>
		/// 经验值.
		/// </summary>
		public long level_exp;
		/// <summary>
		/// VIP等级.
		/// </summary>
		public int vip_level;
		/// <summary>
		/// 金币.
		/// </summary>
		public long currency;
		/// <summary>
		/// 钻石.
		/// </summary>
		public long diamond;
		/// <summary>
		/// 座位ID.
		/// </summary>
		public int seat_id;
		/// <summary>
		/// 炮台ID.
		/// </summary>
		public int gun_id;
		/// <summary>
		/// 炮倍.
		/// </summary>
		public long gun_value;
		/// <summary>
		/// 比赛剩余炮数.
		/// </summary>
		public int left_gun_num;
		/// <summary>
		/// 比赛积分.
		/// </summary>
		public int integral;
		public CLFRChojiDishu_RoomPlayerInfo()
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
			bw.Write(user_id);
			NetHelper.SafeWriteString(bw, nickname, 32);
			bw.Write(gender);
			bw.Write(head);
			bw.Write(head_frame);
			bw.Write(level);
			bw.Write(level_exp);
			bw.Write(vip_level);
			bw.Write(currency);
			bw.Write(diamond);
			bw.Write(seat_id);
			bw.Write(gun_id);
			bw.Write(gun_value);
			bw.Write(left_gun_num);
			bw.Write(integral);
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
				user_id = br.ReadInt32();
				nickname = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
				gender = br.ReadInt32();
				head = br.ReadInt32();
				head_frame = br.ReadInt32();
				level = br.ReadInt32();
				level_exp = br.ReadInt64();
				vip_level = br.ReadInt32();
				currency = br.ReadInt64();
				diamond = br.ReadInt64();
				seat_id = br.ReadInt32();
				gun_id = br.ReadInt32();
				gun_value = br.ReadInt64();
				left_gun_num = br.ReadInt32();
				integral = br.ReadInt32();
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
