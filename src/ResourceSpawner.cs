using UnityEngine;

public static class ResourceSpawner
{
    /// <summary>
    /// Each point is used at most once and is removed from the caller's list. The sum of
    /// spawnNumber must not exceed points.Count, and spawnNumber needs at least resources.Length
    /// entries.
    /// </summary>
    public static void SpawnResources(ref System.Collections.Generic.List<Transform> points, GameObject[] resources,
        int[] spawnNumber)
    {
        for (int k = 0; k < resources.Length; k++)
        {
            for (int i = 0; i < spawnNumber[k]; i++)
            {
                //Get Random position
                Transform _newPointData = points[Random.Range(0, points.Count)];
                //Use this position to instantiate an object
                GameObject.Instantiate(resources[k], _newPointData.position, Quaternion.identity);
                
                //Remove the used index from our valid list
                points.Remove(_newPointData);
            }
        }
    }
}
