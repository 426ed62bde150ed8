/*
 * Groups a patient's global identifier with two lists of EntityMapping, one for interactions and
 * one for reminders, and serialises them with a schema version. GetObjectData writes the major and
 * minor version, the patient Guid, then both lists as List<EntityMapping>. For major version 1,
 * the protected constructor reads the version and assigns the fields directly from the stored
 * values. Each EntityMapping in the lists is serialised by the formatter through its own
 * GetObjectData and version keys.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Solmetix.CoreExceptions;
using Solmetix.EDI.DataContainers.Base;

namespace Solmetix.EDI.DataContainers.Import {
    /// <summary>
    /// This class represents the mapping between a user's patient
    /// and the solmetix global identifier value
    /// </summary>
    [Serializable]
    public class PatientEntityMapping : DataContainerBase, ISerializable {

        #region Constructors

        /// <summary>
        /// Leaves both lists null; callers must assign them before adding mappings.
        /// </summary>
        public PatientEntityMapping() {}

        #endregion

        #region Variables

        
        /// <summary>
        /// Checked in the deserialisation constructor; a stream with any other major number fails
        /// there with SolmetixException.
        /// </summary>
        private const int SCHEMA_VERSION_MAJOR = 1;
        private const int SCHEMA_VERSION_MINOR = 0;


        private Guid _patientGuid;
        private List<EntityMapping> _interactionMappings;
        private List<EntityMapping> _reminderMappings;

        #endregion

        #region Properties

        /// <summary>
        /// The global identifier of the patient
        /// </summary>
        public Guid PatientGuid {
            get { return this._patientGuid; }
            set { this._patientGuid = value; }
        }

        /// <summary>
        /// The list of patient's interactions
        /// </summary>
        public List<EntityMapping> InteractionMappings {
            // Returns the stored list itself, not a copy, so changes made through it are seen by
            // this object and serialised with it.
            get { return this._interactionMappings; }
            set { this._interactionMappings = value; }
        }

        /// <summary>
        /// The list of patient's reminders
        /// </summary>
        public List<EntityMapping> ReminderMappings {
            get { return this._reminderMappings; }
            set { this._reminderMappings = value; }
        }

        #endregion

        #region ISerializable Members

        protected PatientEntityMapping( SerializationInfo serializationInfo, StreamingContext streamingContext ) {
            // extract the schema version
            Int32 schemaVersionMajor = serializationInfo.GetInt32( "schemaVersionMajor" );
            // Read only for the error message in the default case.
            Int32 schemaVersionMinor = serializationInfo.GetInt32( "schemaVersionMinor" );

            // de-serialise the data based on the schema version
            switch( schemaVersionMajor ) {
                case 1: {
                    this._patientGuid = (Guid)serializationInfo.GetValue( "patientGuid", typeof( Guid ) );
                    // A null list is written as null and read back as null, so both list
                    // properties can be null after a round trip.
                    this._interactionMappings = (List<EntityMapping>)serializationInfo.GetValue( "interactionMappings",
                            typeof( List<EntityMapping> ) );
                    this._reminderMappings = (List < EntityMapping > ) serializationInfo.GetValue( "reminderMappings",
                            typeof( List<EntityMapping> ) );                    
                    break;
                }
                default: {
                    throw new SolmetixException( "Invalid Schema Version, " + schemaVersionMajor
                            + "." + schemaVersionMinor );
                }
            }
        }

        [SecurityPermission( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
        public void GetObjectData( SerializationInfo serializationInfo, StreamingContext streamingContext ) {
            // save the schema version
            serializationInfo.AddValue( "schemaVersionMajor", SCHEMA_VERSION_MAJOR );
            serializationInfo.AddValue( "schemaVersionMinor", SCHEMA_VERSION_MINOR );

            // attributes
            serializationInfo.AddValue( "patientGuid", this._patientGuid );

            // associate
            serializationInfo.AddValue( "interactionMappings", this._interactionMappings,
                    typeof( List<EntityMapping> ) );
            // Key names must match those read in the constructor, or loading fails.
            serializationInfo.AddValue( "reminderMappings", this._reminderMappings,
                    typeof( List<EntityMapping> ) );
        }

        #endregion
    }
}
