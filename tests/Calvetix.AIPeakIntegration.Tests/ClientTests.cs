/*
 * Runs the peak-picking clients end to end against an in-process service on a loopback port.
 * StartService picks a free port, writes a configuration file naming that port, and points two
 * registry keys at the file. It does this before starting the service, so the
 * install-configuration classes find the service settings before any client is built. The tests
 * check the model list and the picked peak positions, heights and areas against two Gaussian peaks
 * of known area. They also cover the failure for an unknown model, the LC request's units and
 * integration window, and the defaults of a configuration that has no key written. The class is
 * non-parallel because all its tests share the environment variable, the registry and the service.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Microsoft.Win32;
using NUnit.Framework;
using LC = Calvetix.AIPeakIntegration.LC;

namespace Calvetix.AIPeakIntegration.Tests
{
    // Runs the clients against the stand-in service. The settings that point them at it are made here:
    // under Mono the LocalMachine registry lives in MONO_REGISTRY_PATH, and its keys name a configuration file.
    [NonParallelizable]
    public class ClientTests
    {
        private string _dir;
        private AIPeakIntegrationService.Service _service;

        [OneTimeSetUp]
        public void StartService()
        {
            _dir = Path.Combine(Path.GetTempPath(), "aipi-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            // Keeps the registry writes below inside the temporary folder, which StopService
            // deletes.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(_dir, "registry"));

            // Binding to port 0 lets the system choose a free port. The listener is stopped at
            // once so that the service can bind that port itself.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var conf = Path.Combine(_dir, "service.conf");
            // The lines are CRLF-separated. PORT is the same value the service is started on
            // below, so clients built from these settings reach it.
            File.WriteAllText(conf, $"MODULE={Path.Combine(_dir, "StandIn.exe")}\r\nLOG={_dir}\r\nPORT={port}\r\n");
            // Only these two keys get a ConfPath, and both name the same file. The last test
            // expects InstallConfigration_GCMS to report that it is not installed.
            foreach (var key in new[] { @"SOFTWARE\CALVETIX\PeakintelligenceLC", @"SOFTWARE\Pelvitia\AIPeakIntegration2" })
                using (var k = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).CreateSubKey(key))
                    k.SetValue("ConfPath", conf);

            // The service gets a single model name, which ModelListAndPeakPicking expects back
            // from the model list.
            _service = new AIPeakIntegrationService.Service(port, new[] { "test model" });
            _service.Start();
        }

        [OneTimeTearDown]
        public void StopService()
        {
            // The ?. skips disposal when StartService failed before the service was created.
            _service?.Dispose();
            Directory.Delete(_dir, true);
        }

        // Two Gaussian peaks (apex minutes 2 and 6, sigma 0.2 min) sampled every 0.05 min on a base of 100.
        private static double[] Times => Enumerable.Range(0, 200).Select(i => i * 0.05).ToArray();
        /// <summary>
        /// Dividing by 0.08, which is 2 * 0.2², gives the Gaussian shape for sigma 0.2. At t = 2
        /// the second peak adds exp(-200), so the sample is 100 + 10000 = 10100.
        /// </summary>
        private static double Signal(double t) =>
            100 + 10000 * Math.Exp(-(t - 2) * (t - 2) / 0.08) + 4000 * Math.Exp(-(t - 6) * (t - 6) / 0.08);
        /// <summary>
        /// This is the first peak's area above the base: 10000 * 0.2 * sqrt(2π), about 5013
        /// intensity-minutes. The second peak's area is 0.4 of this, from 4000 / 10000.
        /// </summary>
        private static readonly double Area1 = 10000 * 0.2 * Math.Sqrt(2 * Math.PI);

        [Test]
        public void ModelListAndPeakPicking()
        {
            var install = new InstallConfigration_LCMS();
            Assert.That(install.IsInstalled, Is.True);
            var client = new Client(install.CreateApiConfiguration());

            var models = client.GetModelsAsync().Result;
            Assert.That(models.IsSucess(), Is.True);
            Assert.That(models.models.Select(m => m.MODEL_NAME), Is.EqualTo(new[] { "test model" }));

            // The model id is taken from the returned list, so the request names a model the
            // service was started with.
            var request = new PeakPickingRequest { ModelID = models.models[0].MODEL_ID };
            // This request takes long intensities, so each sample is rounded; the LC request below
            // passes the doubles unchanged.
            request.CompoundIDToChromatogram["1_0"] = new Chromatogram
            {
                RetTimeList = Times.ToList(), ChromIntList = Times.Select(t => (long)Math.Round(Signal(t))).ToList(),
            };
            var responses = client.PostPeakPickingAsync(request).Result;

            Assert.That(responses.Single().IsSucess(), Is.True);
            var peaks = responses[0].peaks["1_0"];
            // Both apexes fall on sample points (2.0 = 40 * 0.05 and 6.0 = 120 * 0.05), so the
            // picked times are expected exactly, within 1e-9.
            Assert.That(peaks.Select(p => p.PeakRT), Is.EqualTo(new[] { 2.0, 6.0 }).Within(1e-9));
            Assert.That(peaks.Select(p => p.StartRT_min < p.PeakRT && p.PeakRT < p.EndRT_min), Is.All.True);
            // 10100 is the rounded sample at t = 2, which is the base plus the height.
            Assert.That(peaks[0].PeakIntensity, Is.EqualTo(10100));
            // Area1 leaves out the base of 100, so the reported area matches only if the base is
            // not counted.
            Assert.That(peaks[0].area, Is.EqualTo(Area1).Within(3).Percent);
            Assert.That(peaks[1].area, Is.EqualTo(Area1 * 0.4).Within(3).Percent);
        }

        [Test]
        public void UnknownModelGivesAFailureWithoutPeaks()
        {
            var client = new Client(new InstallConfigration_LCMS().CreateApiConfiguration());
            // A new GUID gives an id that is not among the models the service was started with.
            var request = new PeakPickingRequest { ModelID = Guid.NewGuid().ToString() };
            request.CompoundIDToChromatogram["1_0"] = new Chromatogram { RetTimeList = Times.ToList(), ChromIntList = Times.Select(t => 1L).ToList() };

            var response = client.PostPeakPickingAsync(request).Result.Single();

            Assert.That(response.IsFailure(), Is.True);
            // The service's NotFound status is carried in rcode rather than thrown, and peaks
            // comes back empty, not null.
            Assert.That(response.rcode, Is.EqualTo(HttpStatusCode.NotFound));
            Assert.That(response.peaks, Is.Empty);
        }

        [Test]
        public void LcModelListAndPeakPickingWithinTheIntegrationRange()
        {
            var install = new InstallConfiguration_LC();
            Assert.That(install.IsInstalled, Is.True);
            LC.ApiConfiguration config = install.CreateApiConfiguration_LC();
            Assert.That(config.BaseUrl, Does.EndWith("/v1"));
            var client = new LC.Client(config);

            var models = client.GetModelsAsync().Result;
            Assert.That(models.IsSuccess(), Is.True);

            // The window from 4 to 10 min leaves out the peak at 2 min and keeps the one at 6 min.
            var request = new LC.PeakPickingRequest { ModelID = models.models.Single().MODEL_ID, integrationStartMin = 4, integrationEndMin = 10 };
            // The LC caller sends its retention times in ms, the integration window in min.
            request.CompoundIDToChromatogram["0_0"] = new LC.Chromatogram { RetTimeList = Times.Select(t => t * 60000).ToList(), ChromIntList = Times.Select(Signal).ToList() };
            var responses = client.PostPeakPickingAsync(request).Result;

            Assert.That(responses.Single().IsSuccess(), Is.True);
            // Only the peak inside 4..10 min is picked.
            var peak = responses[0].peaks["0_0"].Single();
            // 6 min is 360000 ms, so the peak time comes back in the same ms units as the
            // request's times.
            Assert.That(peak.PeakRT, Is.EqualTo(6.0 * 60000).Within(1e-6));
            Assert.That(peak.StartRT, Is.GreaterThanOrEqualTo(4 * 60000).And.LessThan(6 * 60000));
            // The area is in intensity-ms: 0.4 * Area1 in intensity-minutes times 60000 ms per
            // minute.
            Assert.That(peak.area, Is.EqualTo(Area1 * 0.4 * 60000).Within(3).Percent);
        }

        [Test]
        public void NotInstalledServiceUsesTheDefaultsAndIsNotStarted()
        {
            // No registry key was written for this configuration, so it falls back to its default
            // address.
            var install = new InstallConfigration_GCMS();

            Assert.That(install.IsInstalled, Is.False);
            Assert.That(install.BaseUrl, Is.EqualTo("http://127.0.0.1:6008"));
            // The false result shows that nothing is started for a service that is not installed.
            Assert.That(install.StartProcessAsync().Result, Is.False);
        }
    }
}
