using Xunit;

namespace Obdedor.Tests
{
    public class BuildTests
    {
        [Fact]
        public void ApiVersionIsSet() => Assert.Equal("2", Setup.ApiVersionMajor);
    }
}
