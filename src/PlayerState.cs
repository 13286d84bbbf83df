/// <summary>
/// The player's mode, read against an interactable's InteractionType.
/// </summary>
public enum PlayerState
{
    Walking,
    Boat
}
