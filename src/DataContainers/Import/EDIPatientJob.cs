using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Solmetix.CoreExceptions;

namespace Solmetix.EDI.DataContainers.Import
{

    /// <summary>
    /// This class represents a single EDI Job
    /// EDI Jobs are very similar to Jobs from OCS
    /// but they are not managed by message through the CPAPConnect pipeline
    /// @see DataContainers.Schedule.OCSJob
    /// </summary>
    [Serializable]
    public class EDIPatientJob : EDIJob, ISerializable
    {
        #region Constructors

        public EDIPatientJob()
            : base()
        {
        }

        #endregion

        #region Variables

        private string _firstName;
        private string _middleName;
        private string _lastName;
        private string _facilityPatientId;

        #endregion

        #region Properties

        /// <summary>
        /// Gets/Sets the First Name of the Patient
        /// </summary>
        public string FirstName
        {
            get => this._firstName;
            set => this._firstName = value;
        }

        /// <summary>
        /// Gets/Sets the Middle name of the Patient
        /// </summary>
        public string MiddleName
        {
            get => this._middleName;
            set => this._middleName = value;
        }

        /// <summary>
        /// Gets/Sets the Last name of the Patient
        /// </summary>
        public string LastName
        {
            get => this._lastName;
            set => this._lastName = value;
        }

        /// <summary>
        /// Gets/Sets the patient's unique identifier within their facility
        /// </summary>
        public string FacilityPatientId
        {
            get => this._facilityPatientId;
            set => this._facilityPatientId = value;
        }

        /// <summary>
        /// Gets/Sets the Last Updated Date
        /// </summary>
        public DateTime LastUpdate { get; set; }

        /// <summary>
        /// Gets/Sets the EAGuid for the patient this job references
        /// </summary>
        public Guid EAGuid { get; set; }

        #endregion

        #region ISerializable Members

        /// <summary>
        /// The base constructor reads EDIJob's fields first. This constructor then rereads the same
        /// version keys, so the patient fields follow EDIJob's major. Raising EDIJob's major means
        /// adding a matching case here too.
        /// </summary>
        protected EDIPatientJob(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // extract the schema version
            var schemaVersionMajor = info.GetInt32("schemaVersionMajor");
            var schemaVersionMinor = info.GetInt32("schemaVersionMinor");

            // de-serialise based on the schema version
            switch (schemaVersionMajor)
            {
                // The order of these reads doesn't matter because each value is fetched by key.
                // Each key must still match GetObjectData exactly.
                case 1:
                {
                    this.FirstName = info.GetString("firstName");
                    this.LastName = info.GetString("lastName");
                    this.MiddleName = info.GetString("middleName");
                    this.FacilityPatientId = info.GetString("facilityPatientID");
                    this.LastUpdate= info.GetDateTime("lastUpdate");
                    // SerializationInfo has no Guid getter, so the value is fetched with GetValue
                    // and unboxed.
                    this.EAGuid = (Guid) info.GetValue("eaGuid", typeof(Guid));
                    break;
                }
                default:
                {
                    throw new SolmetixException($"Invalid Schema Version, {schemaVersionMajor}.{schemaVersionMinor}");
                }
            }
        }

        /// <summary>
        /// This override makes callers that go through EDIJob still write the patient fields. The
        /// base call writes the version keys once. Adding them again here would throw, because
        /// AddValue rejects a duplicate name.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // attributes
            info.AddValue("firstName", this._firstName);
            info.AddValue("lastName", this._lastName);
            info.AddValue("middleName", this._middleName);
            info.AddValue("facilityPatientID", this._facilityPatientId);

            // associations
            info.AddValue("lastUpdate", this.LastUpdate);
            info.AddValue("eaGuid", this.EAGuid, typeof(Guid));
        }

        #endregion
    }
}
