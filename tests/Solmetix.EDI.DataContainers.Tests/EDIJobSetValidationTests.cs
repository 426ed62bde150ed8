/*
 * Checks the length bounds on MachineId, DataSourceName and EDIVersion. A one-character MachineId
 * and a 100-character EDIVersion pass. An empty MachineId, a 101-character EDIVersion and a null
 * DataSourceName each add their own message constant.
 */
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Solmetix.EDI.DataContainers.Import;
using Xunit;

namespace Solmetix.EDI.DataContainers.Tests
{
    public class EDIJobSetValidationTests
    {
        /// <summary>
        /// Reduces the results to their messages, so the tests can compare them with the message
        /// constants.
        /// </summary>
        private static string[] Messages(ValidationResults results)
        {
            return results.Select(result => result.Message).ToArray();
        }

        [Fact]
        public void JobSetWithFieldsWithinBoundsIsValid()
        {
            EDIJobSet jobSet = new EDIJobSet { MachineId = "M", DataSourceName = "Clinic", EDIVersion = new string('v', 100) };

            Assert.True(jobSet.IsValid());
            Assert.Empty(jobSet.Validate());
        }

        [Fact]
        public void JobSetWithFieldsOutOfBoundsHoldsTheirMessages()
        {
            // "" falls below MachineId's lower bound, and 101 characters is one past EDIVersion's
            // upper bound of 100, while DataSourceName stays within its bounds.
            EDIJobSet jobSet = new EDIJobSet { MachineId = "", DataSourceName = "Clinic", EDIVersion = new string('v', 101) };

            Assert.False(jobSet.IsValid());
            string[] messages = Messages(jobSet.Validate());
            Assert.Equal(2, messages.Length);
            Assert.Contains(EDIJobSet.machineIdRequired, messages);
            Assert.Contains(EDIJobSet.ediVersionRequired, messages);
            Assert.DoesNotContain(EDIJobSet.dataSourceNameRequired, messages);

            // a null field fails too, and results are added into those handed in
            ValidationResults results = jobSet.Validate();
            // DataSourceName is left null, so it fails. Its message is appended after the two
            // already held in results, which gives the order asserted below.
            new EDIJobSet { MachineId = "M", EDIVersion = "5" }.Validate(results);
            Assert.Equal(new[] { EDIJobSet.machineIdRequired, EDIJobSet.ediVersionRequired, EDIJobSet.dataSourceNameRequired },
                Messages(results));
        }
    }
}
