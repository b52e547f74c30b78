/*
 * Holds a File class with only a public parameterless constructor.
 */
namespace LegacySystem.IO
{
    public class File
    {
        public File() {}
    }


}
