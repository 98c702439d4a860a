// One screen: a singleton whose PT is the PanelTween on its panel.
public class GuiBMB<T> : BMBSingleton<T> where T : BMB
{
    public static PanelTween PT;

    protected override void Awake()
    {
        base.Awake();
        PT = GetComponent<PanelTween>();
    }
}
