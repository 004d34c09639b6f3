/*
 * Contract for types that write their state to an archive and read it back.
 */
namespace ToolsLibrary
{
    public interface ISerialize
    {
        void Serialize(ToolsLibrary.util.IArchive ar);
        void DeSerialize(ToolsLibrary.util.IArchive ar);
    }
}
