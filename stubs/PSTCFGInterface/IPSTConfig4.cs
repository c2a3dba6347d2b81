// Stand-in for the PST configuration server's COM interop interface, which can't be had here:
// only the member that PSTConfig calls. No server implements it off Windows.
namespace PSTCFGInterface
{
	public interface IPSTConfig4
	{
		void QueryAttribute(string name, out string val);
	}
}
