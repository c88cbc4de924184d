using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// Unmanaged memory area manager
    /// </summary>
    class UnmngMemoryManager : System.IDisposable
    {
        /// <summary>
        /// Manage-pointer list
        /// </summary>
        private HashSet<System.IntPtr> _crowdOfIntPtr = new HashSet<System.IntPtr>();

        /// <summary>
        /// Memory allocation
        /// </summary>
        /// <param name="allocSize">allocation size</param>
        /// <returns>pointer of allocating memory</returns>
        public System.IntPtr AllocateMemory(int allocSize)
        {
            // Callers get IntPtr.Zero on every failure path, so a zero return means nothing was
            // allocated and nothing was registered.
            System.IntPtr allocatedPtr = System.IntPtr.Zero;

            //Return NullPoineter if allocSize is invalid
            if (allocSize < 0)
            {
                return allocatedPtr;
            }

            //Memory allocation
            try
            {
                // A size of zero still goes to AllocCoTaskMem; whatever pointer it returns is
                // registered and later freed like any other.
                allocatedPtr = Marshal.AllocCoTaskMem(allocSize);
            }
            catch (System.OutOfMemoryException)
            {
                return allocatedPtr;
            }

            //Register to manager
            _crowdOfIntPtr.Add(allocatedPtr);
            return allocatedPtr;
        }

        /// <summary>
        /// Release a memory
        /// </summary>
        /// <param name="intPointer">released pinter</param>
        /// <returns>true:success false:fail</returns>
        public bool FreeMemory(System.IntPtr intPointer)
        {
            //Delete from manager
            if (!_crowdOfIntPtr.Remove(intPointer))
            {
                // Pointers not allocated here, or already freed, are refused rather than freed, so
                // a second call with the same pointer returns false.
                return false;
            }

            //Release memory
            Marshal.FreeCoTaskMem(intPointer);
            return true;
        }

        /// <summary>
        /// Memory release
        /// </summary>
        public void Dispose()
        {
            //Memory release
            foreach (var intPointer in _crowdOfIntPtr)
            {
                // Every block still registered is freed at once, so callers may skip FreeMemory
                // for blocks they hand to this manager.
                Marshal.FreeCoTaskMem(intPointer);
            }

            // Clearing the set makes a second Dispose call a no-op instead of freeing the same
            // blocks twice.
            _crowdOfIntPtr.Clear();
        }
    }
}
