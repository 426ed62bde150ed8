using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Solmetix.EDI.DataContainers.Import {
    /// <summary>
    /// This class is intended to be inherited from by Entity Factory beans to provide
    /// for a more natural validation for search params
    /// </summary>
    public interface IValidate {
        /// <summary>
        /// This method allows for "self-validating" - it relies on abstract methods so that the base class
        /// is instantiatable.
        /// </summary>
        ValidationResults Validate();

        /// <summary>
        /// This method encapsulates the boilerplate of validating using a BLDataValidate object
        /// </summary>
        bool IsValid();

        /// <summary>
        /// Returns true if this object data and configuration is in a saveable state
        /// </summary>
        bool IsSavable { get; }

        /// <summary>
        /// Returns true if this is a brand new object and not storaged yet
        /// </summary>
        bool IsNew { get; }

        /// <summary>
        /// Returns true if the objects data and configuration has changed since the last refresh or instantiation
        /// </summary>
        bool IsDirty { get; }
    }
}
