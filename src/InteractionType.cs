/// <summary>
/// Interactable kinds; the tests show Dock in Boat and Character on foot.
/// </summary>
public enum InteractionType
{
    Dock,
    Character
}
