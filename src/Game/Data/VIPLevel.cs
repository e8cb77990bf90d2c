// VIP 等级
public static class VIPLevel
{
    public const int VIP1 = 1;
}
