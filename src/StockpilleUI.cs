/*
 * Displays island stockpile totals and shows the win screen. Two stockpiles, each capped at 1000
 * units, are read every Update and their labels show counts out of 10. The win screen activates
 * once there are 10 distinct characters and at least 10 each of Wood, Stone and Metal.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;


public class StockpilleUI : MonoBehaviour
{
    public TextMeshProUGUI m_woodText;
    public TextMeshProUGUI m_metalText;
    public TextMeshProUGUI m_stoneText;
    public TextMeshProUGUI m_characterText;


    public GameObject winScreen;
    
    public Stockpile<string> m_islandResourceStockpile = new Stockpile<string>(1000);
    public Stockpile<Character> m_islandCharacterStockpile = new Stockpile<Character>(1000);

    private void Start()
    {
        
        // Labels start at zero because Update only rewrites a label once its key exists.
        m_characterText.text = $"0/10";
        m_woodText.text = $"0/10";
        m_stoneText.text = $"0/10";
        m_metalText.text = $"0/10";
    }

    void Update()
    {
        if (m_islandCharacterStockpile.m_stockpile.Count > 0)
        {
            // This counts distinct characters, not units, since the character stockpile is keyed
            // by Character.
            m_characterText.text = $"{m_islandCharacterStockpile.m_stockpile.Keys.Count}/10";
        }
        
        if (m_islandResourceStockpile.m_stockpile.ContainsKey("Wood"))
        {
            m_woodText.text = $"{m_islandResourceStockpile.m_stockpile["Wood"]}/10";
        }
        
        if (m_islandResourceStockpile.m_stockpile.ContainsKey("Stone"))
        {
            m_stoneText.text = $"{m_islandResourceStockpile.m_stockpile["Stone"]}/10";
        }
        
        if (m_islandResourceStockpile.m_stockpile.ContainsKey("Metal"))
        {
            m_metalText.text = $"{m_islandResourceStockpile.m_stockpile["Metal"]}/10";
        }

        // Each ContainsKey check short-circuits before its indexer, so a missing resource yields
        // false rather than a lookup exception. Nothing here hides the win screen again once it is
        // shown.
        bool win = m_islandCharacterStockpile.m_stockpile.Keys.Count >= 10;
        win = win && 
              m_islandResourceStockpile.m_stockpile.ContainsKey("Wood") && 
              m_islandResourceStockpile.m_stockpile["Wood"] >= 10;
        win = win && 
              m_islandResourceStockpile.m_stockpile.ContainsKey("Stone") && 
              m_islandResourceStockpile.m_stockpile["Stone"] >= 10;
        win = win && 
              m_islandResourceStockpile.m_stockpile.ContainsKey("Metal") && 
              m_islandResourceStockpile.m_stockpile["Metal"] >= 10;

        if (win)
        {
            winScreen.SetActive(true);
        }
    }

    public void QuitGame()
    {
        
        // Application.Quit has no effect when running inside the Unity editor.
        Application.Quit();
    }
    

}
