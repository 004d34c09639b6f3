/*
 * Declares a callback type with no arguments and an interface that runs an algorithm and accepts
 * such callbacks.
 */
namespace ToolsLibrary.util
{
    public delegate void ActionEvent();
    public interface IAlgorithmMultiServerController
    {
        void Algorithm();
        void RegistrationAction(ToolsLibrary.util.ActionEvent e);
    }
}
