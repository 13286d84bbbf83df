using UnityEngine;

/// <summary>
/// Holds the player's state; Interactable finds it on the object "Director".
/// </summary>
public class GameDirector : MonoBehaviour
{
    public PlayerState m_playerState;
}
