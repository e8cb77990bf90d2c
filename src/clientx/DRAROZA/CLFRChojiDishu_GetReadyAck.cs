/*
 * Carries a whole room snapshot: players, fish, items in use, background, tide and boss state,
 * energy and treasure flags. toBinary writes the ids and then every field in a fixed order, and
 * fromBinary reads that same order back without the ids, so the two methods must change together.
 * Each array travels as a count followed by its entries, and fromBinary builds a fresh object for
 * each entry it reads.
 */
using System;
using System.IO;

namespace DRAROZA {
	/// <summary>
	/// 请求房间信息--响应
	/// </summary>
	public sealed class CLFRChojiDishu_GetReadyAck: INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 11;
		public const ushort pid = 5;
		/// <summary>
		/// 错误码 0成功 -1未准备好，重新请求 .
		/// </summary>
		public sbyte errcode;
		/// <summary>
		/// 玩家数组长度.
		/// </summary>
		public int player_len;
		/// <summary>
		/// 玩家数组.
		/// </summary>
		public CLFRChojiDishu_RoomPlayerInfo[] players;
		public const int players_max_length = 4;
		/// <summary>
		/// 鱼数组长度.
		/// </summary>
		public int fish_count;
		/// <summary>
		/// 鱼数组.
		/// </summary>
		public CLFRChojiDishu_FishAppearInfo[] fishes;
		public const int fishes_max_length = 1000;
		/// <summary>
		/// 使用中道具数组长度.
		/// </summary>
		public int item_using_len;
		/// <summary>
		/// 使用中道具数组.
		/// </summary>
		public CLFRChojiDishu_ItemUsingInfo[] item_using_array;
		public const int item_using_array_max_length = 100;
		/// <summary>
		/// 当前系统配置的背景ID.
		/// </summary>
		public int background_id;
		/// <summary>
		/// 目前渔潮情况： 0没有 1有.
		/// </summary>
		public sbyte in_tide;
		/// <summary>
		/// 渔潮剩余时间(毫秒).
		/// </summary>
		public int tide_left_time;
		/// <summary>
		/// boss情况： 0没有 1有.
		/// </summary>
		public sbyte has_boss;
		/// <summary>
		/// boss信息.
		/// </summary>
		public CLFRChojiDishu_BossAppearInfo boss_info;
		/// <summary>
		/// 当前能量条.
		/// </summary>
		public long energy;
		/// <summary>
		/// 宝箱状态数组长度.
		/// </summary>
		public sbyte treasure_length;
		/// <summary>
		/// 宝箱状态数组.
		/// </summary>
		public sbyte[] treasure_array;
		public const int treasure_array_max_length = 4;
		public CLFRChojiDishu_GetReadyAck()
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
			// Size example with every array empty: 4 header bytes, errcode 1, three int counts 12,
			// background 4, in_tide 1, tide_left_time 4, has_boss 1, energy 8 and treasure_length
			// 1, for 36 bytes plus whatever boss_info writes.
			bw.Write(errcode);
			bw.Write(player_len);
			// toBinary compares player_len and treasure_length against the literal 4, which equals
			// players_max_length and treasure_array_max_length, so changing one of those constants
			// alone does not change what toBinary accepts.
			if (player_len > 4) {
				throw new Exception(string.Format("CLFRChojiDishu_GetReadyAck.players数组长度超过规定限制，期望:4 实际:{0}", player_len));
			}
			
			for(int i = 0; i < player_len; i++)
			{
				players[i].toBinary(bw);
			}
			bw.Write(fish_count);
			if (fish_count > fishes_max_length) {
				throw new Exception(string.Format("CLFRChojiDishu_GetReadyAck.fishes数组长度超过规定限制，期望:1000 实际:{0}", fish_count));
			}
			
			for(int i = 0; i < fish_count; i++)
			{
				fishes[i].toBinary(bw);
			}
			bw.Write(item_using_len);
			if (item_using_len > item_using_array_max_length) {
				throw new Exception(string.Format("CLFRChojiDishu_GetReadyAck.item_using_array数组长度超过规定限制，期望:100 实际:{0}", item_using_len));
			}
			
