/*
 * Converts between byte arrays and marshalable structures or arrays of them, using the unmanaged
 * layout that Marshal.SizeOf, PtrToStructure and StructureToPtr apply to each type. ToStructure
 * wraps the bytes in a MemoryStream and reads one element at a time through ReadStructure.
 * GetBytes goes the other way, writing each element through WriteStructure into a MemoryStream.
 * CreateInstance builds a zero-filled buffer of the marshaled size and passes it through
 * ToStructure, so the new instances come from zeroed memory.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// 以下のC#構造体をバイナリに変換する
    /// * 1クラスインスタンス
    /// * 1構造体インスタンス
    /// * specifics C#構造体配列
    /// </summary>
    public static class BinaryConverter
    {
        /// <summary>
        /// 指定構造体型、個数に基づいてインスタンス生成し初期化する
        /// </summary>
        /// <param name="structureType"></param>
        /// <param name="elementCount"></param>
        /// <returns></returns>
        public static object CreateInstance(Type structureType, int elementCount = 0)
        {
            // For array types the buffer is element size times elementCount, so a 16-byte element
            // with count 3 gives 48 zero bytes and an array of 3. For other types elementCount is
            // ignored, and an array with the default count of 0 comes back empty.
            return ToStructure(new byte[structureType.IsArray ? Marshal.SizeOf(structureType.GetElementType()) * elementCount : Marshal.SizeOf(structureType)], structureType);
        }

        /// <summary>
        /// 指定構造体型、個数に基づいてインスタンス生成し初期化する(ジェネリック版)
        /// </summary>
        /// <param name="elementCount"></param>
        /// <returns></returns>
        public static T CreateInstance<T>(int elementCount = 0)
        {
            return (T)CreateInstance(typeof(T), elementCount);
        }

        /// <summary>
        /// バイナリデータを構造体インスタンスに変換する
        /// </summary>
        /// <param name="bytesData"></param>
        /// <param name="structureType"></param>
        /// <returns>構造体インスタンスが返ります</returns>
        public static object ToStructure(byte[] bytesData, Type structureType)
        {
            object structureData = null;

            using (var memoryStream = new MemoryStream(bytesData))
            {
                var binaryReader = new BinaryReader(memoryStream);

                if (!structureType.IsArray)
                {
                    // A single structure is read from offset 0, and any bytes past its size are
                    // ignored. Input that is too short returns ReadStructure's fallback value.
                    structureData = ReadStructure(binaryReader, structureType);
                    return structureData;
                }

                var elementType = structureType.GetElementType();
                var elementSize = Marshal.SizeOf(elementType);
                // Integer division drops a partial trailing element: 50 bytes with 16-byte
                // elements give 3 elements, and the last 2 bytes are never read.
                var elementCount = bytesData.Length / elementSize;

                var structues = Array.CreateInstance(elementType, elementCount);
                for (int i = 0; i < elementCount; i++)
                {
                    structues.SetValue(ReadStructure(binaryReader, elementType), i);
                }

                structureData = structues;
            }

            return structureData;
        }

        /// <summary>
        /// バイナリデータを構造体インスタンスに変換する
        /// *ジェネリック版*
        /// </summary>
        /// <param name="bytesData"></param>
        /// <returns>構造体インスタンスが返ります。</returns>
        public static T ToStructure<T>(byte[] bytesData)
        {
            return (T)ToStructure(bytesData, typeof(T));
        }

        /// <summary>
        /// 構造体インスタンス(または構造体配列)に基づいて、バイナリデータを出力
        /// </summary>
        /// <param name="structureData"></param>
        public static byte[] GetBytes(object structureData)
        {
            byte[] bytesData = null;

            using (var memoryStream = new MemoryStream())
            {
                var binaryWriter = new BinaryWriter(memoryStream);

                if (!structureData.GetType().IsArray)
                {
                    WriteStructure(binaryWriter, structureData);
                }
                else
                {
                    // Elements are written back to back with no count prefix. When the bytes are
                    // read back, ToStructure works the count out from the total length.
                    foreach (var structure in (Array)structureData)
                    {
                        WriteStructure(binaryWriter, structure);
                    }
                }

                // ToArray returns only the bytes that were written, not the stream's spare
                // capacity.
                bytesData = memoryStream.ToArray();
            }

            return bytesData;
        }

        /// <summary>
        /// ストリームから特定構造体データに基づいて、値取得
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <param name="structureType"></param>
        /// <param name="isAdjustingSize"></param>
        /// <returns></returns>
        public static object ReadStructure(BinaryReader binaryReader, Type structureType, bool isAdjustingSize = false)
        {
            // This is the fallback result when too few bytes remain: a default instance for value
            // types and null for reference types.
            object structureData = structureType.IsValueType ? Activator.CreateInstance(structureType) : null;

            int structureSize = Marshal.SizeOf(structureType); //拡張者の関係があるので、Lengthではない
            var bytesData = binaryReader.ReadBytes(structureSize); //構造体の前か後で稀に領域拡張されたデータがあるので、stgmngから取得できる正確のサイズを使用

            //調整
            if (isAdjustingSize && bytesData.Length != 0 && bytesData.Length < structureSize)
            {
                // Padding only happens when isAdjustingSize is set. A short read of 10 bytes for a
                // 16-byte structure gets 6 trailing zero bytes. An empty read at the end of the
                // stream still returns the fallback.
                Array.Resize(ref bytesData, structureSize);
            }

            // A short read that was not padded still consumes its bytes, so the stream position
            // moves on even though no structure is produced.
            if (bytesData.Length == structureSize)
            {
                // Pinning stops the GC from moving the buffer while the unmanaged read uses its
                // address. The handle is freed in finally, even if marshaling throws.
                var memoryHandle = GCHandle.Alloc(bytesData, GCHandleType.Pinned);
                try
                {
                    structureData = Marshal.PtrToStructure(memoryHandle.AddrOfPinnedObject(), structureType);
                }
                finally
                {
                    memoryHandle.Free();
                }
            }

            return structureData;
        }

        /// <summary>
        /// ストリームから特定構造体データに基づいて、値取得
        /// *ジェネリック基づいて版*
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <param name="isAdjustingSize"></param>
        /// <returns></returns>
        public static T ReadStructure<T>(BinaryReader binaryReader, bool isAdjustingSize = false)
        {
            return (T)ReadStructure(binaryReader, typeof(T), isAdjustingSize);
        }

        /// <summary>
        /// ストリームから構造配列取得<typeparamref name="T"/>
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <param name="elementCount"></param>
        /// <returns></returns>
        public static T[] ReadStructures<T>(BinaryReader binaryReader, int elementCount)
        {
            T[] structureSet = new T[elementCount];
            Type elementType = typeof(T);

            for (int i = 0; i < elementCount; i++)
            {
                // Reads use no size adjustment, so a short read yields the fallback value.
                var structure = ReadStructure<T>(binaryReader);

                if (elementType.IsClass && structure == null)
                {
                    // For class types one failed read discards the whole result and returns null.
                    // For value types a short read leaves a default element, and the loop goes on.
                    structureSet = null;
                    break;
                }

                structureSet[i] = structure;
            }

            return structureSet;
        }

        /// <summary>
        /// 構造データをストリームとして出力
        /// </summary>
        /// <param name="binaryWriter"></param>
        /// <param name="structureData"></param>
        public static void WriteStructure(BinaryWriter binaryWriter, object structureData)
        {
            // The buffer is sized from the runtime type of the instance.
            var bytesData = new byte[Marshal.SizeOf(structureData)];

            var memoryHandle = GCHandle.Alloc(bytesData, GCHandleType.Pinned);
            try
            {
                // The last argument is false because the freshly allocated buffer holds no earlier
                // structure whose contents would need freeing.
                Marshal.StructureToPtr(structureData, memoryHandle.AddrOfPinnedObject(), false);
            }
            finally
            {
                memoryHandle.Free();
            }

            binaryWriter.Write(bytesData);
        }
    }
}
