/*
 * Reads one configuration or method stream from a compound-file storage tree and returns its text
 * as UTF-16 bytes. The constructor fixes the sub-storage and stream names. ReadStreamData then
 * picks the current or older stream name by parameter type and finds the sub-storage under one of
 * two layouts. It reads and converts the bytes, then closes everything it opened.
 */
namespace Calvetix.LabSolutions.IO.GummInformation
{
    using System.Runtime.InteropServices.ComTypes;
    using System.Text;
    using Calvetix.LabSolutions.IO.Generic;

    internal class GCGumObject : LSSGumObject
    {
        public GCGumObject()
            : base()
        {
            // Each parameter kind has a current stream name and an older one; ReadStreamData tries
            // the current name first and the older name only when the current stream cannot be
            // opened.
            this._storageName = @"CalvetixGC.1";
            this._methodStreamName = @"GUC.1.METHOD";
            this._methodStreamNameOld = @"CalvetixGC_MET";
            this._configStreamName = @"GUC.1.CONFIG";
            this._configStreamNameOld = @"CalvetixGC_CFG";
        }

        public override byte[] ReadStreamData(LSSGumObject.PARAMETER_TYPE paramType)
        {
            IoModuleResult res = IoModuleResult.S_OK;
            byte[] bytes = null;
            IStorage gumSubStorage1st = null;
            IStorage gumSubStorage2nd = null;
            IStream stream = null;

            string streamName;
            string streamNameOld;

            // Any value other than Configration selects the method stream names.
            if (paramType == LSSGumObject.PARAMETER_TYPE.Configration)
            {
                streamName = _configStreamName;
                streamNameOld = _configStreamNameOld;
            }
            else
            {
                streamName = _methodStreamName;
                streamNameOld = _methodStreamNameOld;
            }

            // When the root holds the GUMM_Information storage, the target sits directly under
            // this object's storage; otherwise it sits one level deeper, under GUC_GC2 inside the
            // GCMS Configuration storage.
            if (Tool.IsExistStorage(_fileObj.RootStorage, STGN_GUMM))
            {
                _myStorage = GetMyStorage(false);
                if (_myStorage != null)
                {
                    gumSubStorage2nd = CompoundFile.OpenChildStorage(_myStorage, _storageName);
                }

            }
            else
            {
                // The field is not restored afterwards, so it keeps this value for the rest of the
                // instance's life.
                _myStorageName = "GCMS Configuration";
                _myStorage = GetMyStorage(false);
                if (_myStorage != null)
                {
                    gumSubStorage1st = CompoundFile.OpenChildStorage(_myStorage, "GUC_GC2");
                    if (gumSubStorage1st != null)
                    {
                        gumSubStorage2nd = CompoundFile.OpenChildStorage(gumSubStorage1st, _storageName);
                    }
                }
            }

            if (gumSubStorage2nd != null)
            {
                stream = CompoundFile.OpenStream(gumSubStorage2nd, streamName);
                if (Tool.Succeeded(res) && (stream != null))
                {
                    res = IoModuleResult.E_FAIL;
                    try
                    {
                        // The bytes pass through ConvertCharCode and are re-encoded as UTF-16
                        // little-endian; if either step throws, the exception is swallowed and
                        // bytes stays null.
                        byte[] temp = CompoundFile.ReadStream(stream);
                        string method = this.ConvertCharCode(temp);
                        bytes = Encoding.Unicode.GetBytes(method);
                    }
                    catch
                    {
                        res = IoModuleResult.E_UNSUPPORTEDFILE;
                    }
                }
                else
                {
                    stream = CompoundFile.OpenStream(gumSubStorage2nd, streamNameOld);
                    if (Tool.Succeeded(res) && (stream != null))
                    {
                        res = IoModuleResult.E_FAIL;
                        try
                        {
                            byte[] temp = CompoundFile.ReadStream(stream);
                            string method = this.ConvertCharCode(temp);
                            bytes = Encoding.Unicode.GetBytes(method);
                        }
                        catch
                        {
                            res = IoModuleResult.E_UNSUPPORTEDFILE;
                        }
                    }
                }
            }

            // Handles are released child first, then this object's own storage, and the fields are
            // cleared so the next call reopens them.
            CompoundFile.CloseStream(stream);
            CompoundFile.CloseStorage(gumSubStorage2nd);
            CompoundFile.CloseStorage(gumSubStorage1st);
            this.CloseMyStorage();

            stream = null;
            gumSubStorage2nd = null;
            gumSubStorage1st = null;
            _myStorage = null;

            // Null when no sub-storage is found, no stream opens under either name, or reading
            // fails.
            return bytes;
        }

    }
}
