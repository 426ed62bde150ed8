using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Text;

using Solmetix.CoreExceptions;
using Solmetix.EDI.DataContainers.Base;

namespace Solmetix.EDI.DataContainers.Import
{

    /// <summary>
    /// This class represents a single EDI Job
    /// EDI Jobs are very similar to Jobs from OCS
    /// but they are not managed by message through the CPAPConnect pipeline
    /// @see DataContainers.Schedule.OCSJob
    /// </summary>
    [Serializable]
    public class EDIJob : DataContainerBase , ISerializable
    {
        #region Constructors

        public EDIJob()
            : base()
        {
        }

        #endregion

        #region Variables

        /// <summary>
        /// The version pair is written first by GetObjectData and checked by the deserialisation
        /// constructor. Change the major only when the field layout changes, and add a case for the
        /// old major so stored data still loads.
        /// </summary>
        private const int SCHEMA_VERSION_MAJOR = 1;
        private const int SCHEMA_VERSION_MINOR = 0;

        private Int32 _id;
        private Int32 _setId;
        private EDIJobStatus _status;
        private string _entityId;

        #endregion

        #region Properties

        /// <summary>
        /// The ID for the job
        /// </summary>
        public Int32 Id
        {
            get { return this._id; }
            set { _id = value; }
        }

        /// <summary>
        /// The ID for the job set that this job is nested within
        /// </summary>
        public Int32 SetId
        {
            get { return this._setId; }
            set { _setId = value; }
        }

        /// <summary>
        /// The current status of the job
        /// </summary>
        public EDIJobStatus Status
        {
            get { return this._status; }
            set { _status = value; }
        }

        /// <summary>
        /// The entity ID for the job
        /// </summary>
        public String EntityId
        {
            get { return this._entityId; }
            set { _entityId = value; }
        }

        #endregion

        #region ISerializable Members

        /// <summary>
        /// Deserialisation constructor. Only major 1 is understood. The minor is read only so it
        /// can appear in the error message. EDIPatientJob chains to this constructor and reads the
        /// same version keys after it.
        /// </summary>
        protected EDIJob(SerializationInfo info, StreamingContext context)
        {
            // extract the schema version
            Int32 schemaVersionMajor = info.GetInt32("schemaVersionMajor");
            Int32 schemaVersionMinor = info.GetInt32("schemaVersionMinor");

            // de-serialise based on the schema version
            switch (schemaVersionMajor)
            {
                case 1:
                {
                    this.Id = info.GetInt32("id");
                    // Keys are case-sensitive and must match the names written in GetObjectData
                    // exactly, e.g. "setID" and "entityID".
                    this.SetId = info.GetInt32("setID");
                    this.Status = (EDIJobStatus)info.GetValue("status", typeof(EDIJobStatus));
                    this.EntityId = info.GetString("entityID");
                    break;
                }
                default:
                {
                    // Any other major, including one written by a newer build, throws here instead
                    // of loading partial data.
                    throw new SolmetixException("Invalid Schema Version, " + schemaVersionMajor
                            + "." + schemaVersionMinor);
                }
            }
        }

        /// <summary>
        /// This is virtual so EDIPatientJob can append its fields after these. The subclass writes
        /// no version of its own, so both share these numbers.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // save the schema version
            info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
            info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);

            // attributes
            info.AddValue("id", this._id);
            info.AddValue("setID", this._setId);
            info.AddValue("status", this._status, typeof (EDIJobStatus));
            info.AddValue("entityID", this._entityId);
        }

        #endregion
    }
}
