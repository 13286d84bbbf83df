/// <summary>
/// An empty payload that each resource prefab's ResourceObject gets.
/// </summary>
public class ResourceData
{
}
