/*
 * Carries one compliance import job: the ids of its entity job, job set and company, the raw
 * ComplianceData bytes, and a Compression value kept alongside them.
 */
using Compression;

namespace Solmetix.EDI.DataContainers.Import {
    public class EDIComplianceImportJob {

        public string UserName { get; set; }

        public int EDIEntityJobID { get; set; }

        public int EDIJobSetID { get; set; }

        public int CompanyID { get; set; }

        public byte[] ComplianceData { get; set; }

        public string EntityIdentifier { get; set; }

        public bool AllInteractionDataSuccessful { get; set; }

        public EDIComplianceImportJobType ImportJobType { get; set; }

        public CompressionTypes Compression { get; set; }
    }
}
