/*
 * Runs frames over a fresh StockpilleUI and reads its labels, each shown against a capacity of 10,
 * along with the win screen. It expects the same Character added twice to count once. The win
 * screen should turn on only after wood moves from 9 to 10, with characters, stone and metal
 * already at 10. QuitGame is expected to raise Application.quitting.
 */
using UnityEngine;
using Xunit;

public class StockpilleUITests
{
    private readonly StockpilleUI m_ui;

    public StockpilleUITests()
    {
        // The scene is emptied before the UI is built, so Frame's RunFrame only drives this test's
        // objects.
        Engine.Clear();
        m_ui = IslandScene.BuildStockpileUI();
    }

    [Fact]
    public void LabelsStartAtZeroAndShowEachCountWithDistinctCharacters()
    {
        Assert.Equal("0/10 0/10 0/10 0/10, win False", IslandScene.Frame(m_ui));
        m_ui.m_islandResourceStockpile.Add("Wood", 5);
        Assert.Equal("0/10 5/10 0/10 0/10, win False", IslandScene.Frame(m_ui));

        var character = new Character();
        m_ui.m_islandCharacterStockpile.Add(character, 1);
        // Adding the same object a second time must leave the character label at 1/10.
        m_ui.m_islandCharacterStockpile.Add(character, 1);
        m_ui.m_islandResourceStockpile.Add("Stone", 2);
        m_ui.m_islandResourceStockpile.Add("Metal", 3);
        Assert.Equal("1/10 5/10 2/10 3/10, win False", IslandScene.Frame(m_ui));
    }

    [Fact]
    public void WinScreenTurnsOnOnlyOnceWoodReachesTen()
    {
        for (int i = 0; i < 10; i++)
        {
            m_ui.m_islandCharacterStockpile.Add(new Character(), 1);
        }
        m_ui.m_islandResourceStockpile.Add("Wood", 9);
        m_ui.m_islandResourceStockpile.Add("Stone", 10);
        m_ui.m_islandResourceStockpile.Add("Metal", 10);
        Assert.EndsWith("win False", IslandScene.Frame(m_ui));
        m_ui.m_islandResourceStockpile.Add("Wood", 1);
        Assert.EndsWith("win True", IslandScene.Frame(m_ui));
    }

    [Fact]
    public void QuitGameRaisesQuitting()
    {
        bool quit = false;
        // Application.quitting is a static event, so this handler stays attached after the test
        // ends.
        Application.quitting += () => quit = true;
        m_ui.QuitGame();
        Assert.True(quit);
    }
}
