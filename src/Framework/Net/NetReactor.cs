/*
 * Counts every message passed to onRecvMsg and logs its type name.
 */
using DRAROZA;
using UnityEngine;

/// <summary>
/// 默认反应器：每条收到的消息都经过这里，记调试日志并计数.
/// </summary>
public class NetReactor : INetReactor
{
    /// <summary>收到的消息数.</summary>
    public int count;

    public void onRecvMsg(INetProtocol proto)
    {
        count++;
        Debug.Log("[net] recv " + proto.GetType().Name);
    }
}
