namespace DebugLibrary.Enum
{
    /// <summary>
    /// 地鼠转向 (TGopherConfig.Rotate)：EnumRotateType 的另一个名字
    /// </summary>
    public enum EnumFishDirection
    {
        Default = (int)EnumRotateType.Normal,                    // 用快照的旋转
        Yaw = (int)EnumRotateType.FixedRotate,                   // 定角度侧身
        Turn = (int)EnumRotateType.Reversal,                     // 180 反转
        Shrug = (int)EnumRotateType.Spare,                       // 备用角度
        Angle = (int)EnumRotateType.UseSnapshotRotateButUpAnd20  // 用快照的旋转但向上偏
    }
}
