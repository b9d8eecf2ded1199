/*
 * Checks the tile selector and control together. Each id prefix must pick its own template for
 * both item types, and the control must copy each item's spans onto its container. Unknown ids,
 * other item types or a missing container must give no template. Each test builds a fresh selector
 * whose ten properties hold distinct DataTemplates, and Assert.Same compares by reference, so a
 * wrong but non-null template fails.
 */
using Fitness.Data;
using Fitness.VariableTemplate;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Xunit;

namespace Fitness.VariableTemplate.Tests
{
    public class VariableTileTests
    {
        /// <summary>
        /// Each name is a template property's prefix and the key under which that template is
        /// looked up in the tests.
        /// </summary>
        private static readonly string[] Names =
        {
            "Tip", "ServiceSmall", "ServiceLarge", "Calculators", "Latest",
            "RecipesBig", "RecipesSmall", "RecipesMedium", "RecipesLagre", "Success"
        };

        // One distinct template in each property, as a page's XAML sets them.
        private readonly Dictionary<string, DataTemplate> templates = new Dictionary<string, DataTemplate>();
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own selector and
        /// templates.
        /// </summary>
        private readonly VariableTiles selector;

        public VariableTileTests()
        {
            foreach (var name in Names)
            {
                templates[name] = new DataTemplate();
            }
            selector = new VariableTiles
            {
                TipTemplate = templates["Tip"],
                ServiceSmallTemplate = templates["ServiceSmall"],
                ServiceLargeTemplate = templates["ServiceLarge"],
                CalculatorsTemplate = templates["Calculators"],
                LatestTemplate = templates["Latest"],
                RecipesBigTemplate = templates["RecipesBig"],
                RecipesSmallTemplate = templates["RecipesSmall"],
                RecipesMediumTemplate = templates["RecipesMedium"],
                RecipesLagreTemplate = templates["RecipesLagre"],
                SuccessTemplate = templates["Success"],
            };
        }

        /// <summary>
        /// Returns the containers in item order; they already exist once ItemsSource is set,
        /// because the stub's setter prepares one per item at once.
        /// </summary>
        private GridViewItem[] Show(params object[] items)
        {
            var control = new VariableTileControl { ItemTemplateSelector = selector, ItemsSource = items };
            var containers = new GridViewItem[items.Length];
            for (var i = 0; i < items.Length; i++)
            {
                containers[i] = (GridViewItem)control.ContainerFromIndex(i);
            }
            return containers;
        }

        /// <summary>
        /// The two item types share no base type, so the result is typed object and the cast gives
        /// the conditional a single type.
        /// </summary>
        private static object Item(bool hub, string id, int colSpan = 1, int rowSpan = 1)
        {
            return hub
                ? new HubPageDataItem { UniqueId = id, ColSpan = colSpan, RowSpan = rowSpan }
                : (object)new RecipesPageDataItem { UniqueId = id, ColSpan = colSpan, RowSpan = rowSpan };
        }

        [Fact]
        public void ControlGivesEachContainerTheTemplateOfItsId()
        {
            var containers = Show(Item(true, "Tip-1"), Item(false, "RecipesBig-1"));

            Assert.Same(templates["Tip"], containers[0].ContentTemplate);
            Assert.Same(templates["RecipesBig"], containers[1].ContentTemplate);
        }

        [Fact]
        public void ControlSetsEachContainersSpansFromItsItem()
        {
            // On each item the two spans differ, so swapped column and row values would fail;
            // Assert.Equal compares each int with the boxed value through Equals.
            var containers = Show(Item(true, "SLT-1", 2, 3), Item(false, "RecipesSmall-1", 4, 1));

            Assert.Equal(2, containers[0].GetValue(VariableSizedWrapGrid.ColumnSpanProperty));
            Assert.Equal(3, containers[0].GetValue(VariableSizedWrapGrid.RowSpanProperty));
            Assert.Equal(4, containers[1].GetValue(VariableSizedWrapGrid.ColumnSpanProperty));
            Assert.Equal(1, containers[1].GetValue(VariableSizedWrapGrid.RowSpanProperty));
        }

        /// <summary>
        /// The ServiceLarge row uses the id SLT-1, not a ServiceLarge- prefix.
        /// </summary>
        [Theory]
        [InlineData("Tip", "Tip-1")]
        [InlineData("ServiceSmall", "ServiceSmall-1")]
        [InlineData("ServiceLarge", "SLT-1")]
        [InlineData("Calculators", "Calculators-1")]
        [InlineData("Latest", "Latest-1")]
        [InlineData("RecipesBig", "RecipesBig-1")]
        [InlineData("RecipesSmall", "RecipesSmall-1")]
        [InlineData("RecipesMedium", "RecipesMedium-1")]
        [InlineData("RecipesLagre", "RecipesLagre-1")]
        [InlineData("Success", "Success-1")]
        public void EachPrefixPicksItsTemplateForBothItemTypes(string template, string id)
        {
            Assert.Same(templates[template], selector.SelectTemplate(Item(true, id), new GridViewItem()));
            Assert.Same(templates[template], selector.SelectTemplate(Item(false, id), new GridViewItem()));
        }

        [Fact]
        public void SelectorFallsBackToNull()
        {
            // Covers an unknown prefix, a lower-case id with no hyphen, and a null container,
            // which must give null even with a known id.
            foreach (var hub in new[] { true, false })
            {
                Assert.Null(selector.SelectTemplate(Item(hub, "Unknown-1"), new GridViewItem()));
                Assert.Null(selector.SelectTemplate(Item(hub, "tip1"), new GridViewItem()));
                Assert.Null(selector.SelectTemplate(Item(hub, "Tip-1"), null));
            }
            // A plain string is neither item type.
            Assert.Null(selector.SelectTemplate("Tip-1", new GridViewItem()));
        }

        [Fact]
        public void ControlLeavesItemOfAnotherTypeUnprepared()
        {
            // A single string becomes the only element of the params array.
            var container = Show("Tip-1")[0];

            Assert.Null(container.GetValue(VariableSizedWrapGrid.ColumnSpanProperty));
            Assert.Null(container.GetValue(VariableSizedWrapGrid.RowSpanProperty));
            // The stub's base preparation sets Content, so null here shows that it did not run for
            // this item.
            Assert.Null(container.Content);
            Assert.Null(container.ContentTemplate);
        }
    }
}
