/*
 * Creates, removes and reads device-name mappings through kernel32's DefineDosDevice and
 * QueryDosDevice. TryCreateLink checks the current target first and defines a mapping only when
 * that target does not start with the ax(5446) value, while the removal and lookup methods each
 * make one call and reshape its output.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace DosDeviceLinks
{
	class DosDevice
	{
		/// <summary>
		/// Flags of DefineDosDevice; the removal below passes DefineFlagRemove.
		/// </summary>
		internal const uint DefineFlagRawPath = 1;
		internal const uint DefineFlagRemove = 2;
		internal const uint DefineFlagExactMatch = 4;
		internal const uint DefineFlagNoBroadcast = 8;

		private const string NtPathPrefix = @"\??\";

		[DllImport("kernel32.dll", SetLastError = true, EntryPoint = "DefineDosDevice", ExactSpelling = false)]
		internal static extern bool DefineDosDevice(uint flags, string deviceName, string targetPath);

		[DllImport("kernel32.dll", SetLastError = true, EntryPoint = "QueryDosDevice", ExactSpelling = false)]
		internal static extern uint QueryDosDevice(string deviceName, StringBuilder targetPath, uint maxLength);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool TryCreateLink(string deviceName, string targetPath)
		{
			StringBuilder existingTarget = new StringBuilder(1024);
			QueryDosDevice(deviceName, existingTarget, 1024);
			if (existingTarget.ToString().StartsWith(owlvL74dOsKvKc1nD8.d.ax(5446)))
			{
				return false;
			}
			else
			{
				return DefineDosDevice(0, deviceName, targetPath);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string RemoveLinkAndGetError(string deviceName, string targetPath)
		{
			DefineDosDevice(DefineFlagRemove, deviceName, targetPath);
			// Reads the error code right after the remove call, before any other call can
			// overwrite it.
			string errorText = new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error()).ToString();
			// If the ax(5458) value is absent, IndexOf gives -1, so the start becomes 0 and the
			// whole error text is returned.
			return errorText.Substring(errorText.IndexOf(owlvL74dOsKvKc1nD8.d.ax(5458)) + 1);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetLinkTarget(string deviceName)
		{
			StringBuilder targetPath = new StringBuilder(512);
			string result = "";
			// A zero return means the query failed, which leaves result empty.
			uint length = QueryDosDevice(deviceName, targetPath, 512);
			if ((length != 0) && (targetPath.ToString().StartsWith(owlvL74dOsKvKc1nD8.d.ax(5464))))
			{
				// Drops the first four characters, so a 10-character target yields its last 6.
				result = targetPath.ToString().Substring(4);
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DosDevice() : base()
		{
			Startup.StartupInitializer.Initialize();
		}
	}
}
