// The credits screen.
public class P_Credits : GuiBMB<P_Credits>
{
}
