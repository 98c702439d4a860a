// The screen shown when the last level has been won.
public class P_GameCompletedScreen : GuiBMB<P_GameCompletedScreen>
{
}
