using System;

namespace Solmetix.EDI.DataContainers {

    /// <summary>
    /// Represents the various types of compliance data jobs that EDI PRO
    /// can be imported from
    /// </summary>
    [Serializable]
    public enum EDIComplianceImportJobType {

        /// <summary>
        /// Unknown/unmapped value, this value is only used for the client mapping stage
        /// which only has these top level jobs.  EDI Jobs should never have this type.
        /// </summary>
        Unknown = 0x00,

        /// <summary>
        /// A compliance data job derviced from the use of the Solmetix EDI PRO tool
        /// </summary>
        SolmetixProXML = 0x01,

        /// <summary>
        /// A compliance data job derived from the Solmetix Core's PAP Treatment Data
        /// extraction tool
        /// </summary>
        SolmetixCorePTD = 0x02,
    }
}
