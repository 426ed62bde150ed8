/*
 * Lists the kinds of entity that can be mapped or imported; EntityMapping holds one and serialises
 * it under the "entityType" key.
 */
using System;

namespace Solmetix.EDI.DataContainers
{
    [Serializable]
    public enum EntityType
    {
        /// <summary>
        /// The FillerValue is a placeholder.  It should not be used.
        /// </summary>
        FillerValue = 0x00,

        /// <summary>
        /// Real entity kinds start at 1, so a field never assigned defaults to FillerValue.
        /// </summary>
        Patient = 0x01,

        Office = 0x02,

        Physician = 0x03,

        Clinician = 0x04,

        SleepLab = 0x05,

        InsuranceProvider = 0x06,

        Interaction = 0x07,

        Reminder = 0x08,

        ClinicalAssistant = 0x09,

        Note = 0x0A,

        User = 0x0B,

        Equipment = 0x0C,

        ContactReason = 0x0D,

        PatientContactType = 0x0E,

        DeviceTrialStatus = 0x0F,
    }
}