			for(int i = 0; i < item_using_len; i++)
			{
				item_using_array[i].toBinary(bw);
			}
			bw.Write(background_id);
			bw.Write(in_tide);
			bw.Write(tide_left_time);
			bw.Write(has_boss);
			// boss_info is written whatever has_boss holds, so it must be non-null even when
			// has_boss is 0. fromBinary also reads it unconditionally.
			boss_info.toBinary(bw);
			bw.Write(energy);
			// treasure_length is an sbyte, so this count takes one byte on the wire while the
			// other counts take four.
			bw.Write(treasure_length);
			if (treasure_length > 4) {
				throw new Exception(string.Format("CLFRChojiDishu_GetReadyAck.treasure_array数组长度超过规定限制，期望:4 实际:{0}", treasure_length));
			}
			
			for(int i = 0; i < treasure_length; i++)
			{
				bw.Write(treasure_array[i]);
			}
		}
		
		/// <summary>
		/// 读二进制流.
		/// </summary>
		/// <param name='br'>
		/// 读二进制BinaryReader.
		/// </param>
		public void fromBinary(BinaryReader br)
		{
			// If the stream ends early, the catch below keeps what was read so far. Fields after
			// that point keep their previous values, and an array being filled may end with null
			// entries.
			try {
				errcode = br.ReadSByte();
				player_len = br.ReadInt32();
				// Each count is range-checked before its array is allocated, e.g. a player_len of
				// 5 or -1 throws. That exception is not an EndOfStreamException, so it leaves the
				// method.
				if (player_len < 0 || player_len > players_max_length) {
					throw new Exception(string.Format("CLFRChojiDishu_GetReadyAck.players数组长度超过规定限制，期望:4 实际:{0}", player_len));
				}
				players = new CLFRChojiDishu_RoomPlayerInfo[player_len];
				
				for(int i = 0; i < players.Length; i++)
				{
					players[i] = new CLFRChojiDishu_RoomPlayerInfo();
					players[i].fromBinary(br);
				}
				fish_count = br.ReadInt32();
				if (fish_count < 0 || fish_count > fishes_max_length) {
					throw new Exception(string.Format("CLFRChojiDishu_GetReadyAck.fishes数组长度超过规定限制，期望:1000 实际:{0}", fish_count));
				}
				fishes = new CLFRChojiDishu_FishAppearInfo[fish_count];
				
				for(int i = 0; i < fishes.Length; i++)
				{
					fishes[i] = new CLFRChojiDishu_FishAppearInfo();
					fishes[i].fromBinary(br);
				}
				item_using_len = br.ReadInt32();
				if (item_using_len < 0 || item_using_len > item_using_array_max_length) {
					throw new Exception(string.Format("CLFRChojiDishu_GetReadyAck.item_using_array数组长度超过规定限制，期望:100 实际:{0}", item_using_len));
				}
				item_using_array = new CLFRChojiDishu_ItemUsingInfo[item_using_len];
				
				for(int i = 0; i < item_using_array.Length; i++)
				{
					item_using_array[i] = new CLFRChojiDishu_ItemUsingInfo();
					item_using_array[i].fromBinary(br);
				}
				background_id = br.ReadInt32();
				in_tide = br.ReadSByte();
				tide_left_time = br.ReadInt32();
				has_boss = br.ReadSByte();
				boss_info = new CLFRChojiDishu_BossAppearInfo();
				boss_info.fromBinary(br);
				energy = br.ReadInt64();
				treasure_length = br.ReadSByte();
				if (treasure_length < 0 || treasure_length > treasure_array_max_length) {
					throw new Exception(string.Format("CLFRChojiDishu_GetReadyAck.treasure_array数组长度超过规定限制，期望:4 实际:{0}", treasure_length));
				}
				treasure_array = new sbyte[treasure_length];
				
				for(int i = 0; i < treasure_array.Length; i++)
				{
					treasure_array[i] = br.ReadSByte();
				}
			}
            catch (EndOfStreamException e) {
            }
		}
	}
}
