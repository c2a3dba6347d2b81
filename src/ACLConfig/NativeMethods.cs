/*
 * Declares the Win32 and COM entry points in user32, ole32 and netapi32 that the configuration
 * program calls directly, along with the structs and enums passed to them and some enums of its
 * own for names and permissions. The NetLocalGroup functions return a system-allocated buffer
 * through siPtr. That buffer is laid out as an array of the matching LOCALGROUP struct below and
 * has to be given back to NetApiBufferFree.
 */
using System;
using System.Runtime.InteropServices;

namespace ACLConfig
{
	/// <summary>
	/// Field order matches the Win32 RECT, which GetClientRect fills with zero left and top and
	/// with the client width and height in right and bottom.
	/// </summary>
	struct RECT
	{
		public int left;
		public int top;
		public int right;
		public int bottom;
	}


   public enum TooltipIcon
   {
      None = 0,                             // No icon
      Info = 1,		// Info
      Warning = 2,		// Warning
      Error = 3	// Error
   }

	/// <summary>
	/// Values match the Windows RPC_C_AUTHN_LEVEL constants that CoInitializeSecurity expects, so
	/// they must not be renumbered; RpcImpLevel below does the same for impersonation levels.
	/// </summary>
	internal enum RpcAuthnLevel
	{
		Default = 0,
		None = 1,
		Connect = 2,
		Call = 3,
		Pkt = 4,
		PktIntegrity = 5,
		PktPrivacy = 6
	}

	public enum RpcImpLevel
	{
		Default = 0,
		Anonymous = 1,
		Identify = 2,
		Impersonate = 3,
		Delegate = 4
	}

   public struct ServerInfo
   {
      public string ServerName;
      public string CLSID;
   }

   public enum WindowMessages : int // create enum for Windows MSGS we want to redefine
   {
      wmSysCommand = 0x0112,             // Windows MSG for system menu events
   }

   internal static class NativeMethods
   {
      [DllImport("user32.dll")]
      internal static extern IntPtr GetWindowDC(IntPtr hwnd);

      [DllImport("user32.dll")]
      internal static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

		/// <summary>
		/// Returns an HRESULT; a negative value means the ProgID was not resolved and pclsid must
		/// not be used.
		/// </summary>
		[DllImport("ole32.dll")]
		internal static extern int CLSIDFromProgID([MarshalAs(UnmanagedType.LPWStr)] string lpszProgID, out Guid pclsid);

		/// <summary>
		/// SetLastError lets Marshal.GetLastWin32Error report why one of these user32 calls failed.
		/// </summary>
		[DllImport("User32", SetLastError = true)]
		internal static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, IntPtr lParam);

		[DllImport("User32", SetLastError = true)]
		internal static extern int SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, int uFlags);

		[DllImport("User32", SetLastError = true)]
		internal static extern int GetClientRect(IntPtr hWnd, ref RECT lpRect);

		[DllImport("User32", SetLastError = true)]
		internal static extern int ClientToScreen(IntPtr hWnd, ref RECT lpRect);

      [DllImport("netapi32.dll")]
      internal static extern int NetApiBufferFree(IntPtr bufptr);

      /// <summary>
      /// Passing IntPtr.Zero as ServerName targets the local computer; entriesread is less than
      /// totalentries when the buffer could not hold every entry.
      /// </summary>
      [DllImport("netapi32.dll")]
      internal static extern UInt32 NetLocalGroupGetMembers(IntPtr ServerName, 
         IntPtr GroupName, 
         UInt32 level, 
         ref IntPtr siPtr, 
         UInt32 prefmaxlen, 
         ref UInt32 entriesread, 
         ref UInt32 totalentries, 
         IntPtr resumeHandle);

      [DllImport("netapi32.dll")]
      internal static extern uint NetLocalGroupEnum(IntPtr ServerName, 
         uint level, 
         ref IntPtr siPtr, 
         uint prefmaxlen, ref uint entriesread, 
         ref uint totalentries, 
         IntPtr resumeHandle);

      /// <summary>
      /// ExactSpelling binds to the export exactly as named, which is why the Unicode menu
      /// functions carry their W suffix in EntryPoint; a nonzero bReset restores the default system
      /// menu.
      /// </summary>
      [DllImport("USER32", EntryPoint = "GetSystemMenu", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
      internal static extern IntPtr apiGetSystemMenu(IntPtr WindowHandle, int bReset);

      [DllImport("USER32", EntryPoint = "AppendMenuW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
      internal static extern int apiAppendMenu(IntPtr MenuHandle, int Flags, int NewID, string Item);

      [DllImport("USER32", EntryPoint = "InsertMenuW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
      internal static extern int apiInsertMenu(IntPtr hMenu, int Position, int Flags, int NewId, string Item);


		/// <summary>
		/// COM accepts these settings once per process and only before any interface is marshaled,
		/// so this call has to come early in startup.
		/// </summary>
		[DllImport("ole32.dll")]
		internal static extern int CoInitializeSecurity(IntPtr pVoid,
																int cAuthSvc,
																IntPtr asAuthSvc,
																IntPtr pReserved1,
																RpcAuthnLevel level,
																RpcImpLevel impers,
																IntPtr pAuthList,
																int dwCapabilities,
																IntPtr pReserved3);
		// LPLOCALGROUP_INFO_1 structure.
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		internal struct LOCALGROUP_INFO_1
		{
			/// <summary>
			/// Both fields point to strings inside the returned buffer and are only valid until
			/// that buffer is freed.
			/// </summary>
			public IntPtr lpszGroupName;
			public IntPtr lpszComment;
		}
      // LOCALGROUP_MEMBERS_INFO_1 structure.
      [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
      internal struct LOCALGROUP_MEMBERS_INFO_1
      {
         public IntPtr lgrmi1_sid;
         public IntPtr lgrmi1_sidusage;
         public IntPtr lgrmi1_name;
      }

      // LPLOCALUSER_INFO_1 structure.
      [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
      internal struct LOCALUSER_INFO_1
      {
         public IntPtr usri1_name;
         public IntPtr usri1_password;
         public UInt32 usri1_password_age;
         public UInt32 usri1_priv;
         public IntPtr usri1_home_dir;
         public IntPtr usri1_comment;
         public UInt32 usri1_flags;
         public IntPtr usri1_script_path;
      }

   }

   public enum NameCheckResult
   {
      OK = 0,
      Unspecified = 1,
      BadChars = 2,
      BadName = 3,
   }

   /// <summary>
   /// NotSpecified is zero, so an unset level means neither allow nor deny.
   /// </summary>
   public enum ACLPermissionLevel
   {
      NotSpecified = 0,
      Allow = 1,
      Deny = 2,
   }

   /// <summary>
   /// ACLPermission reads and writes one character per type in this order, so the values run
   /// 0 to 6 without gaps.
   /// </summary>
   public enum ACLPermissionType
   {
      Browse = 0,
      Add = 1,
      DARead = 2,
      DAWrite = 3,
      HDARead = 4,
      HDAWrite = 5,
      HDADelete = 6,
   }

   public enum ACLObjType
   {
      User = 0,
   }
}
