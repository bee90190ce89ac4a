using System.Text;
using Valtanix.Utility;
using Xunit;

namespace Valtanix.Tests
{
    public class CryptographyUtilityTests
    {
        [Fact]
        public void MD5GivesTheHexDigestOfAStringAndOfBytes()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", CryptographyUtility.MD5("abc"));
            Assert.Equal("d41d8cd98f00b204e9800998ecf8427e", CryptographyUtility.MD5(new byte[0]));
            Assert.Equal(CryptographyUtility.MD5(Encoding.UTF8.GetBytes("grüße")), CryptographyUtility.MD5("grüße"));
        }
    }
}
