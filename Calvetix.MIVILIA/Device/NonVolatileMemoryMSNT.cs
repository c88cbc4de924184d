/*
 * Adds file and byte-array persistence to the non-volatile memory record. BackUp serializes the
 * whole object through MessageSerializer and writes it to a path, creating missing parent folders,
 * while Restore reads such a file back through ParseFromByteArray. Both report failure through
 * their return value instead of throwing, and log the exception message through DebugLog.
 */
using System;
using System.IO;
using Calvetix.MIVILIA.Debugger;

namespace Calvetix.MIVILIA.Device
{
    public sealed partial class NonVolatileMemoryMSNT
    {
        /// <summary>
        /// 指定のファイル名で保存します。
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool BackUp(string filePath)
        {
            // Any exception from creating the folder, serializing or writing is logged and turned
            // into false.
            try
            {
                var dir = System.IO.Path.GetDirectoryName(filePath);
                // A bare file name gives an empty directory, so no folder is created and the path
                // resolves against the current working directory.
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }

                File.WriteAllBytes(filePath, MessageSerializer.Serialize(this));
                return true;
            }
            catch (Exception e)
            {
                DebugLog.OutputDebug(e.Message);
                return false;
            }
        }

        /// <summary>
        /// データクラスを返します。
        /// </summary>
        /// <param name="voltageTableNumber"></param>
        /// <returns></returns>
        public VoltageTableMSNT GetAcquisitionVoltageTable(VoltageTableNumber voltageTableNumber)
        {
            // Requires VoltageTable to be non-null; the lookup itself is left to
            // VoltageTableSetListMSNT.
            return this.VoltageTable.GetVoltageTableMSNT(voltageTableNumber);
        }

        /// <summary>
        /// データクラスに復元します
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static NonVolatileMemoryMSNT ParseFromByteArray(byte[] bytes)
        {
            return MessageSerializer.Deserialize<NonVolatileMemoryMSNT>(bytes);
        }

        /// <summary>
        /// 指定のファイル名より、ファイルを取得し、内容を復元します。
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public (bool Success, NonVolatileMemoryMSNT Data) Restore(string filePath)
        {
            // Does not read or change this instance: the result comes only in the returned tuple.
            // A missing file returns (false, null) without logging, while a read or parse error is
            // logged first.
            try
            {
                if (File.Exists(filePath))
                {
                    var data = ParseFromByteArray(File.ReadAllBytes(filePath));
                    return (true, data);
                }
                else
                {
                    return (false, null);
                }
            }
            catch (Exception e)
            {
                DebugLog.OutputDebug(e.Message);
                return (false, null);
            }
        }
    }
}
