/// <summary>
/// 结算特效队列的类型
/// </summary>
public enum EnumCreateBombType
{
    CommonFish,
    SlotMachineFish,
    TurntableFish
}
