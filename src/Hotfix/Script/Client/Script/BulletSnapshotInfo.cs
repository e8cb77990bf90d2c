/// <summary>
/// Bullet id, owner, gun value, position and rotation, with checks for whether the owner is the
/// local player or has a user id under 1000000.
/// </summary>
public class BulletSnapshotInfo {
    public int bulletId;
    public int userId;
    public long gunValue;
    public float x;
    public float y;
    public float rotation;

    public BulletSnapshotInfo() {
    }

    public bool IsPlayerself() {
        return userId == SingleBratador<GameMainController>.Instance.Player.UserID;
    }

    public bool IsBelongToRobot() {
        return userId < 1000000;
    }
}
