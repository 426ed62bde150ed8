/*
 * Lists the status values of a single EDI job, held in EDIJob.Status and serialised there under
 * the "status" key.
 */
using System;

namespace Solmetix.EDI.DataContainers
{
    [Serializable]
    public enum EDIJobStatus
    {
        /// <summary>
        /// Zero is the enum default, so a new EDIJob reports Unknown until Status is set.
        /// </summary>
        Unknown = 0x00,

        TransferringNonCompliance = 0x01,

        PendingCompliance = 0x02,

        PendingExport = 0x03,

        PendingUpload = 0x04,

        ComplianceQueued = 0x05,

        ProcessingCompliance = 0x06,

        Complete = 0x07,

        ErrorInsertingDemographics = 0x08,

        ErrorExportingCompliance = 0x09,

        ErrorInsertingCompliance = 0x0A,

        CompleteWithInteractionDataErrors = 0x0B,
    }
}
