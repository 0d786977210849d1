/*
 * Searches the visual tree below a node depth-first and returns the first descendant of type T, or
 * null.
 */
using System.Windows.Media;

namespace System.Windows
{
    public class WpfTreeHelper
    {
        // シンプルに作る。　
        // "異なる子要素型を見つける時。"
        public static T FindChild<T>(DependencyObject node) where T : DependencyObject
        {
            if (node == null)
            {
                return null;
            }

            T result = null;

            var nodeCount = VisualTreeHelper.GetChildrenCount(node);
            for (int i = 0; i < nodeCount; i++)
            {
                var current = VisualTreeHelper.GetChild(node, i);

                // Each child is tested before its own subtree, so a direct child wins over a
                // deeper match; the starting node itself is never tested.
                if (current is T)
                {
                    result = (T)current;
                    break;
                }

                result = FindChild<T>(current);
                if (result != null)
                {
                    break;
                }
            }

            return result;
        }
    }
}
