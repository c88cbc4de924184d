/*
 * NUnit tests that load and save method data through an IoModuleObject and the InsightObject it
 * returns, checking result codes and that flag conditions are filled in. Setup builds a new module
 * before each test and takes its insight object before any file is loaded. Damlp files go through
 * the insight object's own IO, while iproc and lcm files go through the module's IO. The save
 * tests write back to the same test-data paths they read from, and each test closes the IO it used
 * at its end.
 */
using NUnit.Framework;
using Calvetix.LabSolutions.IO;
using Calvetix.LabSolutions.IO.Insight;
using System.Collections.Generic;
using Generic = Calvetix.LabSolutions.IO.Generic;

namespace TestIoModule
{
	[TestFixture]
	public class UT_InsightObject
	{
		IoModuleObject _ioModuleObject = null;
		InsightObject _insightObj = null;

		[SetUp]
		public void Setup()
		{
			_ioModuleObject = new IoModuleObject();
			// Taken before anything is loaded, so the LoadProcFile test expects flag conditions to
			// appear on this same reference after loading through the module's IO.
			_insightObj = _ioModuleObject.IO.GetInsightObject();
		}

		/// <summary>
		/// Left empty, so the Close calls inside the tests are the only cleanup, and they are
		/// skipped when an earlier assertion throws.
		/// </summary>
		[TearDown]
		public void TearDown()
		{
		}

		[Test]
		public void InsightObject_LoadDamlp_1()
		{
			Assert.AreNotEqual(null, _insightObj);

			// Loaded through the insight object's IO rather than the module's, unlike the iproc
			// tests below.
			var result = _insightObj.IO.LoadDamlp(UTCommon.GetTestData(@"Steroids in drinking water/calibration method.damlp"));
			Assert.AreEqual(Generic.IoModuleResult.Success, result);
			Assert.AreNotEqual(null, _insightObj.DAMLP);
			Assert.IsTrue(!string.IsNullOrWhiteSpace(_insightObj.DAMLP.MethodFileName));
			Assert.AreNotEqual(null, _insightObj.FlagConditions);
			Assert.IsTrue(_insightObj.FlagConditions.DefinedFlagsCount > 0);
			_insightObj.IO.Close();
		}

		[Test]
		public void InsightObject_SaveDamlp_1()
		{
			Assert.AreNotEqual(null, _insightObj);

			var result = _insightObj.IO.LoadDamlp(UTCommon.GetTestData(@"Steroids in drinking water/calibration method.damlp"));
			Assert.AreEqual(Generic.IoModuleResult.Success, result);
			Assert.AreNotEqual(null, _insightObj.DAMLP);
			Assert.IsTrue(!string.IsNullOrWhiteSpace(_insightObj.DAMLP.MethodFileName));
			Assert.AreNotEqual(null, _insightObj.FlagConditions);
			Assert.IsTrue(_insightObj.FlagConditions.DefinedFlagsCount > 0);
			// Writes over the very file loaded above, so the test data is replaced by its
			// round-tripped content.
			result = _insightObj.IO.SaveDamlp(UTCommon.GetTestData(@"Steroids in drinking water/calibration method.damlp"));
			Assert.AreEqual(Generic.IoModuleResult.Success, result);
			_insightObj.IO.Close();
		}

		[Test]
		public void InsightObject_LoadProcFile_1()
		{
			// Only the module's IO is used here; the insight object is checked afterwards to see
			// that the load reached it.
			var result = _ioModuleObject.IO.LoadProcFile(UTCommon.GetTestData(@"Steroids in drinking water/calibration method.iproc"));
			Assert.AreEqual(Generic.IoModuleResult.Success, result);
			Assert.AreNotEqual(null, _insightObj);
			Assert.AreNotEqual(null, _insightObj.FlagConditions);
			Assert.IsTrue(_insightObj.FlagConditions.DefinedFlagsCount > 0);
			_ioModuleObject.IO.Close();
		}

		[Test]
		public void InsightObject_SaveProcFile_1()
		{
			var result = _ioModuleObject.IO.LoadProcFile(UTCommon.GetTestData(@"Steroids in drinking water/calibration method.iproc"));
			Assert.AreEqual(Generic.IoModuleResult.Success, result);
			//set flags, save hidden compounds and audit trail
			_ioModuleObject.IO.SetProcFileAuditTrailProperties(true, true);
			Assert.AreNotEqual(null, _insightObj);
			Assert.AreNotEqual(null, _insightObj.FlagConditions);
			Assert.IsTrue(_insightObj.FlagConditions.DefinedFlagsCount > 0);
			// The compound name, with its leading spaces and dashes, is passed exactly as written.
			_insightObj.HiddenCompounds.SetHiddenCompounds(new List<string>() { @" --Testosterone" });
			_ioModuleObject.IO.GetProcFileCurrentAuditTrailLog(out string auditTrail,false);
			// Reading the log straight after hiding a compound requires at least one entry to
			// exist already.
			Assert.IsTrue(auditTrail.Length > 0);

			//Load a method and audit trail should get logged
			result = _ioModuleObject.IO.LoadMethod(UTCommon.GetTestData(@"Steroids in drinking water/calibration method.lcm"), false);
			Assert.AreEqual(Generic.IoModuleResult.Success, result);

			//Save to twin procfile
			result = _ioModuleObject.IO.SaveProcFile(UTCommon.GetTestData(@"Steroids in drinking water/calibration method.iproc"), "unit test", null);
			Assert.AreEqual(Generic.IoModuleResult.Success, result);
			_ioModuleObject.IO.Close();
		}

		[Test]
		public void InsightObject_SaveProcFile_2()
		{
			Assert.AreNotEqual(null, _insightObj);

			//Create a new procfile with method only
			var result = _ioModuleObject.IO.LoadMethod(UTCommon.GetTestData(@"Steroids in drinking water/calibration method.lcm"), false);
			Assert.AreEqual(Generic.IoModuleResult.Success, result);

			//Save to twin procfile
			result = _ioModuleObject.IO.SaveProcFile(UTCommon.GetTestData("empty.iproc"), "unit test", null);
			Assert.AreEqual(Generic.IoModuleResult.Success, result);

			//Empty everything
			result = _ioModuleObject.IO.LoadProcFile(UTCommon.GetTestData("empty.iproc"));
			Assert.AreEqual(Generic.IoModuleResult.Success, result);
			//set flags, save hidden compounds and audit trail
			_ioModuleObject.IO.SetProcFileAuditTrailProperties(true, true);

			//Load a method and audit trail should get logged
			result = _ioModuleObject.IO.LoadMethod(UTCommon.GetTestData(@"Steroids in drinking water/calibration method.lcm"), false);
			Assert.AreEqual(Generic.IoModuleResult.Success, result);

			//Save to twin procfile with audit trail but flags are not built yet, so audit trail is empty.
			result = _ioModuleObject.IO.SaveProcFile(UTCommon.GetTestData("empty.iproc"), "unit test", null);
			Assert.AreEqual(Generic.IoModuleResult.Success, result);

			_ioModuleObject.IO.GetProcFileCurrentAuditTrailLog(out string auditTrail, false);
			// An exact string comparison: the log must be only the versioned empty root element,
			// so any entry or formatting change fails it.
			Assert.IsTrue(auditTrail == "<AuditTrailLog Version=\"1.0\" />");
			_ioModuleObject.IO.Close();
		}
	}
}
