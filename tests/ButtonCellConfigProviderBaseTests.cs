/*
 * Checks that CompareTo returns 0 for two alike TestProviders and non-zero when any one of its
 * eight compared members differs from the defaults.
 */
using System.Drawing;
using Xunit;

namespace torneTec.Visualization.PropertyGrid.Tests
{
    public class ButtonCellConfigProviderBaseTests
    {
        [Fact]
        public void CompareTo_IsZeroForAlikeAndNonZeroForEachDifferingMember()
        {
            Assert.Equal(0, new TestProvider { Text = "a" }.CompareTo(new TestProvider { Text = "a" }));

            // Each entry changes one member from its default. The Bitmap entry differs because
            // CompareTo compares images by reference, and the default image is null.
            TestProvider[] differing =
            {
                new TestProvider { Text = "b" },
                new TestProvider { ButtonText = "b" },
                new TestProvider { Enabled = false },
                new TestProvider { Active = false },
                new TestProvider { AlwaysAllowed = true },
                new TestProvider { Alignment = ButtonAlignmentConstants.Left },
                new TestProvider { Style = ButtonContentStyles.DropDown },
                new TestProvider { Image = new Bitmap(1, 1) },
            };
            foreach (TestProvider other in differing)
                Assert.NotEqual(0, new TestProvider().CompareTo(other));
        }
    }
}
