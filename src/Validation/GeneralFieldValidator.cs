using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Solmetix.Validation
{
    /// <summary>
    /// Validates a text field: it fails when the value is null, or when its
    /// length is below the lower bound or above the upper bound
    /// </summary>
    public class GeneralFieldValidator : ValidatorAttribute
    {
        #region Constructors

        public GeneralFieldValidator(int lowerBound, int upperBound)
        {
            this._lowerBound = lowerBound;
            this._upperBound = upperBound;
        }

        #endregion

        #region Variables

        private readonly int _lowerBound;
        private readonly int _upperBound;

        #endregion

        protected override bool IsValid(object value)
        {
            // `as` gives null for a value that is not a string, so it fails like a missing one.
            string text = value as string;
            // Both bounds are inclusive: with 1 and 100, lengths 1 to 100 pass, while 0 and 101
            // fail.
            return text != null && text.Length >= this._lowerBound && text.Length <= this._upperBound;
        }
    }
}
