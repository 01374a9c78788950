/// <summary>
/// The hens that lay the eggs.
/// </summary>
public class Chicken
{
    /// <summary>
    /// Steps since the hens last laid.
    /// </summary>
    public static int ago;
}
