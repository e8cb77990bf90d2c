// 普通对象的单例：SingInstance<MsgCenter>.Instance 等
public static class SingInstance<T> where T : class, new()
{
    private static T instance;

    public static T Instance
    {
        get
        {
            // The object is created with the parameterless constructor on first access, and every
            // later access returns that same object.
            if (instance == null)
            {
                instance = new T();
            }
            return instance;
        }
    }
}
