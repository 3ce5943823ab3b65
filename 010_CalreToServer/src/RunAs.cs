/*
 * Starts a program under the credentials in its properties through CreateProcessWithLogonW and
 * returns a Process for it. The caller sets the properties first and then calls StartProcess. If
 * the API call fails, it throws a Win32Exception carrying the last Win32 error. The native thread
 * and process handles are always closed, and the returned Process is looked up by its process id.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace CalreTo.Server
{
  /// <summary>
  /// Starts a program under another user account (Windows: CreateProcessWithLogonW).
  /// Without this Windows function (e.g. under Mono) StartProcess throws an exception.
  /// </summary>
  internal class RunAs
  {
    /// <summary>
    /// Values are passed unchanged to the native logonFlags parameter.
    /// </summary>
    internal enum LogonFlags
    {
      LOGON_WITH_PROFILE = 0x00000001,
      LOGON_NETCREDENTIALS_ONLY = 0x00000002
    }

    internal string ApplicationName { get; set; }
    internal string CommandLine { get; set; }
    internal string CurrentDirectory { get; set; }
    internal string Domain { get; set; }
    internal string UserName { get; set; }
    internal string Password { get; set; }
    internal LogonFlags LogonFlagsInstance { get; set; }

    internal Process StartProcess()
    {
      var startupinfo = new STARTUPINFO();
      // The API needs cb to hold the marshalled size of the structure.
      startupinfo.cb = Marshal.SizeOf(startupinfo);

      if (!CreateProcessWithLogonW(UserName, Domain, Password, LogonFlagsInstance, ApplicationName, CommandLine, CREATE_UNICODE_ENVIRONMENT, IntPtr.Zero, CurrentDirectory, ref startupinfo, out PROCESS_INFORMATION processinfo))
      {
        throw new Win32Exception(Marshal.GetLastWin32Error());
      }

      try
      {
        // If the process has already exited, the lookup throws, and the finally block still
        // releases both handles.
        return Process.GetProcessById(processinfo.dwProcessId);
      }
      finally
      {
        // The returned Process is found by id, so these native handles are not needed afterwards.
        CloseHandle(processinfo.hThread);
        CloseHandle(processinfo.hProcess);
      }
    }

    /// <summary>
    /// Declares the environment block as Unicode; no block is passed (IntPtr.Zero).
    /// </summary>
    private const int CREATE_UNICODE_ENVIRONMENT = 0x00000400;

    /// <summary>
    /// Field order and sizes must match the native STARTUPINFOW; CharSet.Unicode fits the W
    /// function.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct STARTUPINFO
    {
      public int cb;
      public string lpReserved, lpDesktop, lpTitle;
      public int dwX, dwY, dwXSize, dwYSize, dwXCountChars, dwYCountChars, dwFillAttribute, dwFlags;
      public short wShowWindow, cbReserved2;
      public IntPtr lpReserved2, hStdInput, hStdOutput, hStdError;
    }

    /// <summary>
    /// Sequential layout mirrors the native PROCESS_INFORMATION that the API fills in.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct PROCESS_INFORMATION
    {
      public IntPtr hProcess, hThread;
      public int dwProcessId, dwThreadId;
    }

    [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
    private static extern bool CreateProcessWithLogonW(string userName, string domain, string password, LogonFlags logonFlags, string applicationName, string commandLine,
      int creationFlags, IntPtr environment, string currentDirectory, ref STARTUPINFO startupInfo, out PROCESS_INFORMATION processInformation);

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern bool CloseHandle(IntPtr handle);
  }
}
