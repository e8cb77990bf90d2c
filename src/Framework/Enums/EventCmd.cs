/// <summary>
/// 消息中心 (MsgCenter) 的事件名; MsgId 与 GameNotify 是它的别名
/// </summary>
public class EventCmd
{
    /// <summary>
    /// Each value is the same text as its name, and listeners are matched on this string. Editing a
    /// literal therefore splits senders and receivers that still use the old text.
    /// </summary>
    public const string CLIENT_JSON_UPDATE_ACK = "CLIENT_JSON_UPDATE_ACK";
    public const string CLIENT_MAIL_OPEN = "CLIENT_MAIL_OPEN";
    public const string CLIENT_PLAYER_ITEM_CHANGED = "CLIENT_PLAYER_ITEM_CHANGED";
    public const string CLIENT_PLAYER_VIPLEVEL = "CLIENT_PLAYER_VIPLEVEL";
    public const string NET_INTEGRAL_GAIN_QUERY_ACK = "NET_INTEGRAL_GAIN_QUERY_ACK";
    /// <summary>
    /// Two constants with equal text would be the same event, so a new entry needs text that no
    /// other constant uses.
    /// </summary>
    public const string ROOM_AUTO_FIRE_CHANGE = "ROOM_AUTO_FIRE_CHANGE";
    public const string ROOM_BULLET_CREATE = "ROOM_BULLET_CREATE";
    public const string ROOM_FISHTIDE_NTF = "ROOM_FISHTIDE_NTF";
    public const string ROOM_FISH_CREATE = "ROOM_FISH_CREATE";
    public const string ROOM_FISH_CREATE_GOLD = "ROOM_FISH_CREATE_GOLD";
    public const string ROOM_FISH_DESTROY = "ROOM_FISH_DESTROY";
    public const string ROOM_FISH_TALK = "ROOM_FISH_TALK";
    public const string ROOM_MATCH_BULLETS_LEFT = "ROOM_MATCH_BULLETS_LEFT";
    public const string ROOM_MATCH_GAME_INTEGRAL = "ROOM_MATCH_GAME_INTEGRAL";
    public const string ROOM_MULTIPLE_HIT_CHANGE = "ROOM_MULTIPLE_HIT_CHANGE";
    public const string ROOM_PENETRATE_FIRE_CHANGE = "ROOM_PENETRATE_FIRE_CHANGE";
    public const string ROOM_PLAYER_CURRENCY_CHANGED = "ROOM_PLAYER_CURRENCY_CHANGED";
    public const string ROOM_PLAYER_DIAMOND_CHANGED = "ROOM_PLAYER_DIAMOND_CHANGED";
    public const string ROOM_PLAYER_GUN_CHANGED = "ROOM_PLAYER_GUN_CHANGED";
    public const string ROOM_PLAYER_JOIN = "ROOM_PLAYER_JOIN";
    public const string ROOM_PLAYER_LEAVE = "ROOM_PLAYER_LEAVE";
    public const string ROOM_PLAYER_USEITEM = "ROOM_PLAYER_USEITEM";
    public const string ROOM_PLAY_LASER_UI = "ROOM_PLAY_LASER_UI";
    public const string ROOM_SET_BG_COLOR = "ROOM_SET_BG_COLOR";
    public const string ROOM_SWITCHBACKGROUND_NTF = "ROOM_SWITCHBACKGROUND_NTF";
    public const string ROOM_TREASURE_GAME_ENTER = "ROOM_TREASURE_GAME_ENTER";
}
