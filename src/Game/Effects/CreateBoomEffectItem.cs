// 结算特效队列里的一项（老虎机鼠、转盘鼠），GopherCommonUI 依次播放
public class CreateBoomEffectItem
{
    /// <summary>
    /// Only BombType is fixed at construction; the other fields are plain mutable values filled in
    /// by whoever queues the item.
    /// </summary>
    public readonly EnumCreateBombType BombType;
    public int FishConfigId;
    public int Multiple;
    public int Degree;      // 转盘停止角度
    public long DeltaGold;
    public RoomPlayer Player;

    public CreateBoomEffectItem(EnumCreateBombType bombType)
    {
        BombType = bombType;
    }
}
