using Xunit;

namespace Tests
{
    public class SmokeTests
    {
        [Fact]
        public void HashIsRepeatable()
        {
            var salt = GallaLia.GeoEncryption.GetGuid().ToByteArray();
            Assert.Equal(GallaLia.GeoEncryption.Hash("a", salt), GallaLia.GeoEncryption.Hash("a", salt));
        }
    }
}
