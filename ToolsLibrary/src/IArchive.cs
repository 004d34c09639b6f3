namespace ToolsLibrary
{
    /// <summary>
    /// 日志反序列化接口
    /// </summary>
    public interface IArchive
    {
        /// <summary>
        /// save
        /// </summary>
        void Save(object val);

        /// <summary>
        /// load
        /// </summary>
        object Load(string type);
    }
}
