/*
 * Sizes each tile in a variable-size grid: while a container is being prepared for a
 * HubPageDataItem or RecipesPageDataItem, its column and row spans are copied from the item onto
 * the container, and then base preparation runs.
 */
using Fitness.Data;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;

namespace Fitness.VariableTemplate
{
    public class VariableTileControl : GridView
    {
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            // The type match is exact, so a subclass of either item class matches neither branch.
            if (item.GetType() == typeof(HubPageDataItem))
            {
                var obj = item as HubPageDataItem;
                // These attached spans only affect layout when the items panel is a
                // VariableSizedWrapGrid, and they are set before the base call.
                element.SetValue(VariableSizedWrapGrid.ColumnSpanProperty, obj.ColSpan);
                element.SetValue(VariableSizedWrapGrid.RowSpanProperty, obj.RowSpan);
                base.PrepareContainerForItemOverride(element, item);
            }
            else if (item.GetType() == typeof(RecipesPageDataItem))
            {
                var obj = item as RecipesPageDataItem;
                element.SetValue(VariableSizedWrapGrid.ColumnSpanProperty, obj.ColSpan);
                element.SetValue(VariableSizedWrapGrid.RowSpanProperty, obj.RowSpan);
                base.PrepareContainerForItemOverride(element, item);
            }
        }
    }
}
