/*
 * Pairs an entity id from the user's system with its EAGuid and serialises both with a schema
 * version. GetObjectData writes the major and minor version, then the two fields. The protected
 * constructor reads them back and accepts only major version 1. ImportedUserEntity extends this
 * class by calling the base constructor and overriding GetObjectData, so the version keys written
 * here are shared with the subclass's data.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Solmetix.CoreExceptions;
using Solmetix.EDI.DataContainers.Base;

namespace Solmetix.EDI.DataContainers.Import {
 [Serializable]
	public class ImportedEntity : DataContainerBase, ISerializable {
		#region Fields (4) 
		/// <summary>
		/// Shared with ImportedUserEntity: the subclass writes no version of its own, so its data
		/// is read under this same version number.
		/// </summary>
		private const int SCHEMA_VERSION_MAJOR = 1;
		private const int SCHEMA_VERSION_MINOR = 0;

		private  string entityId;
		private  Guid eaGuid;
		#endregion Fields 

		#region Constructors (2) 

		public ImportedEntity() { }

		// deserialisation constructor
		protected ImportedEntity( SerializationInfo info, StreamingContext context ) {

			// extract the schema version
			Int32 schemaVersionMajor = info.GetInt32( "schemaVersionMajor" );
			Int32 schemaVersionMinor = info.GetInt32( "schemaVersionMinor" );

			// de-serialise based on the schema version
			switch( schemaVersionMajor ) {
				case 1: {
						// Key names must match GetObjectData exactly.
						this.EntityId = info.GetString( "entityID" );
						this.EAGuid = ( Guid )info.GetValue( "eaGuid", typeof( Guid ) );
						break;
					}
				default: {
						throw new SolmetixException( "Invalid Schema Version, " + schemaVersionMajor
								+ "." + schemaVersionMinor );
					}
			}
		}

		#endregion Constructors 

		#region Properties (2) 

		/// <summary>
		/// The entity ID from the user's system
		/// </summary>
		public string EntityId {
			get { return this.entityId; }
			set { this.entityId = value; }
		}
		/// <summary>
		/// The EAGuid referenced by this mapping
		/// </summary>
		public Guid EAGuid {
			get { return this.eaGuid; }
			set { this.eaGuid = value; }
		}
		#endregion Properties 

		#region Methods (1) 

		#region ISerializable implementation

		/// <summary>
		/// Virtual so ImportedUserEntity can append its username after these values.
		/// </summary>
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		public virtual void GetObjectData( SerializationInfo info, StreamingContext context ) {
			// save the schema version
			info.AddValue( "schemaVersionMajor", SCHEMA_VERSION_MAJOR );
			info.AddValue( "schemaVersionMinor", SCHEMA_VERSION_MINOR );

			info.AddValue( "entityID", this.entityId );
			info.AddValue( "eaGuid", this.eaGuid, typeof( Guid ) );
		}
		#endregion ISerializable implementation

		#endregion Methods 
	}
}
