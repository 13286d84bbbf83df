/*
 * Spawns 2 Wood and 1 Stone over five points, then checks the clone names in order. It checks that
 * the three x values differ, which means distinct points because point i stands at x = i * 10. It
 * also checks that the two points left are not among those used.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ResourceSpawnerTests
{
    public ResourceSpawnerTests() { Engine.Clear(); }

    [Fact]
    public void ClonesStandAtDistinctPointsThatLeaveTheList()
    {
        var points = IslandScene.SpawnPoints(5);
        ResourceSpawner.SpawnResources(ref points, IslandScene.ResourcePrefabs("Wood", "Stone"), new[] { 2, 1 });

        var clones = IslandScene.SpawnedResources();
        Assert.Equal(new[] { "Wood(Clone)", "Wood(Clone)", "Stone(Clone)" }, clones.Select(c => c.name));
        var used = clones.Select(c => c.transform.position.x).ToList();
        Assert.Equal(3, used.Distinct().Count());
        Assert.Equal(2, points.Count);
        Assert.DoesNotContain(points, p => used.Contains(p.position.x));
    }
}
