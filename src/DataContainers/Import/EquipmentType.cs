using System;

namespace Solmetix.EDI.DataContainers
{
    /// <summary>
    /// The type of a piece of imported equipment
    /// </summary>
    [Serializable]
    public enum EquipmentType
    {
        /// <summary>
        /// Values with no name here, such as 2, still round-trip.
        /// </summary>
        Unknown = 0x00,
    }
}
