using System.Collections.Generic;

// A behaviour that keeps the list of its live instances.
public class BMBList<T> : BMB where T : BMB
{
    public static readonly List<T> List = new List<T>();

    protected override void Awake()
    {
        base.Awake();
        List.Add(this as T);
    }

    protected virtual void OnDestroy()
    {
        List.Remove(this as T);
    }
}
