using System.ComponentModel;

namespace torneTec.Visualization.PropertyGrid.Tests
{
    /// <summary>
    /// A selected object of the tests whose button configuration is marked read only
    /// </summary>
    public class ReadOnlyItem
    {
        [ReadOnly(true)]
        public TestProvider Button { get; set; }
    }
}
