/*
 * Builds a job set, a patient job that points at it and an entity mapping for that patient, then
 * prints the job set's validation failures before and after EDIVersion is set. All three objects
 * are then written one after another into one memory stream with BinaryFormatter and read back.
 * Each Deserialize call reads the next object from the stream's current position, so the casts
 * must follow the order of serialisation. The restored fields are printed to show that the round
 * trip kept them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Solmetix.EDI.DataContainers;
using Solmetix.EDI.DataContainers.Import;

// A job set without its EDI version fails validation
EDIJobSet jobSet = new EDIJobSet
{
    Id = 42, Username = "ann", MachineId = "CLINIC-PC-1", DataSourceName = "Northside Sleep Clinic",
    Status = EDIJobSetStatus.PendingPatientDemographics, DataSourceType = EDIDataSourceType.EDIPro,
    CreatedDate = new DateTime(2026, 12, 1, 9, 30, 0), PatientsImported = 1,
};
Console.WriteLine("Valid: " + jobSet.IsValid());
// Prints the message of each failed check, such as the one for the EDIVersion that was never set.
foreach (ValidationResult result in jobSet.Validate())
{
    Console.WriteLine("  " + result.Message);
}
// "5.2" has 3 characters, which is inside the length range that the validation tests accept for
// EDIVersion, so the next check passes.
jobSet.EDIVersion = "5.2";
Console.WriteLine("With EDIVersion set, valid: " + jobSet.IsValid());

// SetId copies the job set's Id, 42, which ties the patient job to its set.
EDIPatientJob patientJob = new EDIPatientJob
{
    Id = 7, SetId = jobSet.Id, Status = EDIJobStatus.PendingCompliance, EntityId = "PT-1001",
    FirstName = "Ada", MiddleName = "M", LastName = "Cole", FacilityPatientId = "F-77",
    LastUpdate = new DateTime(2026, 12, 2), EAGuid = Guid.NewGuid(),
};
// PatientGuid reuses the patient job's EAGuid, so the mapping and the job refer to the same
// patient. ReminderMappings is an empty list rather than null, so its Count prints 0 after the
// round trip.
PatientEntityMapping mapping = new PatientEntityMapping
{
    PatientGuid = patientJob.EAGuid,
    InteractionMappings = new List<EntityMapping>
    {
        new EntityMapping { EntityId = "INT-1", EntityType = EntityType.Interaction, EAGuid = Guid.NewGuid() },
        new EntityMapping { EntityId = "INT-2", EntityType = EntityType.Interaction, EAGuid = Guid.NewGuid() },
    },
    ReminderMappings = new List<EntityMapping>(),
};

// write all three through BinaryFormatter and read them back
BinaryFormatter formatter = new BinaryFormatter();
MemoryStream stream = new MemoryStream();
formatter.Serialize(stream, jobSet);
formatter.Serialize(stream, patientJob);
formatter.Serialize(stream, mapping);
// Rewinds the stream to the start; without this, the first Deserialize would begin reading at the
// end of the written data.
stream.Position = 0;
EDIJobSet readJobSet = (EDIJobSet)formatter.Deserialize(stream);
EDIPatientJob readPatientJob = (EDIPatientJob)formatter.Deserialize(stream);
PatientEntityMapping readMapping = (PatientEntityMapping)formatter.Deserialize(stream);

Console.WriteLine($"Job set {readJobSet.Id}: {readJobSet.Username} on {readJobSet.MachineId}, "
        + $"{readJobSet.DataSourceName} ({readJobSet.DataSourceType}, EDI {readJobSet.EDIVersion}), "
        + $"{readJobSet.Status}, created {readJobSet.CreatedDate:yyyy-MM-dd HH:mm}, {readJobSet.PatientsImported} imported");
Console.WriteLine($"Patient job {readPatientJob.Id} in set {readPatientJob.SetId}: {readPatientJob.FirstName} "
        + $"{readPatientJob.MiddleName} {readPatientJob.LastName}, facility id {readPatientJob.FacilityPatientId}, "
        + $"entity {readPatientJob.EntityId}, {readPatientJob.Status}, updated {readPatientJob.LastUpdate:yyyy-MM-dd}, "
        + $"EAGuid {readPatientJob.EAGuid}");
Console.WriteLine($"Patient mapping {readMapping.PatientGuid}: {readMapping.InteractionMappings.Count} interactions, "
        + $"{readMapping.ReminderMappings.Count} reminders");
foreach (EntityMapping interaction in readMapping.InteractionMappings)
{
    Console.WriteLine($"  {interaction.EntityType} {interaction.EntityId} -> {interaction.EAGuid}");
}
