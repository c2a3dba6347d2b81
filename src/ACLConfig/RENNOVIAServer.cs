/*
 * Returns a fixed string, built by appending one literal to an empty string.
 */
namespace ACLConfig
{
    public class RENNOVIAServer
    {
        public static string GenerateConfigToolCode()
        {
            string scode = "";

            scode += "CONFIG_TOOL_CODE_PLACEHOLDER";

            return scode;
        }
    }
}
