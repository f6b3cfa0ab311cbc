using NorvoVik.Properties;
using Xunit;

namespace NorvoVik.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void ResourcesGiveFormattedTextsAndImages()
        {
            string text = string.Format(Resources.StoreDayClosesInvoicesIssuedBy, 101, 117);
            Assert.Contains("101", text);
            Assert.Contains("117", text);
            Assert.NotNull(Resources.tax_free);
            Assert.Equal(Resources.abacus.Size, Resources.Login.Size);
            Assert.StartsWith("Data Source=", Settings.Default.BrasaLixHqDbConnectionString);
        }
    }
}
