// Stands in for Enterprise Library Validation, which the registry does not serve:
// only the members that Solmetix EDI DataContainers calls, written from those calls.
namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    /// <summary>
    /// Makes the validators of types
    /// </summary>
    public static class ValidationFactory
    {
        /// <summary>
        /// A validator that checks the validator attributes on the public properties of T
        /// </summary>
        public static Validator CreateValidator<T>()
        {
            // Only attributes are read here, whereas Enterprise Library also adds configured
            // rules.
            return new Validator(typeof(T));
        }
    }
}
