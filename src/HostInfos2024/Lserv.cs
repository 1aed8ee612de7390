/*
 * Wraps native lock-code routines reached through MyNativeMethods. Criteria values are mapped to
 * single-bit selector flags, and hex strings are converted to and from unsigned integers. Native
 * results are read from 100-byte unmanaged ANSI buffers. initialize sets an environment variable
 * and runs the two native initializers; the query methods then pass selectors and buffers to
 * native code and replace the returned text with "???" whenever the native return code is nonzero.
 */
using System;
using System.Runtime.InteropServices;
using System.Globalization;

namespace Lserv
{
    public enum Lock_Criteria_Type
    {
        Field_Disk_Id = 0,
        Field_Hostname,
        Field_Eternet_Adress,
        Field_Hard_Disk_Serial,
        Field_Cpu_Info,
        Field_Uuid
    }

    public static class Lserv
    {
        const int c_rmsw_success = 0;
        const int c_buffer_size = 100;

        /// <summary>
        /// Each flag is a distinct single bit, so selectors can be combined with bitwise OR; for
        /// example, hostname plus ethernet gives 0x18.
        /// </summary>
        const int vls_lock_disk_id = 0x04;
        const int vls_lock_hostname = 0x08;
        const int vls_lock_ethernet = 0x10;
        const int vls_lock_hd_serial = 0x800;
        const int vls_lock_cpu_info = 0x1000;
        const int vls_lock_uuid = 0x2000;

        public static uint to_vls(Lock_Criteria_Type criteria) 
        {
            switch (criteria)
            {
                case Lock_Criteria_Type.Field_Disk_Id:
                    return vls_lock_disk_id;
                case Lock_Criteria_Type.Field_Hostname:
                    return vls_lock_hostname;
                case Lock_Criteria_Type.Field_Eternet_Adress:
                    return vls_lock_ethernet;
                case Lock_Criteria_Type.Field_Hard_Disk_Serial:
                    return vls_lock_hd_serial;
                case Lock_Criteria_Type.Field_Cpu_Info:
                    return vls_lock_cpu_info;
                case Lock_Criteria_Type.Field_Uuid:
                    return vls_lock_uuid;
                default:
                    // Reached only for values outside the six defined members, such as an
                    // out-of-range integer cast to the enum.
                    throw new System.Exception();
            }
        }

        public static string ulong_to_string(uint p_long)
        {
            // Uppercase hex without padding; for example, 2048 gives "0x800".
            return "0x" + p_long.ToString("X");
        }

        public static uint string_to_ulong(string p_string)
        {
            try
            {
                // Drops the first two characters, expected to be a prefix such as "0x", then
                // parses the rest as hex, so "0x1A" gives 26. A one-character string reaches the
                // first handler, while "0x" alone or non-hex digits reach the second, and both
                // yield 0. A null string or a value above 0xFFFFFFFF raises an exception that is
                // not caught here.
                return UInt32.Parse(p_string.Remove(0, 2), NumberStyles.HexNumber);
            }
            catch (ArgumentOutOfRangeException)
            {
                Console.WriteLine("ArgumentOutOfRangeException for " + p_string);
                return 0;
            }
            catch (FormatException)
            {
                Console.WriteLine("FormatException for " + p_string.Remove(0, 2));
                return 0;
            }
                
        }
        
        public static void initialize()
        {
            Console.WriteLine("initialize_rms");

            // Set in the process environment before the native initializer is called.
            System.Environment.SetEnvironmentVariable("LSFORCEHOST", "localhost");
            

            // nb args, start server, float flag, address, error flag
            int server_error_code;
            int retval = MyNativeMethods.initialize(7, 8, 0, 1, Marshal.StringToHGlobalAnsi(""), out server_error_code);

            MyNativeMethods.initialize_machine_id();
        }

        public static void machine_id_to_lock_code(uint lock_selector_in, out uint lock_selector_out, out string lock_id)
        {
            IntPtr pLockId = Marshal.AllocHGlobal(c_buffer_size);

            int retval = MyNativeMethods.get_machine_lock_code(lock_selector_in, out lock_selector_out, pLockId, c_buffer_size);
            string id = Marshal.PtrToStringAnsi(pLockId);

            // The buffer is read even when the call fails, but its text is kept only when the
            // native call returned 0.
            lock_id = 0 == retval ? id : "???";
        }

        public static void machine_id_to_lock_code2(uint lock_selector_in, out uint lock_selector_out, out string lock_id, string disk_id, string host_name, string ethernet, string hd_serial, string cpu_info, string uuid)
        {
            // disk_id is expected as a "0x"-prefixed hex string; malformed input becomes 0 here
            // rather than throwing.
            uint disk_id_uint = string_to_ulong(disk_id);
            IntPtr pHostName = Marshal.StringToHGlobalAnsi(host_name);
            IntPtr pEthernet = Marshal.StringToHGlobalAnsi(ethernet);
            IntPtr pHdSerial = Marshal.StringToHGlobalAnsi(hd_serial);
            IntPtr pCpuInfo = Marshal.StringToHGlobalAnsi(cpu_info);
            IntPtr pUuid = Marshal.StringToHGlobalAnsi(uuid);

            IntPtr pLockId = Marshal.AllocHGlobal(c_buffer_size);

            int retval = MyNativeMethods.get_machine_lock_code2(lock_selector_in, out lock_selector_out, pLockId, c_buffer_size, disk_id_uint, pHostName, pEthernet, pHdSerial, pCpuInfo, pUuid);
            string id = Marshal.PtrToStringAnsi(pLockId);

            lock_id = 0 == retval ? id : "???";
        }

        public static string to_string_machine_value(Lock_Criteria_Type criteria)
        {
            IntPtr pMachineValue = Marshal.AllocHGlobal(c_buffer_size);
            int retval = MyNativeMethods.get_machine_id_value(to_vls(criteria), pMachineValue, c_buffer_size);
            string id = Marshal.PtrToStringAnsi(pMachineValue);

            return ( 0 != retval ? "???" : id );
        }

    }
}
