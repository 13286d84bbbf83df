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
}
