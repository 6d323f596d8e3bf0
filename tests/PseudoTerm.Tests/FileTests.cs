using Xunit;

namespace PseudoTerm.Tests
{
    public class FileTests
    {
        [Fact]
        public void Smoke() { Assert.Equal("Write", Properties.Resources.IDS_ACMD_COMP1); }
    }
}
