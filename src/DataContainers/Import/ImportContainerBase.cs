using System;
using Solmetix.EDI.DataContainers.Base;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Solmetix.EDI.DataContainers.Import {
	/// <summary>
	/// Base data container class used when importing data needed for EDIProVB
	/// </summary>
	[Serializable]
	public abstract class ImportContainerBase : DataContainerBase {
		#region Properties
		/// <summary>
		/// The validator to use for this object
		/// </summary>
		protected Validator _validator { get; set; }
		#endregion Properties

		/// <summary>
		/// Basic constructor
		/// </summary>
		protected ImportContainerBase() {}

		/// <summary>
		/// Parameterized constructor
		/// </summary>
		/// <param name="validator">Validator to use</param>
		protected ImportContainerBase( Validator validator ) {

			// validate the validator
			if( validator == null ) {
				throw new ArgumentNullException( "validator", "validator cannot be null" );
			}

			// set the validator
			this._validator = validator;
		}

		#region IValidate implementation

		/// <summary>
		/// Validates based on the validation object
		/// </summary>
		public virtual ValidationResults Validate() {
			// The parameterless constructor leaves _validator null. A derived type using that
			// constructor must assign a validator before Validate or IsValid is called, as
			// EDIJobSet does.
			return this._validator.Validate( this );
		}

		/// <summary>
		/// Validator to use when validating
		/// </summary>
		/// <param name="validationResults">Validation results to attach to</param>
		public virtual void Validate( ValidationResults validationResults ) {
			this._validator.Validate( this, validationResults );
		}

		/// <summary>
		/// Standard validator
		/// </summary>
		public virtual bool IsValid() {
			// This runs a full validation on every call, and results are not cached.
			return this.Validate().IsValid;
		}
		#endregion IValidate implementation
	}
}
