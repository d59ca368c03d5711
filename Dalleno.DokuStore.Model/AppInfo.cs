/*
 * Holds one name and value pair of strings, both initially null.
 */
namespace Dalleno.DokuStore.Model
{
    public class AppInfo
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
