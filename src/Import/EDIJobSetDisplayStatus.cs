using System;

namespace Solmetix.EDI.DataContainers {
    /// <summary>
    /// Enumeration of the display status values the user sees for an EDI job
    /// set.  Pending, Suceeded, and Failed are the full set of possible values.
    /// Did_Not_Finish is only used for some SQL queries.  There are no actual
    /// jobs in an EDI job set that are tagged with Did_Not_Finish
    /// </summary>
    [Serializable]
    public enum EDIJobSetDisplayStatus {

        /// <summary>
        /// Succeeded is zero, so a job set deserialised from data without displayStatus (before
        /// 2.1) reads as Succeeded.
        /// </summary>
        Succeeded = 0x00,

        Failed = 0x01,

        Pending = 0x02,

        Did_Not_Finish = 0x03,
    }
}
