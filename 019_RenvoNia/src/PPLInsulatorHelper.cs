using PPL_Lib;

namespace RenvoNia
{
    /// <summary>
    /// Wraps one insulator so that callers can walk from it to the spans it carries through
    /// Element, as with the other helpers.
    /// </summary>
    public class PPLInsulatorHelper
    {
        /// <summary>
        /// Set once by the constructor and never replaced. It is not checked for null.
        /// </summary>
        private PPLInsulator cElement;
        public PPLInsulatorHelper(PPLInsulator pElement)
        {
            cElement = pElement;
        }

        public PPLInsulator Element
        {
            get { return cElement; }
        }
    }
}
