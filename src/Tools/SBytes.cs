using System;
using System.Runtime.InteropServices;

namespace Advance.Tools
{
    /// <summary>
    /// A record's bytes in the marshaled layout the native library uses, and back.
    /// </summary>
    public static class SBytes
    {
        public static byte[] StructureToByte(object structure)
        {
            // This is the marshaled size, which can differ from the managed size of the object.
            int size = Marshal.SizeOf(structure);
            byte[] buffer = new byte[size];
            IntPtr bufferIntPtr = Marshal.AllocHGlobal(size);
            try
            {
                // false: the freshly allocated block holds nothing that needs to be freed first.
                Marshal.StructureToPtr(structure, bufferIntPtr, false);
                Marshal.Copy(bufferIntPtr, buffer, 0, size);
            }
            finally
            {
                // The unmanaged block is freed even when marshaling throws.
                Marshal.FreeHGlobal(bufferIntPtr);
            }
            return buffer;
        }

        public static T ByteToStructure<T>(byte[] bytes)
        {
            int size = Marshal.SizeOf(typeof(T));
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                // bytes must hold at least Marshal.SizeOf(T) bytes. Any extra bytes are ignored.
                Marshal.Copy(bytes, 0, buffer, size);
                return (T)Marshal.PtrToStructure(buffer, typeof(T));
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }
    }
}
