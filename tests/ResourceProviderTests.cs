/*
 * Checks ResourceProvider.GetString against the test assembly's TestStrings resources. A known key
 * returns its text, a missing key returns null, and an assembly name that cannot be loaded makes
 * the call throw FileNotFoundException.
 */
using System.IO;
using Xunit;

namespace torneTec.Visualization.PropertyGrid.Tests
{
    public class ResourceProviderTests
    {
        const string BaseName = "torneTec.Visualization.PropertyGrid.Tests.TestStrings";
        const string AssemblyName = "torneTec.Visualization.PropertyGrid.Tests";

        [Fact]
        public void GetString_ReturnsTheKeysTextAndNullForAMissingKey()
        {
            Assert.Equal("Hello", ResourceProvider.GetString("Greeting", BaseName, AssemblyName));
            Assert.Null(ResourceProvider.GetString("NoSuchKey", BaseName, AssemblyName));
        }

        [Fact]
        public void GetString_ThrowsWhenTheAssemblyCannotBeLoaded()
        {
            Assert.Throws<FileNotFoundException>(() => ResourceProvider.GetString("Greeting", BaseName, "No.Such.Assembly"));
        }
    }
}
