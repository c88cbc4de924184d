using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Properties;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>Audit-trail texts are stored by resource id and read back through ModuleResourceMng.</summary>
    [TestFixture]
    public class ResourceTests
    {
        [Test]
        public void ResourceIds_GiveBackTheirTexts()
        {
            uint id = Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_WIDTH);
            Assert.That(id, Is.Not.EqualTo(0u));
            Assert.That(ModuleResourceMng.GetInstance().GetString(id), Is.EqualTo(Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_WIDTH)).And.Not.Empty);

            // GCMS audit trails store their own ids; they map to the library's and back.
            var converter = new GcmsAuditTrailResourceIdConverter();
            uint gcmsId = converter.GetGcmsResourceId(id);
            Assert.That(gcmsId, Is.EqualTo(GcmsAuditTrailResourceIdConverter.GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_WIDTH));
            Assert.That(converter.GetIoModuleResourceId(gcmsId), Is.EqualTo(id));
        }
    }
}
