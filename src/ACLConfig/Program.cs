using System;

namespace ACLConfig
{
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			CommandlineArgumentParser arguments = new CommandlineArgumentParser(args);

			// Must run before any COM use; where ole32 is missing the call throws and is ignored.
			try
			{
				NativeMethods.CoInitializeSecurity(IntPtr.Zero, -1, IntPtr.Zero, IntPtr.Zero,
					RpcAuthnLevel.Connect, RpcImpLevel.Impersonate, IntPtr.Zero, 0, IntPtr.Zero);
			}
			catch (Exception)
			{
			}

			new PSTConfig(arguments.ProgId);
		}
	}
}
