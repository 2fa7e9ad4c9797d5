/*
 * Declares an internal class whose only constructor accepts a string argument.
 */
namespace torneTec.Visualization.PropertyGrid
{
    internal class SelectionCallBack
    {
        public SelectionCallBack(string method)
        {
        }
    }
}
