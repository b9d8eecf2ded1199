/*
 * Prints which of the selector's ten templates and which spans the tile control gives each of six
 * sample items. Every template property gets its own new DataTemplate, and the selector and items
 * go to the control before the container at each index is read back.
 */
using Fitness.Data;
using Fitness.VariableTemplate;
using System;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

// What a page's XAML does: set the selector's templates, hand it to the control, bind the items.
var selector = new VariableTiles
{
    TipTemplate = new DataTemplate(),
    ServiceSmallTemplate = new DataTemplate(),
    ServiceLargeTemplate = new DataTemplate(),
    CalculatorsTemplate = new DataTemplate(),
    LatestTemplate = new DataTemplate(),
    RecipesBigTemplate = new DataTemplate(),
    RecipesSmallTemplate = new DataTemplate(),
    RecipesMediumTemplate = new DataTemplate(),
    RecipesLagreTemplate = new DataTemplate(),
    SuccessTemplate = new DataTemplate(),
};
var items = new object[]
{
    new HubPageDataItem { UniqueId = "Tip-1", ColSpan = 1, RowSpan = 1 },
    new HubPageDataItem { UniqueId = "SLT-1", ColSpan = 2, RowSpan = 2 },
    new HubPageDataItem { UniqueId = "Latest-1", ColSpan = 2, RowSpan = 1 },
    new RecipesPageDataItem { UniqueId = "RecipesBig-1", ColSpan = 2, RowSpan = 2 },
    new RecipesPageDataItem { UniqueId = "RecipesLagre-1", ColSpan = 3, RowSpan = 2 },
    new RecipesPageDataItem { UniqueId = "Other-1", ColSpan = 1, RowSpan = 1 },
};
var control = new VariableTileControl { ItemTemplateSelector = selector, ItemsSource = items };

for (var i = 0; i < items.Length; i++)
{
    var container = (GridViewItem)control.ContainerFromIndex(i);
    // Finds the property that holds the template this container got. Each template is a separate
    // instance, so == on these object values tells them apart by reference. The null check stops a
    // container with no template from matching a property left null, and such a container prints
    // none.
    var template = typeof(VariableTiles).GetProperties()
        .FirstOrDefault(p => container.ContentTemplate != null && p.GetValue(selector) == container.ContentTemplate)?.Name ?? "none";
    // The two item types share no base type, so dynamic reads UniqueId from either one; a span
    // that was never set prints as empty.
    Console.WriteLine($"{((dynamic)items[i]).UniqueId}: {template}, " +
        $"column span {container.GetValue(VariableSizedWrapGrid.ColumnSpanProperty)}, " +
        $"row span {container.GetValue(VariableSizedWrapGrid.RowSpanProperty)}");
}
