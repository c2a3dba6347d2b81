using System;
using System.Runtime.InteropServices;

//
// The IMTKServer interface is a custom interface with one method that takes one parameter
//

[ComImport(), Guid("815F203D-8950-4200-95F3-948D64B9CB3D")]
[ComVisible(true)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
interface IMTKServer
{
	/// <summary>
	/// The HRESULT is returned as an int instead of thrown, so callers must check it; 0 means
	/// success.
	/// </summary>
	[PreserveSig]
	int SendCredentials([In] [MarshalAs(UnmanagedType.LPWStr)] string szCredentials);
}
