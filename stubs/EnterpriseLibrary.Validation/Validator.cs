// Stands in for Enterprise Library Validation, which the registry does not serve:
// only the members that Solmetix EDI DataContainers calls, written from those calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    /// <summary>
    /// Checks the values of an object's properties against their validator attributes
    /// </summary>
    public class Validator
    {
        private readonly List<KeyValuePair<PropertyInfo, ValidatorAttribute>> _rules =
            new List<KeyValuePair<PropertyInfo, ValidatorAttribute>>();

        internal Validator(Type type)
        {
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                foreach (ValidatorAttribute attribute in property.GetCustomAttributes<ValidatorAttribute>(true))
                {
                    this._rules.Add(new KeyValuePair<PropertyInfo, ValidatorAttribute>(property, attribute));
                }
            }
        }

        /// <summary>
        /// Validates the target and returns a result for each failed check
        /// </summary>
        public ValidationResults Validate(object target)
        {
            ValidationResults results = new ValidationResults();
            this.Validate(target, results);
            return results;
        }

        /// <summary>
        /// Validates the target and adds a result for each failed check to the results given
        /// </summary>
        public void Validate(object target, ValidationResults results)
        {
            foreach (KeyValuePair<PropertyInfo, ValidatorAttribute> rule in this._rules)
            {
                if (!rule.Value.IsValid(rule.Key.GetValue(target)))
                {
                    // The template goes in unformatted, and null when unset, whereas Enterprise
                    // Library formats it and supplies a default.
                    results.Add(new ValidationResult(rule.Value.MessageTemplate));
                }
            }
        }
    }
}
