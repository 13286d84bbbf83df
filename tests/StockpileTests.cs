/*
 * Tests Stockpile's capacity rules. Adding 8 then 3 into a capacity of 10 fails and stores
 * nothing. Removing the last unit drops the key. Copy adds 4, fails on 7, and skips Metal even
 * though 1 would fit. The assembly attribute below turns off parallel runs for every test class,
 * which share the static Engine scene.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StockpileTests
{
    [Fact]
    public void AddPastTheCapacityStoresNothing()
    {
        var stockpile = new Stockpile<string>(10);
        stockpile.Add("Wood", 8);

        Assert.False(stockpile.Add("Stone", 3));
        Assert.Equal(8, stockpile.m_currentCount);
        Assert.False(stockpile.m_stockpile.ContainsKey("Stone"));
    }

    [Fact]
    public void RemoveDropsAnEmptiedEntryAndRefusesAnItemNotHeld()
    {
        var stockpile = new Stockpile<string>(10);
        stockpile.Add("Wood", 1);

        Assert.True(stockpile.Remove("Wood"));
        Assert.False(stockpile.m_stockpile.ContainsKey("Wood"));
        Assert.False(stockpile.Remove("Wood"));
    }

    [Fact]
    public void CopyStopsAtTheFirstItemThatWillNotFit()
    {
        var other = new Stockpile<string>(100);
        other.Add("Wood", 4);
        other.Add("Stone", 7);
        other.Add("Metal", 1);
        var stockpile = new Stockpile<string>(10);

        Assert.False(stockpile.Copy(other));
        // Only Wood's 4 went in: 4 + 7 = 11 exceeds 10, and the copy stops there.
        Assert.Equal(4, stockpile.m_currentCount);
        Assert.False(stockpile.m_stockpile.ContainsKey("Metal"));
    }
}
