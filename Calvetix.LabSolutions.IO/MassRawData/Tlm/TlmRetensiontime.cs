/*
 * Reads one signed 32-bit value per scan from a stream into an array and returns each value by
 * zero-based scan index. The whole stream is first copied into memory by CompoundFile.ReadStream.
 * The array stays null until Load runs, so the indexer needs a prior Load.
 */
using System.Runtime.InteropServices.ComTypes;
using System.IO;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.Tlm
{
    class TlmRetensiontime
    {
        private int[] _retensionTimeArray = null;
        public TlmRetensiontime()
        {}
        
        public IoModuleResult Load(IStream stream, int totalScanNo)
        {
            if( stream == null )
            {
                return IoModuleResult.E_UNSUPPORTEDFILE;
            }
            IoModuleResult func_result = IoModuleResult.E_UNSUPPORTEDFILE;
            try
            {
                using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                {
                    // The array is assigned before the loop. If the data ends before totalScanNo
                    // values, the exception is swallowed, E_UNSUPPORTEDFILE is returned and the
                    // array stays partly filled. A negative totalScanNo throws on allocation and
                    // gives the same result.
                    _retensionTimeArray = new int[totalScanNo];
                    for (int i = 0; i < totalScanNo; i++)
                    {
                        _retensionTimeArray[i] = reader.ReadInt32();
                    }
                }
                func_result = IoModuleResult.S_OK;
            }
            catch
            { }
            return func_result;
        }
        public int this[uint i]
        {
            get { return _retensionTimeArray[i]; }
        }
    }
}
