/*
 * Declares P/Invoke entry points into the native library named by c_library, which the runtime
 * loads on the first call. Text and codes pass through IntPtr buffers with an explicit size, so
 * the caller supplies the unmanaged memory and says how large it is.
 */
using System;
using System.Runtime.InteropServices;

namespace Lserv
{
    /// <summary>
    /// Entry points of the native licensing library that Lserv wraps.
    /// </summary>
    internal static class MyNativeMethods
    {
        const string c_library = "lserv";

        [DllImport(c_library)]
        internal static extern int initialize(int nb_args, int start_server, int float_flag, int address_flag, IntPtr address, out int server_error_code);

        [DllImport(c_library)]
        internal static extern int initialize_machine_id();

        [DllImport(c_library)]
        internal static extern int get_machine_id_value(uint lock_criteria, IntPtr value, int value_size);

        [DllImport(c_library)]
        internal static extern int get_machine_lock_code(uint lock_selector_in, out uint lock_selector_out, IntPtr lock_code, int lock_code_size);

        /// <summary>
        /// Takes the same selector and buffer arguments as get_machine_lock_code, plus one value
        /// for each criterion from the caller: the disk id as a number and the rest as pointers.
        /// </summary>
        [DllImport(c_library)]
        internal static extern int get_machine_lock_code2(uint lock_selector_in, out uint lock_selector_out, IntPtr lock_code, int lock_code_size,
                                                          uint disk_id, IntPtr host_name, IntPtr ethernet, IntPtr hd_serial, IntPtr cpu_info, IntPtr uuid);
    }
}
