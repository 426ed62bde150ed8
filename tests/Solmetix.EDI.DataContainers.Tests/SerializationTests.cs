/*
 * Checks that the EDI data containers survive a BinaryFormatter round trip through a memory
 * stream, comparing the restored values field by field. Job set reading is also tested across
 * schema versions: a hand-built SerializationInfo is passed to the deserialisation constructor
 * through a small subclass. Schema 1.0 and 2.0 data are expected to load, with absent fields
 * taking fixed values. A 3.0 schema is expected to throw with a message that names the version.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Solmetix.CoreExceptions;
using Solmetix.EDI.DataContainers.Import;
using Xunit;

namespace Solmetix.EDI.DataContainers.Tests
{
    public class SerializationTests
    {
        /// <summary>
        /// Serialises into a fresh stream, rewinds it, and deserialises into a new object graph.
        /// The asserts therefore compare restored values, not the instance that was handed in.
        /// </summary>
        private static T RoundTrip<T>(T value)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, value);
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }

        /// <summary>
        /// Reaches the deserialisation constructor with a SerializationInfo built by hand
        /// </summary>
        private class StoredJobSet : EDIJobSet
        {
            /// <summary>
            /// Forwards a hand-built SerializationInfo and an empty StreamingContext to the base
            /// deserialisation constructor, so no formatter or stream is needed.
            /// </summary>
            public StoredJobSet(SerializationInfo info) : base(info, new StreamingContext()) { }
        }

        /// <summary>
        /// Fills in the entry names that the job set's constructor reads, under the schema version
        /// given. There is no dataSourceType, createdDate or count entry, so each caller adds
        /// whatever its schema needs.
        /// </summary>
        private static SerializationInfo JobSetInfo(int major, int minor)
        {
            // SerializationInfo needs a converter for its typed getters to turn the stored values
            // back into ints, strings, bools and enums.
            SerializationInfo info = new SerializationInfo(typeof(EDIJobSet), new FormatterConverter());
            // AddValue throws SerializationException on a duplicate name, so callers may add only
            // entries that are not listed here.
            info.AddValue("schemaVersionMajor", major);
            info.AddValue("schemaVersionMinor", minor);
            info.AddValue("id", 7);
            info.AddValue("userName", "ann");
            info.AddValue("machineID", "M1");
            info.AddValue("status", EDIJobSetStatus.Complete);
            info.AddValue("dataSourceName", "Clinic");
            info.AddValue("ediVersion", "5");
            info.AddValue("companyId", 3);
            info.AddValue("userNotified", true);
            info.AddValue("ediEntityJobCount", 4);
            return info;
        }

        [Fact]
        public void JobSetRoundTripsEveryField()
        {
            EDIJobSet jobSet = new EDIJobSet
            {
                Id = 7, Username = "ann", MachineId = "M1", Status = EDIJobSetStatus.PendingPatientCompliance,
                DataSourceName = "Clinic", EDIVersion = "5", CompanyID = 3, UserNotified = true, EDIEntityJobCount = 4,
                DataSourceType = EDIDataSourceType.EDIPro, CreatedDate = new DateTime(2026, 1, 2, 3, 4, 5),
                DisplayStatus = EDIJobSetDisplayStatus.Pending, LastUpdatedDate = new DateTime(2026, 2, 3),
                PatientsImported = 11, PatientsNotImported = 2,
            };

            EDIJobSet read = RoundTrip(jobSet);

            // Tuple equality compares element by element, so a single assert covers many fields,
            // and a failure shows both whole tuples.
            Assert.Equal((7, "ann", "M1", EDIJobSetStatus.PendingPatientCompliance, "Clinic", "5", 3, true, 4),
                (read.Id, read.Username, read.MachineId, read.Status, read.DataSourceName, read.EDIVersion,
                 read.CompanyID, read.UserNotified, read.EDIEntityJobCount));
            Assert.Equal((EDIDataSourceType.EDIPro, new DateTime(2026, 1, 2, 3, 4, 5), EDIJobSetDisplayStatus.Pending,
                 new DateTime(2026, 2, 3), 11, 2),
                (read.DataSourceType, read.CreatedDate, read.DisplayStatus, read.LastUpdatedDate,
                 read.PatientsImported, read.PatientsNotImported));
        }

        [Fact]
        public void JobSetReadsOlderSchemasAndRefusesUnknownOnes()
        {
            // Schema 1.0 carries no dataSourceType entry, yet EDIPro is expected, so the
            // constructor must supply that value itself for this version.
            EDIJobSet schema1 = new StoredJobSet(JobSetInfo(1, 0));
            Assert.Equal((7, "M1", EDIJobSetStatus.Complete, true, 4, EDIDataSourceType.EDIPro),
                (schema1.Id, schema1.MachineId, schema1.Status, schema1.UserNotified, schema1.EDIEntityJobCount,
                 schema1.DataSourceType));

            SerializationInfo info = JobSetInfo(2, 0);
            // Schema 2.0 adds dataSourceType to the entries from JobSetInfo, and the name is new,
            // so AddValue does not throw.
            info.AddValue("dataSourceType", EDIDataSourceType.EDIPro);
            EDIJobSet schema20 = new StoredJobSet(info);
            Assert.Equal((EDIDataSourceType.EDIPro, "Clinic", 3), (schema20.DataSourceType, schema20.DataSourceName, schema20.CompanyID));
            // The date and count fields are absent under 2.0, so they are expected at their
            // defaults, while DisplayStatus is expected to read as Succeeded.
            Assert.Equal((default(DateTime), EDIJobSetDisplayStatus.Succeeded, default(DateTime), 0, 0),
                (schema20.CreatedDate, schema20.DisplayStatus, schema20.LastUpdatedDate, schema20.PatientsImported,
                 schema20.PatientsNotImported));

            // Under a major version of 3, the constructor is expected to throw rather than load,
            // with the version given as major.minor in the message.
            SolmetixException error = Assert.Throws<SolmetixException>(() => new StoredJobSet(JobSetInfo(3, 0)));
            Assert.Equal("Invalid Schema Version, 3.0", error.Message);
        }

        [Fact]
        public void JobAndPatientJobRoundTrip()
        {
            // An EDIJob is checked alone, because EDIPatientJob below repeats the same four base
            // fields plus the patient fields.
            EDIJob job = RoundTrip(new EDIJob { Id = 1, SetId = 2, Status = EDIJobStatus.PendingExport, EntityId = "E1" });
            Assert.Equal((1, 2, EDIJobStatus.PendingExport, "E1"), (job.Id, job.SetId, job.Status, job.EntityId));

            Guid guid = Guid.NewGuid();
            EDIPatientJob patientJob = RoundTrip(new EDIPatientJob
            {
                Id = 3, SetId = 4, Status = EDIJobStatus.Complete, EntityId = "P9", FirstName = "Ada", MiddleName = "B",
                LastName = "Cole", FacilityPatientId = "F-77", LastUpdate = new DateTime(2026, 5, 6), EAGuid = guid,
            });
            Assert.Equal((3, 4, EDIJobStatus.Complete, "P9"),
                (patientJob.Id, patientJob.SetId, patientJob.Status, patientJob.EntityId));
            Assert.Equal(("Ada", "B", "Cole", "F-77", new DateTime(2026, 5, 6), guid),
                (patientJob.FirstName, patientJob.MiddleName, patientJob.LastName, patientJob.FacilityPatientId,
                 patientJob.LastUpdate, patientJob.EAGuid));
        }

        [Fact]
        public void EntitiesRoundTrip()
        {
            Guid guid = Guid.NewGuid();
            // Three kinds of entity are round-tripped with the same Guid, since each test only
            // needs the value to come back unchanged.
            EntityMapping mapping = RoundTrip(new EntityMapping { EntityId = "E1", EntityType = EntityType.Physician, EAGuid = guid });
            Assert.Equal(("E1", EntityType.Physician, guid), (mapping.EntityId, mapping.EntityType, mapping.EAGuid));

            ImportedEntity entity = RoundTrip(new ImportedEntity { EntityId = "E2", EAGuid = guid });
            Assert.Equal(("E2", guid), (entity.EntityId, entity.EAGuid));

            ImportedUserEntity user = RoundTrip(new ImportedUserEntity { EntityId = "U1", EAGuid = guid, Username = "bob" });
            Assert.Equal(("U1", guid, "bob"), (user.EntityId, user.EAGuid, user.Username));
        }

        [Fact]
        public void PatientEntityMappingRoundTripsBothLists()
        {
            Guid patient = Guid.NewGuid();
            Guid interaction = Guid.NewGuid();
            Guid reminder = Guid.NewGuid();
            // The second interaction mapping has no EAGuid, so it stays at Guid.Empty. Only the
            // first entry's Guid is checked below.
            PatientEntityMapping read = RoundTrip(new PatientEntityMapping
            {
                PatientGuid = patient,
                InteractionMappings = new List<EntityMapping>
                {
                    new EntityMapping { EntityId = "I1", EntityType = EntityType.Interaction, EAGuid = interaction },
                    new EntityMapping { EntityId = "I2", EntityType = EntityType.Interaction },
                },
                ReminderMappings = new List<EntityMapping>
                {
                    new EntityMapping { EntityId = "R1", EntityType = EntityType.Reminder, EAGuid = reminder },
                },
            });

            Assert.Equal(patient, read.PatientGuid);
            // ConvertAll keeps list order, so this also checks that the interactions come back as
            // I1 then I2.
            Assert.Equal(new[] { "I1", "I2" }, read.InteractionMappings.ConvertAll(mapping => mapping.EntityId));
            Assert.Equal((EntityType.Interaction, interaction),
                (read.InteractionMappings[0].EntityType, read.InteractionMappings[0].EAGuid));
            // Assert.Single fails unless there is exactly one reminder, and it returns that
            // element for the checks that follow.
            EntityMapping readReminder = Assert.Single(read.ReminderMappings);
            Assert.Equal(("R1", EntityType.Reminder, reminder),
                (readReminder.EntityId, readReminder.EntityType, readReminder.EAGuid));
        }

        [Fact]
        public void EquipmentRoundTrips()
        {
            // The cast value 2 is not a named member of EquipmentType, which declares only
            // Unknown. The test expects the raw value to come back unchanged.
            ImportedEquipment read = RoundTrip(new ImportedEquipment { Id = 5, Description = "Mask", Type = (EquipmentType)2 });

            Assert.Equal((5, "Mask", (EquipmentType)2), (read.Id, read.Description, read.Type));
        }
    }
}
