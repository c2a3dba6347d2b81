/*
 * Turns the argument list, in the constructor, into an upgrade flag and a ProgID: arguments
 * starting with "--" are flags, of which only "--upgrade" in any letter case counts, those
 * containing ".exe" are skipped, and every other one becomes the ProgID, so the last one wins.
 */
using System;

namespace ACLConfig
{
	class CommandlineArgumentParser
	{
		private bool _isUpgrade;
		private string _progId;

		public bool IsUpgrade
		{
			get { return _isUpgrade;}
		}

		public string ProgId
		{
			get { return _progId; }
		}

		public bool IsConsoleApplication
		{
			get { return IsUpgrade; }
		}

		public CommandlineArgumentParser(string[] arguments)
		{
			_progId = string.Empty;
			_isUpgrade = false;


			ParseCommandlineArguments(arguments);
		}

		private void ParseCommandlineArguments(string[] arguments)
		{
			foreach (string argument in arguments)
			{
				if (argument.StartsWith("--"))
				{
					ParseCommandlineFlag(argument);
				}
				else if (argument.ToLower().Contains(".exe") == true)
				{
					// ignore it because it is the executable
				}
				else
				{
					ParseProgId(argument);
				}

			}
		}
		private void ParseCommandlineFlag(string argument)
		{
			if (argument.ToLower() == "--upgrade")
			{
				_isUpgrade = true;
			}

		}

		private void ParseProgId(string progId)
		{
			int index = progId.LastIndexOf(".");

			// For example, "Srv.Name" becomes "Srv.Name.1", while "Srv.Name.2", "Srv" and "Srv."
			// stay unchanged.
			if (index > 0 && ((index + 1) < progId.Length))
			{
				int checkProgID = 0;

				if (!int.TryParse(progId.Substring(index + 1), out checkProgID))
				{
					progId += ".1";
				}
			}

			_progId = progId;
		}
	}

}
