/// <summary>
/// The settings in force.
/// </summary>
public class GameSettings
{
    public static GameSettings Current = new GameSettings();

    public bool CheatMode;
    public string Language;
}
