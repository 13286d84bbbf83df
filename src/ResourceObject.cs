/*
 * Component holding a ResourceData reference; its Start and Update do nothing.
 */
using UnityEngine;

public class ResourceObject : MonoBehaviour
{
    public ResourceData data;
    void Start()
    {

    }

    void Update()
    {
        
    }
}
