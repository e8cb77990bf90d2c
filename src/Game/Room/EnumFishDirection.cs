namespace DebugLibrary.Enum
{
    /// <summary>
    /// 地鼠转向 (TGopherConfig.Rotate)，数值同 EnumRotateType
    /// </summary>
    public enum EnumFishDirection
    {
        Default = 0,  // 用快照的旋转
        Yaw = 1,      // 定角度侧身
        Turn = 2,     // 180 反转
        Shrug = 3,    // 备用角度
        Angle = 4     // 用快照的旋转但向上偏
    }
}
