/*
 * Chooses a DataTemplate for each item from its exact type and the prefix of its UniqueId.
 * HubPageDataItem and RecipesPageDataItem go through the same prefix table, which maps ten
 * prefixes to ten template properties. A null item, a container that is not a FrameworkElement,
 * any other item type or an unmatched prefix falls back to the base selector.
 */
using Fitness.Data;
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;

namespace Fitness.VariableTemplate
{
    public class VariableTiles : DataTemplateSelector
    {
        #region Exposed Property
        /// <summary>
        /// Each template is an auto-property that stays null until assigned, so a matching item
        /// whose template was never set gets null back, not the base selector's result.
        /// </summary>
        public DataTemplate TipTemplate
        {
            get;
            set;
        }
        public DataTemplate ServiceSmallTemplate
        {
            get;
            set;
        }

        public DataTemplate ServiceLargeTemplate
        {
            get;
            set;
        }

        public DataTemplate CalculatorsTemplate
        {
            get;
            set;
        }

        public DataTemplate LatestTemplate
        {
            get;
            set;
        }

        public DataTemplate RecipesBigTemplate
        {
            get;
            set;
        }

        public DataTemplate RecipesSmallTemplate
        {
            get;
            set;
        }

        public DataTemplate RecipesMediumTemplate
        {
            get;
            set;
        }

        /// <summary>
        /// The property and the prefix it is paired with share the spelling RecipesLagre, so
        /// renaming one without the other stops those items from matching.
        /// </summary>
        public DataTemplate RecipesLagreTemplate
        {
            get;
            set;
        }

        public DataTemplate SuccessTemplate
        {
            get;
            set;
        }
        #endregion

        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            // Cast container to FrameworkElement.
            var itemContainer = container as FrameworkElement;

            // Check to ensure that we have a valid container and data item.
            if (itemContainer != null && item != null)
            {
                // The exact type comparison sends subclasses of the item classes to the base
                // selector.
                if (item.GetType() == typeof(HubPageDataItem))
                {
                    // Checks run top to bottom and the first matching prefix wins: an id such as
                    // RecipesBig2 returns RecipesBigTemplate and never reaches the later checks,
                    // so a new prefix that begins with an existing one must go above it.
                    // StartsWith here is case-sensitive, so tip1 does not match Tip.
                    if ((item as HubPageDataItem).UniqueId.StartsWith("Tip"))
                    {
                        // Return the Tip DataTemplate for Tips
                        return TipTemplate;
                    }
                    else if ((item as HubPageDataItem).UniqueId.StartsWith("ServiceSmall"))
                    {
                        return ServiceSmallTemplate;
                    }
                    else if ((item as HubPageDataItem).UniqueId.StartsWith("SLT"))
                    {
                        // The large service template is keyed by the prefix SLT, so an id such as
                        // ServiceLarge1 matches none of these prefixes.
                        return ServiceLargeTemplate;
                    }
                    else if ((item as HubPageDataItem).UniqueId.StartsWith("Calculators"))
                    {
                        return CalculatorsTemplate;
                    }
                    else if ((item as HubPageDataItem).UniqueId.StartsWith("Latest"))
                    {
                        return LatestTemplate;
                    }
                    else if ((item as HubPageDataItem).UniqueId.StartsWith("RecipesBig"))
                    {
                        return RecipesBigTemplate;
                    }
                    else if ((item as HubPageDataItem).UniqueId.StartsWith("RecipesSmall"))
                    {
                        return RecipesSmallTemplate;
                    }
                    else if ((item as HubPageDataItem).UniqueId.StartsWith("RecipesMedium"))
                    {
                        return RecipesMediumTemplate;
                    }
                    else if ((item as HubPageDataItem).UniqueId.StartsWith("RecipesLagre"))
                    {
                        return RecipesLagreTemplate;
                    }
                    else if ((item as HubPageDataItem).UniqueId.StartsWith("Success"))
                    {
                        // An id matching none of the prefixes leaves the chain and reaches the
                        // base selector at the end of the method.
                        return SuccessTemplate;
                    }
                }
                else if (item.GetType() == typeof(RecipesPageDataItem))
                {
                    // This chain repeats the hub chain prefix for prefix, so both chains must be
                    // edited together for the two item types to keep picking the same templates.
                    if ((item as RecipesPageDataItem).UniqueId.StartsWith("Tip"))
                    {
                        // Return the Tip DataTemplate for Tips
                        return TipTemplate;
                    }
                    else if ((item as RecipesPageDataItem).UniqueId.StartsWith("ServiceSmall"))
                    {
                        return ServiceSmallTemplate;
                    }
                    else if ((item as RecipesPageDataItem).UniqueId.StartsWith("SLT"))
                    {
                        return ServiceLargeTemplate;
                    }
                    else if ((item as RecipesPageDataItem).UniqueId.StartsWith("Calculators"))
                    {
                        return CalculatorsTemplate;
                    }
                    else if ((item as RecipesPageDataItem).UniqueId.StartsWith("Latest"))
                    {
                        return LatestTemplate;
                    }
                    else if ((item as RecipesPageDataItem).UniqueId.StartsWith("RecipesBig"))
                    {
                        return RecipesBigTemplate;
                    }
                    else if ((item as RecipesPageDataItem).UniqueId.StartsWith("RecipesSmall"))
                    {
                        return RecipesSmallTemplate;
                    }
                    else if ((item as RecipesPageDataItem).UniqueId.StartsWith("RecipesMedium"))
                    {
                        return RecipesMediumTemplate;
                    }
                    else if ((item as RecipesPageDataItem).UniqueId.StartsWith("RecipesLagre"))
                    {
                        return RecipesLagreTemplate;
                    }
                    else if ((item as RecipesPageDataItem).UniqueId.StartsWith("Success"))
                    {
                        return SuccessTemplate;
                    }
                }
            }

            // Reached for a null item, a container that is not a FrameworkElement, any other item
            // type, or an id that matched no prefix in its chain.
            return base.SelectTemplateCore(item, container);
        }
    }
}
