/*
 * Lists the stages an EDI job set's status can take; EDIJobSet holds one in Status and serialises
 * it under the "status" key.
 */
using System;

namespace Solmetix.EDI.DataContainers
{
    [Serializable]
    public enum EDIJobSetStatus
    {
        /// <summary>
        /// Zero is the enum default, so a job set whose Status was never assigned reads as Unknown.
        /// </summary>
        Unknown = 0x00,

        ClientMapping = 0x01,

        TransferringDependencies = 0x02,

        PendingEntityMappings = 0x03,

        TransferringEntityMappings = 0x04,

        PendingPatientDemographics = 0x05,

        TransferringPatientDemographics = 0x06,

        PendingPatientCompliance = 0x07,

        TransferringPatientCompliance = 0x08,

        ClientMappingCancelled = 0x09,

        Complete = 0x0A,
    }
}
