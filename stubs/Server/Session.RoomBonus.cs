// Stand-in for the game's server: the bonus draw, the treasure game's balance and the test tide (Room.Bonus.cs), answered from
// the request, the player's record and the room's state.
using DRAROZA;

namespace GopherServer
{
    partial class Session
    {
        bool OnRoomBonus(INetProtocol proto)
        {
            switch (proto)
            {
                case CLFRChojiDishu_BonusWheelReq _:
                    DrawBonus();
                    return true;
                case CLFRChojiDishu_TreasureGameBalanceReq req:
                    CLFRChojiDishu_TreasureGameBalanceAck ack = seat == null
                        ? new CLFRChojiDishu_TreasureGameBalanceAck { errcode = 1 }
                        : seat.Room.TreasureBalance(seat, req.result_array ?? new sbyte[0]);
                    Send(ack);
                    if (ack.errcode == 0)
                    {
                        Send(new CLPFDfdL_ResChangedNtf { res_type = 2, res_value = player.Currency, res_delta = ack.win_currency });
                    }
                    return true;
                case CLFRChojiDishu_FishTideForTestReq _:
                    Send(new CLFRChojiDishu_FishTideForTestAck { errcode = (sbyte)(seat == null ? 1 : 0) });    // 1: not in a room
                    if (seat != null)
                    {
                        seat.Room.Tide();
                    }
                    return true;
            }
            return false;
        }

        // The bonus draw: once the player has killed the gopher global table's BonusNeedFishCount bonus gophers, the pool is
        // paid in gold and the pool and count start again. 1: too few bonus gophers killed.
        void DrawBonus()
        {
            bool ready = player.BonusCount >= TGopherGlobalHelper.GetRow(1).BonusNeedFishCount;
            var ack = new CLFRChojiDishu_BonusWheelAck { errcode = (sbyte)(ready ? 0 : 1), item = new CLFRChojiDishu_ItemInfo() };
            if (ready)
            {
                ack.item = new CLFRChojiDishu_ItemInfo { item_id = 0, item_sub_id = 2, item_count = player.BonusPool };    // gold
                player.Currency += player.BonusPool;
                player.BonusPool = 0;
                player.BonusCount = 0;
            }
            Send(ack);
        }
    }
}
