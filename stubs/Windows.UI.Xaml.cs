// Stand-in for the Windows-only Windows.UI.Xaml framework, with just what the two controls use.
// In a Windows app the real framework takes its place; nothing here lays out or draws anything.
using System.Collections;
using System.Collections.Generic;

namespace Windows.UI.Xaml
{
    /// <summary>
    /// Here any new instance serves as a property key; in the framework these have no public
    /// constructor and are made only by registration.
    /// </summary>
    public class DependencyProperty
    {
    }

    public class DependencyObject
    {
        private readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

        public void SetValue(DependencyProperty dp, object value)
        {
            values[dp] = value;
        }

        public object GetValue(DependencyProperty dp)
        {
            // A property that was never set gives null in this stub, whereas the framework returns
            // the default value from the property's metadata.
            return values.TryGetValue(dp, out var value) ? value : null;
        }
    }

    public class FrameworkElement : DependencyObject
    {
    }

    public class DataTemplate
    {
    }
}

namespace Windows.UI.Xaml.Data
{
}

namespace Windows.UI.Xaml.Media
{
}

namespace Windows.UI.Xaml.Controls
{
    public class DataTemplateSelector
    {
        public DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return SelectTemplateCore(item, container);
        }

        protected virtual DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            return null;
        }
    }

    public class VariableSizedWrapGrid
    {
        public static DependencyProperty ColumnSpanProperty { get; } = new DependencyProperty();

        public static DependencyProperty RowSpanProperty { get; } = new DependencyProperty();
    }

    public class GridViewItem : FrameworkElement
    {
        public object Content { get; set; }

        public DataTemplate ContentTemplate { get; set; }
    }

    public class GridView : FrameworkElement
    {
        private readonly List<GridViewItem> containers = new List<GridViewItem>();
        private object itemsSource;

        public DataTemplateSelector ItemTemplateSelector { get; set; }

        /// <summary>
        /// Setting the items makes and prepares a container for each at once, as the framework
        /// does when it lays them out.
        /// </summary>
        public object ItemsSource
        {
            get { return itemsSource; }
            set
            {
                itemsSource = value;
                containers.Clear();
                foreach (var item in value as IEnumerable ?? new object[0])
                {
                    var container = new GridViewItem();
                    containers.Add(container);
                    PrepareContainerForItemOverride(container, item);
                }
            }
        }

        public DependencyObject ContainerFromIndex(int index)
        {
            return index >= 0 && index < containers.Count ? containers[index] : null;
        }

        protected virtual void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            var container = (GridViewItem)element;
            container.Content = item;
            container.ContentTemplate = ItemTemplateSelector?.SelectTemplate(item, element);
        }
    }
}
