using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Solmetix.CoreExceptions;
using Solmetix.EDI.DataContainers.Base;

namespace Solmetix.EDI.DataContainers.Import {
	/// <summary>
	/// This class represents the mapping between an entity in the user's system
	/// and its global identifier value
	/// </summary>
	[Serializable]
	public class EntityMapping : DataContainerBase, ISerializable {
		#region Fields (5) 
		/// <summary>
		/// The version pair is checked by the deserialisation constructor. Add a case there before
		/// raising the major.
		/// </summary>
		private const int SCHEMA_VERSION_MAJOR = 1;
		private const int SCHEMA_VERSION_MINOR = 0;

		private string entityId;
		private EntityType entityType;
		private Guid eaGuid;
		#endregion Fields 

		#region Constructors (2) 

		/// <summary>
		/// Parameterless constructor for normal construction. The protected constructor below is
		/// the one formatters use.
		/// </summary>
		public EntityMapping() { }

		// deserialisation constructor
		protected EntityMapping( SerializationInfo info, StreamingContext context ) {

			// extract the schema version
			Int32 schemaVersionMajor = info.GetInt32( "schemaVersionMajor" );
			// The minor is read only so it can appear in the error message. The major alone
			// selects the layout.
			Int32 schemaVersionMinor = info.GetInt32( "schemaVersionMinor" );

			// de-serialise based on the schema version
			switch( schemaVersionMajor ) {
				case 1: {
						this.EntityId = info.GetString( "entityID" );
						// The enum is stored by number, so renumbering EntityType would change the
						// meaning of stored mappings.
						this.EntityType = ( EntityType )info.GetValue( "entityType", typeof( EntityType ) );
						this.EAGuid = ( Guid )info.GetValue( "eaGuid", typeof( Guid ) );
						break;
					}
				default: {
						// Any other major throws instead of returning a partly filled mapping.
						throw new SolmetixException( "Invalid Schema Version, " + schemaVersionMajor
								+ "." + schemaVersionMinor );
					}
			}
		}

		#endregion Constructors 

		#region Properties (3) 

		/// <summary>
		/// The entity ID from the user's system
		/// </summary>
		public string EntityId {
			get { return this.entityId; }
			set { this.entityId = value; }
		}

		/// <summary>
		/// The type of entity being mapped
		/// </summary>
		public EntityType EntityType {
			get { return this.entityType; }
			set { this.entityType = value; }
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
		/// This method is not virtual, so a subclass cannot extend the written fields by overriding
		/// it.
		/// </summary>
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		public void GetObjectData( SerializationInfo info, StreamingContext context ) {
			// save the schema version
			info.AddValue( "schemaVersionMajor", SCHEMA_VERSION_MAJOR );
			info.AddValue( "schemaVersionMinor", SCHEMA_VERSION_MINOR );

			info.AddValue( "entityID", this.entityId );
			info.AddValue( "entityType", this.entityType, typeof( EntityType ) );
			info.AddValue( "eaGuid", this.eaGuid, typeof( Guid ) );
		}
		#endregion ISerializable implementation

		#endregion Methods 
	}
}
