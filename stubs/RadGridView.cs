// Stand-in for the grid control: it draws nothing and writes itself as text instead, a header line
// of the item type's public property names, then a line of values per item.
namespace Telerik.Windows.Controls
{
    using System.Collections;
    using System.Linq;

    public class RadGridView : System.Windows.UIElement
    {
        public IEnumerable ItemsSource { get; set; }

        public override string ToString()
        {
            var items = this.ItemsSource.Cast<object>().ToList();
            var properties = items[0].GetType().GetProperties();
            return string.Join(System.Environment.NewLine, items
                .Select(item => string.Join(" | ", properties.Select(p => p.GetValue(item))))
                .Prepend(string.Join(" | ", properties.Select(p => p.Name))));
        }
    }
}
