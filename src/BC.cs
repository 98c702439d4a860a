// The type of GameManager's cached round checks, which nothing uses yet.
public class BC
{
}
