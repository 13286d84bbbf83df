/*
 * Holds the player's state, which the example and tests set directly.
 */
using UnityEngine;

public class GameDirector : MonoBehaviour
{
    public PlayerState m_playerState;
}
