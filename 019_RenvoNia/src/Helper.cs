using PPL_Lib;

namespace RenvoNia
{
    /// <summary>
    /// Hands out the typed helper that matches an element's kind, each helper holding the element
    /// itself, so edits through the helper reach the element at once.
    /// </summary>
    public static class Helper
    {
        public static PPLWoodPoleHelper GetHelper(PPLWoodPole pElement)
        {
            return new PPLWoodPoleHelper(pElement);
        }

        public static PPLInsulatorHelper GetHelper(PPLInsulator pElement)
        {
            return new PPLInsulatorHelper(pElement);
        }

        public static PPLSpanHelper GetHelper(PPLSpan pElement)
        {
            return new PPLSpanHelper(pElement);
        }
    }
}
