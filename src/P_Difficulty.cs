// Holds the difficulty chosen in the options.
public class P_Difficulty : BMBSingleton<P_Difficulty>
{
    public enum Difficulty { Easy, Medium, Hard }

    public Difficulty SelectedDifficulty;
}
