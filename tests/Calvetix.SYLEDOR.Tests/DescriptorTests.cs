/*
 * Checks the protobuf types generated in the assembly of MethodStream, and one place where they
 * read a JSON file. Every reflection holder must expose a FileDescriptor, and every concrete
 * message must match its descriptor and format as JSON. A method stream must survive a JSON round
 * trip. The narrow peak monitor factory must pick up a profile file from a work folder below a
 * temporary current directory. The last test changes the process-wide current directory and
 * restores it in finally, before the folder is deleted.
 */
using System;
using System.IO;
using System.Linq;
using Calvetix.SYLEDOR.Device;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using NUnit.Framework;

namespace Calvetix.SYLEDOR.Tests
{
    public class DescriptorTests
    {
        [Test]
        public void EveryDescriptorLoadsAndFormatsItsMessages()
        {
            var types = typeof(MethodStream).Assembly.GetTypes();
            // Generated reflection holders are static classes, which reflection reports as both
            // abstract and sealed. The null-conditional turns a match without a Descriptor
            // property into a null entry, which then fails the InstanceOf check rather than
            // throwing here.
            var files = types.Where(t => t.IsAbstract && t.IsSealed && t.Name.EndsWith("Reflection")).Select(t => t.GetProperty("Descriptor")?.GetValue(null)).ToList();
            Assert.That(files, Has.Count.GreaterThan(40).And.All.InstanceOf<FileDescriptor>());
            // Activator.CreateInstance needs a public parameterless constructor, which generated
            // protobuf messages have; abstract types and interfaces are filtered out because they
            // cannot be created.
            foreach (var type in types.Where(t => typeof(IMessage).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface))
            {
                var message = (IMessage)Activator.CreateInstance(type);
                Assert.That(message.Descriptor.ClrType, Is.EqualTo(type), type.FullName);
                Assert.That(JsonFormatter.Default.Format(message), Does.StartWith("{"), type.FullName);
            }
        }

        [Test]
        public void MethodRoundTripsThroughJson()
        {
            var stream = MethodTests.NewMethod();
            stream.Method.EventList.Events[0].SimEvent = new AcquisitionSimEvent { CompoundName = "x" };
            var json = JsonFormatter.Default.Format(stream);
            Assert.That(json, Does.Contain("\"simEvent\"").And.Contain("\"eventList\""));
            // Equality here is protobuf value equality, so the oneof SimEvent set above must come
            // back from the JSON as well.
            Assert.That(MethodStream.Parser.ParseJson(json), Is.EqualTo(stream));
        }

        [Test]
        public void NarrowPeakMonitorReadsAnInstalledJsonProfile()
        {
            var cwd = Environment.CurrentDirectory;
            var dir = Path.Combine(Path.GetTempPath(), "syledor-" + Guid.NewGuid().ToString("N"));
            // With no registry value the work folder is C:\LabSolutions\Work, a relative folder name off Windows.
            var work = Directory.CreateDirectory(Path.Combine(dir, @"C:\LabSolutions\Work"));
            try
            {
                // The factory resolves the relative work folder against the current directory, so
                // this must point at the temporary folder before the factory runs.
                Environment.CurrentDirectory = dir;
                var profile = PeakMonitorParametersExFactory.CreateNarrowPeakMonitorNegative();
                // A negative profile with one event removed is written under the positive file
                // name; seven events with negative table numbers can only have come from this
                // file.
                profile.PeakMonitorParameters.PeakMonitorEventList.RemoveAt(0);
                File.WriteAllText(Path.Combine(work.FullName, "PeakMonitorNarrowEventPositive.json"), JsonFormatter.Default.Format(profile));

                var read = PeakMonitorParametersExFactory.CreateNarrowPeakMonitorPositive(repeatForLoop: 10);
                Assert.That(read.PeakMonitorParameters.PeakMonitorEventList, Has.Count.EqualTo(7));
                // Every event carrying RepeatCount 10 shows that repeatForLoop is applied to the
                // events loaded from the file.
                Assert.That(read.PeakMonitorParameters.PeakMonitorEventList.All(e => e.VoltageTableNumber == VoltageTableNumber.Negative && e.RepeatCount == 10));
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Directory.Delete(dir, true);
            }
        }
    }
}
