using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Solmetix.CoreExceptions;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Solmetix.Validation;

namespace Solmetix.EDI.DataContainers.Import
{
    /// <summary>
    /// This class represents a single EDI Job Set, it represents a
    /// collection of EDI Jobs
    /// </summary>
    [Serializable]
    public class EDIJobSet : ImportContainerBase, ISerializable
    {
        #region Constructors

        public EDIJobSet() : base()
        {
            // The validator is built from the validation attributes on this type, such as the
            // GeneralFieldValidator entries on MachineId, DataSourceName and EDIVersion.
            _validator = ValidationFactory.CreateValidator<EDIJobSet>();
        }

        #endregion

        #region Variables

        /// <summary>
        /// Major 2 added dataSourceType. Minor 1 added the dates, display status and patient
        /// counts. Writing always stamps 2.1, while reading still accepts 1.x and 2.0.
        /// </summary>
        private const int SCHEMA_VERSION_MAJOR = 2;
        private const int SCHEMA_VERSION_MINOR = 1;

        /// <summary>
        /// These are used as MessageTemplate values on the validated properties below. They are
        /// const so they can appear in attribute arguments.
        /// </summary>
        public const String machineIdRequired = "MachineIdRequired";
        public const String dataSourceNameRequired = "DataSourceNameRequired";
        public const String ediVersionRequired = "EDIVersionRequired";

        #endregion

        #region Properties

        /// <summary>
        /// The ID of the job set
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The username associated with the job set
        /// </summary>
        public String Username { get; set; }

        /// <summary>
        /// The machine id where the request originated
        /// </summary>
        [GeneralFieldValidator(1, 100, MessageTemplate = machineIdRequired)]
        public string MachineId { get; set; }

        /// <summary>
        /// The current status of the job set
        /// </summary>
        public EDIJobSetStatus Status { get; set; }

        /// <summary>
        /// The display status of the job set
        /// </summary>
        public EDIJobSetDisplayStatus DisplayStatus { get; set; }

        /// <summary>
        /// The date this job set was created in the SETs system
        /// </summary>
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// The date this job set was last updated in the SETs system
        /// </summary>
        public DateTime LastUpdatedDate { get; set; }

        /// <summary>
        /// The number of patients from this job set imported to WEBLab
        /// </summary>
        public int PatientsImported { get; set; }

        /// <summary>
        /// The number of patients from this job set rejected from import into WEBLab
        /// </summary>
        public int PatientsNotImported { get; set; }

        /// <summary>
        /// The name of the data source where the job originated
        /// </summary>
        [GeneralFieldValidator(1, 100, MessageTemplate = dataSourceNameRequired)]
        public String DataSourceName { get; set; }

        /// <summary>
        /// The version of EDI that the job originated from
        /// </summary>
        [GeneralFieldValidator(1, 100, MessageTemplate = ediVersionRequired)]
        public String EDIVersion { get; set; }

        /// <summary>
        /// The ID of the company associated with the job set
        /// </summary>
        public int CompanyID { get; set; }

        /// <summary>
        /// True if the user has been notified of a "success"
        /// </summary>
        public bool UserNotified { get; set; }

        /// <summary>
        /// The total number of jobs the job set contains
        /// </summary>
        public int EDIEntityJobCount { get; set; }

        /// <summary>
        /// The source of the job set's data
        /// </summary>
        public EDIDataSourceType DataSourceType { get; set; }

        #endregion

        #region ISerializable Members

