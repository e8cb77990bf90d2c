// Stand-in for the game's server: the boss's next time and the laser shot of a player in a room (Room.Boss.cs).
using DRAROZA;

namespace GopherServer
{
    partial class Session
    {
        bool OnRoomBoss(INetProtocol proto)
        {
            if (seat == null)
            {
                return false;    // outside a room no boss comes (OnRoom answers boss 0)
            }
            switch (proto)
            {
                case CLFRChojiDishu_BossNextAppearTimeReq _:
                    Send(seat.Room.NextBoss());
                    return true;
                case CLFRChojiDishu_EnergyStoreReq _:
                    long cost = seat.Room.StoreEnergy(seat);
                    Send(new CLFRChojiDishu_EnergyStoreAck { errcode = (sbyte)(cost == 0 ? 1 : 0), energy_delta = -cost });    // 1: too little energy
                    return true;
                case CLFRChojiDishu_EnergyShootReq req:
                    CLFRChojiDishu_EnergyShootNtf shot = seat.Room.ShootEnergy(seat, req.angle, req.related_fish_array);
                    Send(new CLFRChojiDishu_EnergyShootAck
                    {
                        errcode = (sbyte)(shot == null ? 1 : 0),    // 1: no shot stored
                        boom_length = shot == null ? (sbyte)0 : shot.boom_length,
                        boom_array = shot?.boom_array,
                    });
                    return true;
            }
            return false;
        }
    }
}
