// Stands in for Enterprise Library Validation, which the registry does not serve:
// only the members that Solmetix EDI DataContainers calls, written from those calls.
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    /// <summary>
    /// Base of the validator attributes put on a type's public properties
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public abstract class ValidatorAttribute : Attribute
    {
        /// <summary>
        /// The message of the result that a failed check adds
        /// </summary>
        public string MessageTemplate { get; set; }

        /// <summary>
        /// The check of this attribute: true when the property's value passes
        /// </summary>
        protected internal abstract bool IsValid(object value);
    }
}
