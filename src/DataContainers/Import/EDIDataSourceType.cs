using System;

namespace Solmetix.EDI.DataContainers
{
    /// <summary>
    /// The source of an EDI job set's data
    /// </summary>
    [Serializable]
    public enum EDIDataSourceType
    {
        /// <summary>
        /// Zero, so an unset field of this type reads as Unknown.
        /// </summary>
        Unknown = 0x00,

        /// <summary>
        /// The Solmetix EDI PRO tool, the source of every job set written under schema 1
        /// </summary>
        EDIPro = 0x01,
    }
}
