// Stand-in for the host library's note: a description shown in the inventory in place of the note's own.
namespace PPL_Lib
{
    public partial class PPLNotes
    {
        public string cDescriptionOverride;

        public override string DisplayedName(DISPLAY_NAME_MODE pMode)
        {
            return string.IsNullOrEmpty(cDescriptionOverride) ? base.DisplayedName(pMode) : cDescriptionOverride;
        }
    }
}
