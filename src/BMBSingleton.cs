// A behaviour with one live instance, I, set when it wakes so that the others can use it from their own Awake and Start.
public class BMBSingleton<T> : BMB where T : BMB
{
    public static T I;

    protected override void Awake()
    {
        base.Awake();
        I = this as T;
    }
}
