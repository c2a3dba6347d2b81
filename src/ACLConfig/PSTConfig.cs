/*
 * Holds one COM reference, obtained when the object is built, to a local-server class named
 * "PSTCFG" plus the given ProgID, and reads named attributes through it. Connect drops any held
 * reference, resolves the CLSID from the ProgID and requests the class object; a failure leaves no
 * reference held. QueryAttribute turns a missing connection, a failed call or a null result into
 * "". The finalizer releases the reference.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using PSTCFGInterface;

namespace ACLConfig
{
	class PSTConfig
	{
		private const int CLSCTX_LOCAL_SERVER = 4;

		private string _progID;
		private IPSTConfig4 _serverPSTConfig4;


		public PSTConfig(string progID)
		{
			// A ProgID of "X.1" yields "PSTCFGX.1".
			_progID = "PSTCFG" + progID;

			Connect();
		}

		~PSTConfig()
		{
			Disconnect();
		}

		public string QueryAttribute(string name)
		{
			string val = null;

			if (IsConnected() == true)
			{
				try
				{
					_serverPSTConfig4.QueryAttribute(name,out val);
				}
				catch (Exception)
				{
					val = null;
				}
			}

			if (val == null)
			{
				val = "";
			}

			return val;
		}

		#region private

		[DllImport("ole32.dll", ExactSpelling = true, PreserveSig=false)]
		private static extern PSTCFGInterface.IPSTConfig4 CoGetClassObject([In()] ref System.Guid clsid, int dwContext, int serverInfo, [In()] ref System.Guid refiid);


		private void Connect()
		{
			Disconnect();

			try
			{
				Guid clsid;
				int dwContext;
				Guid iid;

				// retrieve CLSID and context needed for activation from ProgID
				Type type = Type.GetTypeFromProgID(_progID, true);

				clsid = type.GUID;
				dwContext = CLSCTX_LOCAL_SERVER;
				iid = new Guid("00000000-0000-0000-C000-000000000046");

				_serverPSTConfig4 = CoGetClassObject(ref clsid, dwContext, 0, ref iid);
			}
			catch (Exception)
			{
				Disconnect();
			}
		}

		private void Disconnect()
		{
			// Exceptions are swallowed, so Connect can call this before anything has been held.
			try
			{
				Marshal.ReleaseComObject(_serverPSTConfig4);
				_serverPSTConfig4 = null;
			}
			catch (Exception)
			{
			}
		}



		private bool IsConnected()
		{
			return (_serverPSTConfig4 != null);
		}


		#endregion

	}
}
