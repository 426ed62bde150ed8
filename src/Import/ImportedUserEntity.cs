/*
 * Extends ImportedEntity with a username. Deserialisation runs the base constructor first, which
 * reads the entity id and EAGuid. It then reads the same version keys again and, for major version
 * 1, adds the username. Serialisation writes the base values first and then the username key.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Solmetix.CoreExceptions;

namespace Solmetix.EDI.DataContainers.Import {
	
	[Serializable]
	public class ImportedUserEntity : ImportedEntity, ISerializable {
		#region Fields (1) 
		private string username;
		#endregion Fields 

		#region Constructors (2) 
        public ImportedUserEntity() { }
 
		// deserialisation constructor
		protected ImportedUserEntity( SerializationInfo info, StreamingContext context )
			: base( info, context ) {

			// extract the schema version
			Int32 schemaVersionMajor = info.GetInt32( "schemaVersionMajor" );
			// These keys were written by ImportedEntity.GetObjectData, so this switch follows the
			// base's schema version rather than one for this class.
			Int32 schemaVersionMinor = info.GetInt32( "schemaVersionMinor" );

			// de-serialise based on the schema version
			switch( schemaVersionMajor ) {
				case 1: {
						// Must match the key written in GetObjectData.
						this.Username = info.GetString( "username" );
						break;
					}
				default: {
						throw new SolmetixException( "Invalid Schema Version, " + schemaVersionMajor
								+ "." + schemaVersionMinor );
					}
			}
		}

		#endregion Constructors 

		#region Properties (1) 

		/// <summary>
		/// The username referenced by this mapping
		/// </summary>
		public string Username {
			get { return this.username; }
			set { this.username = value; }
		}
		#endregion Properties 

		#region Methods (1) 

		#region ISerializable implementation

		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		public override void GetObjectData( SerializationInfo info, StreamingContext context ) {
			base.GetObjectData( info, context );
			info.AddValue( "username", this.username );
		}
		#endregion ISerializable implementation

		#endregion Methods 
	}
}
