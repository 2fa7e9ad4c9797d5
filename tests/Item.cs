namespace torneTec.Visualization.PropertyGrid.Tests
{
    /// <summary>
    /// A selected object of the tests that exposes its button configuration get-only
    /// </summary>
    public class Item
    {
        TestProvider m_Button;

        public Item(TestProvider button)
        {
            m_Button = button;
        }

        public TestProvider Button
        {
            get { return m_Button; }
        }
    }
}
