/// <summary>
/// 地鼠转向 (TGopherConfig.Rotate)
/// </summary>
public enum EnumRotateType
{
    Normal = 0,
    FixedRotate = 1,
    Reversal = 2,
    Spare = 3,
    UseSnapshotRotateButUpAnd20 = 4
}
