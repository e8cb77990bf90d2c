using System.Collections.Generic;
//功能鱼（转换鱼除外）
public class FunctionalFish
{
    /// <summary>
    /// Result of removing a functional fish: linked fish, death-effect delay and rewards.
    /// </summary>
    public ObjDemo FuncFish;
    //关联的id（比如炸鱼，哥斯拉）
    public List<int> RelatedIds;
    //关联的鱼（炸鱼，哥斯拉）
    public List<ObjDemo> RelatedFish;
    //功能鱼产生原因
    public int Reason;
    //传递死亡效果的延迟时间
    public float DelayTime;
    //消除该鱼的玩家
    public RoomPlayer Player;
    //清除鱼得到的积分
    public int DeltaIntegral;
    //清除鱼得到的金币
    public long DeltaGold;
    //消除鱼得到的道具
    public List<ItemInfo> ItemList;
}
