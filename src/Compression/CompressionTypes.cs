using System;

namespace Compression
{
    /// <summary>
    /// The compression applied to a compliance import job's data
    /// </summary>
    [Serializable]
    public enum CompressionTypes
    {
        /// <summary>
        /// Zero is what an unset field of this type holds.
        /// </summary>
        Unknown = 0x00,
    }
}
