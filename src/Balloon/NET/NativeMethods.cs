using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace Balloon.NET
{
	internal static class NativeMethods
	{
		#region GetWindowDC [DllImport user32.dll] (Non-Virtuals)


		// This method allows you to directly draw onto the entire canvas of a window (includes border and titlebar) 
		[DllImport("User32.dll")]
		internal static extern IntPtr GetWindowDC(IntPtr hwnd);

		#endregion
		#region ReleaseDC [DllImport user32.dll] (Non-Virtual)

		/// <summary>
		/// A DC from GetWindowDC must be released here with the same window handle.
		/// </summary>
		[DllImport("user32.dll")]
		internal static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

		#endregion
	}
}
