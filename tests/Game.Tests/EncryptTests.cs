using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class EncryptTests
{
    [Fact]
    public void RoundTripGivesTheTextBackOnlyWithTheSameKey()
    {
        string record = KMTools.Encrypt("{user:28, aaa:47777}", "prilabex.key");
        Assert.DoesNotContain("47777", record);
        Assert.Equal("{user:28, aaa:47777}", KMTools.Decrypt(record, "prilabex.key"));
        Assert.Null(KMTools.Decrypt(record, "another.key"));
        Assert.Null(KMTools.Decrypt(string.Empty, "prilabex.key"));
    }
}
