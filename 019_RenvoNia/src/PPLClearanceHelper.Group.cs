namespace RenvoNia
{
    public partial class PPLClearanceHelper
    {
        /// <summary>
        /// The stored "Group" text names a clearance group. No group names are fixed, so the enum
        /// holds no members and the two converters beside Group match none: reading or writing
        /// Group throws, as their default branches say.
        /// </summary>
        public enum Group_val
        {
        }
    }
}
