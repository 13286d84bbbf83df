/// <summary>
/// A plain marker type whose instances fill the character stockpile.
/// </summary>
public class Character
{
}
