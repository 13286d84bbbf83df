/*
 * Popup that hides itself each active frame; Interactable's LateUpdate re-shows it while in range.
 */
using UnityEngine;

public class InteractablePopUpUI : MonoBehaviour
{
    public bool m_found = false;
    void Update()
    {
        this.gameObject.SetActive(false);
    }

    public void TurnOn()
    {
        this.gameObject.SetActive(true);
    }
}
