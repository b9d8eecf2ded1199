/*
 * An item's id plus the column and row spans its tile container is expected to take.
 */
namespace Fitness.Data
{
    public class HubPageDataItem
    {
        public string UniqueId
        {
            get;
            set;
        }

        public int ColSpan
        {
            get;
            set;
        }

        public int RowSpan
        {
            get;
            set;
        }
    }
}
