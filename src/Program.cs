/*
 * Reads the device's current storage/RAM memory split through Coredll, then asks it to give
 * storage 20 MB. The read has to come first, because the page size it returns converts that byte
 * count into pages.
 */
using System;
using System.Runtime.InteropServices;

namespace SetMemDiv
{
    class Program
    {
        [DllImport("Coredll.dll")]
        static extern int SetSystemMemoryDivision(Int32 dwStorePages);
        [DllImport("Coredll.dll")]
        static extern bool GetSystemMemoryDivision(out Int64 lpdwStorePages, out Int64 lpdwRamPages, out Int64 lpdwPageSize);

        static void Main(string[] args)
        { 
            long  storePages;
            long ramPages;
            long pageSize;
            if (!GetSystemMemoryDivision(out storePages, out ramPages, out pageSize))
            {
                Console.WriteLine("GetSystemMemoryDivision FAIL!");
                return;
            }

            // 20 MB is converted to whole pages, so with 4096-byte pages it requests 5120. A
            // return of 0 is reported as success.
            if (0 == SetSystemMemoryDivision((int)(20L * 1024 * 1024 / pageSize)))
            {
                Console.WriteLine("SetSystemMemoryDivision OK" );
            }
            else
                Console.WriteLine("SetSystemMemoryDivision FAIL!");
        }
    }
}
