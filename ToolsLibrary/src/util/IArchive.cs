/*
 * Interface that saves objects into an archive and loads them back, given a type string.
 */
namespace ToolsLibrary.util
{
    public interface IArchive
    {
        void Save(object val);
        object Load(string type);
    }
}
