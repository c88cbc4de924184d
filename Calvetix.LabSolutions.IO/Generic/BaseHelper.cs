/*
 * Base for status-mapping helpers bound to one FileObject: every conversion returns the status
 * unchanged and the audit-trail read-only check is false, so a subclass overrides only the cases
 * it remaps.
 */
namespace Calvetix.LabSolutions.IO.Generic
{
    internal class BaseHelper
    {
        protected FileObject _fileObj;
        
        internal BaseHelper(FileObject fileObj)
        {
            _fileObj = fileObj;
        }

        internal virtual IoModuleResult ConvertResult(IoModuleResult result)
        {
            return result;
        }

        internal virtual IoModuleResult ConvertResultCompId(IoModuleResult result, short compId)
        {
            return result;
        }

        internal virtual IoModuleResult ConvertResultGroupId(IoModuleResult result, short groupId)
        {
            return result;
        }

        internal virtual bool IsReadOnlyForAuditTrail()
        {
            return false;
        }
    }
}
