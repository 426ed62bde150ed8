using System;

namespace Solmetix.EDI.DataContainers.Base
{
    /// <summary>
    /// Base class of the serialisable EDI data containers
    /// </summary>
    [Serializable]
    public abstract class DataContainerBase
    {
    }
}
