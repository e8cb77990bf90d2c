// 座位：服务器座位 0、1 在下方，2、3 在上方；自己坐上方时整桌转 180 度，让自己总在下方
public static class SeatController
{
    /// <summary>
    /// This defaults to 0, so until SetMyServerSeatPosition is called no flip is applied.
    /// </summary>
    private static int myServerSeat;

    public static void SetMyServerSeatPosition(int serverSeat)
    {
        myServerSeat = serverSeat;
    }

    // 自己是否坐在服务器的上方（2、3 号位）：此时坐标、角度都要翻转
    public static bool IsServerSeatNegative()
    {
        return myServerSeat > 1;
    }

    // 服务器座位 -> 客户端座位（翻转时 0<->2，1<->3）
    public static int ConvertServerSeatPositionToClient(int serverSeat)
    {
        // Example: my seat 3 and server seat 1 give (1+2)%4 = 3, and server seat 2 gives 0.
        return IsServerSeatNegative() ? (serverSeat + 2) % 4 : serverSeat;
    }
}
