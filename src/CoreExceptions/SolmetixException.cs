using System;

namespace Solmetix.CoreExceptions
{
    /// <summary>
    /// The exception thrown by Solmetix code, such as a data container read
    /// back under a schema version that it does not know
    /// </summary>
    [Serializable]
    public class SolmetixException : Exception
    {
        #region Constructors

        /// <summary>
        /// The message is the whole text, and tests compare it exactly.
        /// </summary>
        public SolmetixException(string message)
            : base(message)
        {
        }

        #endregion
    }
}
