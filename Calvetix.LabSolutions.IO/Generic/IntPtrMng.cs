/*
 * Owns one unmanaged block sized for an int, allocated with AllocCoTaskMem in the constructor and
 * exposed as IntPtrValue; Read returns the int stored there, or 0 once freed. Dispose frees the
 * block, and the finalizer calls Dispose for instances never disposed.
 */
using System;
using System.Runtime.InteropServices;

namespace Calvetix.LabSolutions.IO.Generic
{
    internal class IntPtrMng : IDisposable
    {
        /// <summary>
        /// IntPtrが持っている値を保持するアクセサ
        /// </summary>
        public IntPtr IntPtrValue { get; private set; } = IntPtr.Zero;

        /// <summary>
        /// デフォルトコンストラクタ
        /// IntPtrのメモリ確保
        /// </summary>
        public IntPtrMng()
        {
            int iStrSize = 0;
            // 保存文字配列をビットサイズを決める。
            IntPtrValue = Marshal.AllocCoTaskMem(Marshal.SizeOf(iStrSize));
        }

        /// <summary>
        /// デストラクタ
        /// IntPtrの解放※GC任せ
        /// </summary>
        ~IntPtrMng()
        {
            Dispose();
        }

        /// <summary>
        /// ポインタ内の数値の取得メソッド
        /// </summary>
        /// <returns>ポインタ内の数値</returns>
        public int Read()
        {
            if (IntPtr.Zero != IntPtrValue)
            {
                return Marshal.ReadInt32(IntPtrValue);
            }
            return 0;
        }

        /// <summary>
        /// IDisposableインターフェースを継承したメソッド
        /// ポインタの解放
        /// </summary>
        public void Dispose()
        {
            Marshal.FreeCoTaskMem(IntPtrValue);
            // Zeroing the pointer makes a later Dispose, such as the finalizer's, free nothing,
            // and makes Read return 0.
            IntPtrValue = IntPtr.Zero;
        }
    }
}
