/*
 * Keeps the native IUnknown pointer of an IStorage object so that COM reference stays held. The
 * constructor takes one reference, and Dispose or the finalizer releases it.
 */
using System;
using System.Runtime.InteropServices;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.Qtfl
{
    /// <summary>
    /// ストレージオブジェクトの生成管理クラス
    /// </summary>
    internal class StotageMng : IDisposable
    {
        /// <summary>
        /// Storage ポインタプロパティ
        /// </summary>
        internal IntPtr StoragePtr { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="storage">IStorage オブジェクト</param>
        internal StotageMng(IStorage storage)
        {
            // A null storage leaves StoragePtr at IntPtr.Zero, so Dispose has nothing to release.
            if (storage != null) StoragePtr = Marshal.GetIUnknownForObject(storage);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~StotageMng()
        {
            Dispose();
        }

        /// <summary>
        /// メモリ解放処理
        /// </summary>
        public void Dispose()
        {
            if (IntPtr.Zero != StoragePtr)
            {
                Marshal.Release(StoragePtr);
                // Zeroing the pointer makes later Dispose calls skip Release, so the reference is
                // dropped only once.
                StoragePtr = IntPtr.Zero;
            }
            GC.SuppressFinalize(this);
        }


    }

}
