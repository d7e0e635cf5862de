using MELRILIA;
using Xunit;

public class SmokeTests
{
    [Fact]
    public void Opens()
    {
        using (var f = new Form1()) { f.Show(); }
    }
}