        /// <summary>
        /// Deserialisation constructor. It accepts major 1 and the current major. Every other major
        /// throws.
        /// </summary>
        protected EDIJobSet( SerializationInfo info, StreamingContext context )
        {
            // extract the schema version
            Int32 schemaVersionMajor = info.GetInt32("schemaVersionMajor");
            Int32 schemaVersionMinor = info.GetInt32("schemaVersionMinor");

            // de-serialise based on the schema version
            switch (schemaVersionMajor)
            {
                // Data at major 1 has no dataSourceType key, so the type defaults to EDIPro.
                // CreatedDate, LastUpdatedDate, DisplayStatus and both patient counts keep their
                // default values.
                case 1:
                {
                    this.Id = info.GetInt32("id");
                    this.Username = info.GetString("userName");
                    this.MachineId = info.GetString("machineID");
                    this.Status = (EDIJobSetStatus)info.GetValue("status", typeof (EDIJobSetStatus));
                    this.DataSourceName = info.GetString("dataSourceName");
                    this.EDIVersion = info.GetString("ediVersion");
                    this.CompanyID = info.GetInt32("companyId");
                    UserNotified = info.GetBoolean("userNotified");
                    this.EDIEntityJobCount = info.GetInt32("ediEntityJobCount");
                    this.DataSourceType = EDIDataSourceType.EDIPro;
                    break;
                }
                // The case label is the constant. If SCHEMA_VERSION_MAJOR is raised without adding
                // an explicit case 2, stored 2.x data would fall to the default branch and throw.
                case SCHEMA_VERSION_MAJOR:
                {
                    this.Id = info.GetInt32("id");
                    this.Username = info.GetString("userName");
                    this.MachineId = info.GetString("machineID");
                    this.Status = (EDIJobSetStatus)info.GetValue("status", typeof (EDIJobSetStatus));
                    this.DataSourceName = info.GetString("dataSourceName");
                    this.EDIVersion = info.GetString("ediVersion");
                    this.CompanyID = info.GetInt32("companyId");
                    this.UserNotified = info.GetBoolean("userNotified");
                    this.EDIEntityJobCount = info.GetInt32("ediEntityJobCount");
                    this.DataSourceType = (EDIDataSourceType) info.GetValue("dataSourceType",
                            typeof(EDIDataSourceType));
                    // Data at 2.0 lacks these keys, and reading a missing key throws. For 2.0
                    // data, CreatedDate stays DateTime.MinValue and DisplayStatus stays Succeeded
                    // (0).
                    if( schemaVersionMinor >= 1 ) {
                        this.CreatedDate = info.GetDateTime( "createdDate" );
                        // The value is written as a byte in GetObjectData, so it is read with
                        // GetByte and cast rather than read with GetValue on the enum type.
                        this.DisplayStatus = (EDIJobSetDisplayStatus)info.GetByte( "displayStatus" );
                        this.LastUpdatedDate = info.GetDateTime( "lastUpdateDate" );
                        this.PatientsImported = info.GetInt32( "patientsImported" );
                        this.PatientsNotImported = info.GetInt32( "patientsNotImported" );
                    }
                    break;
                }
                default:
                {
                    throw new SolmetixException("Invalid Schema Version, " + schemaVersionMajor
                            + "." + schemaVersionMinor);
                }
            }
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // A null info writes nothing instead of throwing.
            if( info != null)
            {
                // save the schema version
                info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
                info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);

                // attributes
                info.AddValue("id", this.Id);
                info.AddValue("userName", this.Username);
                info.AddValue("machineID", this.MachineId);
                info.AddValue("status", this.Status, typeof (EDIJobSetStatus));
                info.AddValue("dataSourceName", this.DataSourceName);
                info.AddValue("ediVersion", this.EDIVersion);
                info.AddValue("companyId", CompanyID);
                info.AddValue("userNotified", UserNotified);
                info.AddValue("ediEntityJobCount", EDIEntityJobCount);
                // The value is read back with GetValue using the EDIDataSourceType type, not as an
                // integer.
                info.AddValue("dataSourceType", DataSourceType);
                // These five values are written unconditionally. They match the minor >= 1 reads,
                // so the minor must stay at least 1.
                info.AddValue("createdDate", this.CreatedDate);
                info.AddValue("displayStatus", (byte)this.DisplayStatus);
                info.AddValue("lastUpdateDate", this.LastUpdatedDate);
                info.AddValue("patientsImported", this.PatientsImported);
                info.AddValue("patientsNotImported", this.PatientsNotImported);
            }
        }

        #endregion
    }
}
