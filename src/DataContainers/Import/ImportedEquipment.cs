/*
 * Holds one imported piece of equipment (an id, a description and an EquipmentType) and serialises
 * it through ISerializable with a schema version so stored data can be read back. GetObjectData
 * writes the major and minor version followed by the three fields. The protected constructor reads
 * the version first and picks the field layout from the major number. Only major version 1 is
 * handled, so any other value raises SolmetixException.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Solmetix.CoreExceptions;
using Solmetix.EDI.DataContainers.Base;

namespace Solmetix.EDI.DataContainers.Import {

    /// <summary>
    /// This class represents a single piece of imported equipment
    /// </summary>
    [Serializable]
    public class ImportedEquipment : DataContainerBase, ISerializable {

        #region Constructors

        /// <summary>
        /// Parameterless constructor for normal use; every field keeps its default value until its
        /// property is set.
        /// </summary>
        public ImportedEquipment() {}

        #endregion

        #region Variables

        /// <summary>
        /// Written by GetObjectData and checked by the deserialisation constructor; changing the
        /// major number needs a matching case there, or stored objects fail to load.
        /// </summary>
        private const int SCHEMA_VERSION_MAJOR = 1;
        private const int SCHEMA_VERSION_MINOR = 0;

        private int _id;
        private String _description;
        private EquipmentType _type;

        #endregion

        #region Properties

        /// <summary>
        /// The ID of the equipment
        /// </summary>
        public int Id {
            get { return this._id; }
            set { _id = value; }
        }

        /// <summary>
        /// The description of the piece of equipment
        /// </summary>
        public String Description {
            get { return this._description; }
            set { _description = value; }
        }

        /// <summary>
        /// The type of equipment
        /// </summary>
        public EquipmentType Type {
            get { return this._type; }
            set { _type = value; }
        }

        #endregion

        #region ISerializable Members

        protected ImportedEquipment( SerializationInfo info, StreamingContext context) {
            // extract the schema version
            Int32 schemaVersionMajor = info.GetInt32( "schemaVersionMajor" );
            // The minor number is read only to build the error message; no field layout depends on
            // it.
            Int32 schemaVersionMinor = info.GetInt32( "schemaVersionMinor" );

            // de-serialize based on the schema version
            switch (schemaVersionMajor) {
                case 1: {
                    // Key names here must match those written in GetObjectData exactly, including
                    // case ("Id", not "id").
                    this.Id = info.GetInt32("Id");
                    this.Description = info.GetString("Description");
                    this.Type = (EquipmentType) info.GetValue("Type", typeof (EquipmentType));
                    break;
                }
                default: {
                    throw new SolmetixException( "Invalid Schema Version, " + schemaVersionMajor 
                        + "." + schemaVersionMinor );
                }
            }
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData( SerializationInfo info, StreamingContext context ) {
            // save the schema version
            info.AddValue( "schemaVersionMajor", SCHEMA_VERSION_MAJOR );
            info.AddValue( "schemaVersionMinor", SCHEMA_VERSION_MINOR );

            info.AddValue("Id", this._id);
            info.AddValue("Description", this._description);
            info.AddValue("Type", this._type, typeof(EquipmentType));
        }
        #endregion
    }
}
