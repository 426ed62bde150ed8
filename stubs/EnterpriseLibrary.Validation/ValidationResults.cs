// Stands in for Enterprise Library Validation, which the registry does not serve:
// only the members that Solmetix EDI DataContainers calls, written from those calls.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    /// <summary>
    /// One failed check
    /// </summary>
    public class ValidationResult
    {
        internal ValidationResult(string message)
        {
            this.Message = message;
        }

        /// <summary>
        /// The message of the rule that failed
        /// </summary>
        public string Message { get; }
    }

    /// <summary>
    /// The failed checks of a validation
    /// </summary>
    public class ValidationResults : IEnumerable<ValidationResult>
    {
        private readonly List<ValidationResult> _results = new List<ValidationResult>();

        /// <summary>
        /// True when no check failed
        /// </summary>
        public bool IsValid
        {
            get { return this._results.Count == 0; }
        }

        internal void Add(ValidationResult result)
        {
            this._results.Add(result);
        }

        public IEnumerator<ValidationResult> GetEnumerator()
        {
            return this._results.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
