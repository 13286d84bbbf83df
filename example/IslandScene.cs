// Builds the parts of the scene that the scripts expect, as the game's scene and prefabs hold them.
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;

public static class IslandScene
{
    // The director, and the canvas and the player put in the scene as clones of their prefabs.
    public static GameDirector BuildPrompt(out GameObject player, out GameObject popUp)
    {
        var canvas = new GameObject("GameCanvas");
        new GameObject("InteractionPopUp").AddComponent<InteractablePopUpUI>().transform.parent = canvas.transform;
        GameObject.Instantiate(canvas, new Vector3(0, 0, 0), Quaternion.identity);
        player = GameObject.Instantiate(new GameObject("PlayerCharacter"), new Vector3(0, 0, 0), Quaternion.identity);
        popUp = GameObject.Find("GameCanvas(Clone)/InteractionPopUp");
        return new GameObject("Director").AddComponent<GameDirector>();
    }

    public static void AddInteractable(InteractionType type, float x)
    {
        var interactable = new GameObject(type.ToString()).AddComponent<Interactable>();
        interactable.m_interactionType = type;
        interactable.transform.position = new Vector3(x, 0, 0);
    }

    public static List<Transform> SpawnPoints(int count)
    {
        var point = new GameObject("SpawnPoint");
        return Enumerable.Range(0, count).Select(i => GameObject.Instantiate(point, new Vector3(i * 10, 0, 50), Quaternion.identity).transform).ToList();
    }

    public static GameObject[] ResourcePrefabs(params string[] names) => names.Select(name =>
    {
        var prefab = new GameObject(name);
        prefab.AddComponent<ResourceObject>().data = new ResourceData();
        return prefab;
    }).ToArray();

    public static List<GameObject> SpawnedResources() =>
        Engine.Objects.FindAll(o => o.name.EndsWith("(Clone)") && o.GetComponent<ResourceObject>() != null);

    public static StockpilleUI BuildStockpileUI()
    {
        var ui = new GameObject("IslandUI").AddComponent<StockpilleUI>();
        ui.m_characterText = new TextMeshProUGUI();
        ui.m_woodText = new TextMeshProUGUI();
        ui.m_stoneText = new TextMeshProUGUI();
        ui.m_metalText = new TextMeshProUGUI();
        ui.winScreen = new GameObject("WinScreen");
        ui.winScreen.SetActive(false);
        return ui;
    }

    // Runs a frame, then reads the Character, Wood, Stone and Metal labels and the win screen.
    public static string Frame(StockpilleUI ui)
    {
        Engine.RunFrame();
        return $"{ui.m_characterText.text} {ui.m_woodText.text} {ui.m_stoneText.text} {ui.m_metalText.text}, win {ui.winScreen.activeSelf}";
    }
}
