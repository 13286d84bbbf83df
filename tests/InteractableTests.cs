/*
 * Checks that the interaction prompt turns on only when the player is near an interactable whose
 * kind matches the player's state, and that it turns off again at x 100. Each case sets the
 * player's position only after a first frame, so every Start has already run.
 */
using UnityEngine;
using Xunit;

public class InteractableTests
{
    /// <summary>
    /// Engine.Objects is static, so each test empties it to keep GameObject.Find from matching
    /// clones left by earlier tests.
    /// </summary>
    public InteractableTests() { Engine.Clear(); }

    [Theory]
    [InlineData(InteractionType.Character, PlayerState.Walking, 4, true)]
    [InlineData(InteractionType.Character, PlayerState.Walking, 6, false)]
    [InlineData(InteractionType.Dock, PlayerState.Boat, 8, true)]
    [InlineData(InteractionType.Dock, PlayerState.Walking, 4, false)]
    [InlineData(InteractionType.Character, PlayerState.Boat, 4, false)]
    public void PromptShowsNearAnInteractableOfThePlayersStateAndHidesOnceAway(InteractionType type, PlayerState state, float x, bool shown)
    {
        IslandScene.BuildPrompt(out var player, out var popUp).m_playerState = state;
        IslandScene.AddInteractable(type, 0);
        Engine.RunFrame();
        player.transform.position = new Vector3(x, 0, 0);
        Engine.RunFrame();
        Assert.Equal(shown, popUp.activeSelf);
        player.transform.position = new Vector3(100, 0, 0);
        Engine.RunFrame();
        Assert.False(popUp.activeSelf);
    }
}
