using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.LSSDataProc;
using Microsoft.Win32;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// AI peak integration of LC data (the static AIPeakIntegrationAdapter reached from a channel's peak pick)
    /// against the AI service stand-in (stubs/AIPeakIntegrationService) on this machine. The settings that point
    /// the adapter at it are made here as an installation makes them: a registry key (under Mono kept in
    /// MONO_REGISTRY_PATH) naming a configuration file with the port; the module it names is this test
    /// process, which counts as the running service, since the stand-in is hosted in it.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class LSSDataProcAITests
    {
        private const string RegistryKey = @"SOFTWARE\CALVETIX\PeakintelligenceLC";
        private string _dir;
        private AIPeakIntegrationService.Service _service;

        [OneTimeSetUp]
        public void StartService()
        {
            _dir = Path.Combine(Path.GetTempPath(), "lssai_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            _service = HostService(_dir, RegistryKey, "LC model");
        }

        [OneTimeTearDown]
        public void StopService()
        {
            _service?.Dispose();
            Install(false);
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Starts the stand-in with one model on a free port of 127.0.0.1 and installs it under registryKey: a
        /// configuration file in dir, whose module is this process, and the registry (under Mono) in dir too.
        /// </summary>
        internal static AIPeakIntegrationService.Service HostService(string dir, string registryKey, string model)
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(dir, "registry"));

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string module = Path.Combine(dir, Process.GetCurrentProcess().ProcessName + ".exe");
            File.WriteAllText(Path.Combine(dir, "service.conf"), $"MODULE={module}\r\nLOG={dir}\r\nPORT={port}\r\n");
            Install(dir, registryKey, true);

            var service = new AIPeakIntegrationService.Service(port, new[] { model });
            service.Start();
            return service;
        }

        private void Install(bool installed) => Install(_dir, RegistryKey, installed);

        internal static void Install(string dir, string registryKey, bool installed)
        {
            var machine = Microsoft.Win32.RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            if (installed)
            {
                using (var key = machine.CreateSubKey(registryKey))
                    key.SetValue("ConfPath", Path.Combine(dir, "service.conf"));
            }
            else
            {
                machine.DeleteSubKeyTree(registryKey, false);
            }
        }

        private DataObject AiData(out LSSDataProcObject.Channel channel)
        {
            DataObject data = LSSDataProcJobTests.Load(LSSDataProcJobTests.WriteLcData(Path.Combine(_dir, Guid.NewGuid().ToString("N") + ".lcd"), LSSDataProcJobTests.Counts()));
            channel = data.Quantitative.LSS.GetDataProcObject().GetDetectorChannel();
            channel.HakeiParam = new HakeiParam { PeakPickAlgorithm = PeakPickAlgorithms.AI_LC, SelectAIModelID = 1, PeakWidth = 5, PeakSlope = 1000, MinCount = 1000 };
            return data;
        }

        [Test]
        public void AiPeakPick_IntegratesThePeaksTheServicePicksWithTheirConfidence()
        {
            DataObject data = AiData(out var channel);

            Assert.That(data.Quantitative.LSS.PeakPick(), Is.EqualTo(IoModuleResult.S_OK));

            // What the service picks from the chromatogram the channel sends (times in ms, counts in uV).
            int[] counts = LSSDataProcJobTests.Counts();
            var picked = AIPeakIntegrationService.Service.PickPeaks(
                counts.Select((c, i) => (double)i * LSSDataProcJobTests.Rate).ToList(), counts.Select(c => (double)c).ToList(), 0, 1000 * 60000);
            Assert.That(picked, Has.Count.EqualTo(2));
            var peaks = channel.LSSPeakTable.Table;
            Assert.That(peaks.Select(p => p.rt), Is.EqualTo(new[] { 120000, 300000 }));
            Assert.That(peaks.Select(p => (double)p.t1), Is.EqualTo(picked.Select(p => p.Start[0])), "integrated between the ends the service gives");
            Assert.That(peaks.Select(p => (double)p.t2), Is.EqualTo(picked.Select(p => p.End[0])));
            Assert.That(peaks.Select(p => p.aiConfidence), Is.EqualTo(picked.Select(p => (short)Math.Round(p.Confidence * 1000))));
            Assert.That(peaks[1].aiConfidence, Is.EqualTo(400));
            Assert.That(peaks[0].area, Is.EqualTo(50000 * 3 * Math.Sqrt(2 * Math.PI)).Within(0.5).Percent);
            Assert.That(channel.LSSDataProc.AIPeakPickModels.Select(m => m.ModelName), Is.EqualTo(new[] { "LC model" }));
        }

        [Test]
        public void AiPeakPick_FailsWhenTheServiceIsNotInstalled()
        {
            DataObject data = AiData(out var channel);
            Install(false);
            try
            {
                Assert.That(data.Quantitative.LSS.PeakPick(), Is.EqualTo(IoModuleResult.E_FAIL));
                Assert.That(channel.LSSPeakTable.Table, Is.Empty);
            }
            finally
            {
                Install(true);
            }
        }
    }
}
