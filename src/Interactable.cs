/*
 * Shows the shared interaction popup while the player is close enough to this object. Each
 * LateUpdate first looks up the cloned canvas popup and player by name. Once both exist, it
 * compares the director's player state with this object's interaction type to pick a range and
 * turn the popup on.
 */
using UnityEngine;


public class Interactable : MonoBehaviour
{
    public InteractionType m_interactionType;
    public Character m_character;
    private InteractablePopUpUI m_image;
    private GameObject m_player;
    private GameDirector m_director;

    public void Start()
    {
        m_director = GameObject.Find("Director").GetComponent<GameDirector>();
    }
    
    void LateUpdate()
    {
        // The canvas and player are spawned as clones, so lookups repeat each frame until both are
        // found, the popup's only until it is found.
        if (m_image == null || m_player == null)
        {
            if (m_image == null)
            {
                var uiElement = GameObject.Find("GameCanvas(Clone)/InteractionPopUp");
                m_image = uiElement?.GetComponent<InteractablePopUpUI>();
                
                if (m_image != null)
                {
                    m_image.m_found = true;
                }
            }


            m_player = GameObject.Find("PlayerCharacter(Clone)");
        }
        else
        {
            // Dock objects prompt only while the player is on the boat, within 10 units.
            if (m_director.m_playerState == PlayerState.Boat && 
                m_interactionType == InteractionType.Dock)
            {
                if (Vector3.Distance(m_player.transform.position, transform.position) < 10)
                {
                    // TurnOn only activates the popup; the popup's own Update hides it again, so
                    // it stays visible only while some interactable keeps calling this.
                    m_image.TurnOn();
                }
            }
            else if (m_director.m_playerState != PlayerState.Boat && 
                     m_interactionType != InteractionType.Dock)
            {
                // Every other type prompts only off the boat, within 5 units, so a dock off the
                // boat or a non-dock on it never shows the popup.
                if (Vector3.Distance(m_player.transform.position, transform.position) < 5)
                {
                    m_image.TurnOn();
                }
            }
        }
    }
}
