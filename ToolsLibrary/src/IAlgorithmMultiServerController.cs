namespace ToolsLibrary
{
    /// <summary>
    /// 选择最优服务器
    /// </summary>
    public delegate void ActionEvent();

    public interface IAlgorithmMultiServerController
    {
        /// <summary>
        /// 负载均衡算法处理
        /// </summary>
        void Algorithm();

        /// <summary>
        /// The action is presumably invoked after Algorithm picks a server. Its delegate type is
        /// described by the ActionEvent summary.
        /// </summary>
        void RegistrationAction(ActionEvent e);
    }
}
