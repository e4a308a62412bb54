/*
 * Declares a contract exposing one parameterless Initialize method.
 */
namespace robotManager.Helpful.Interface
{
    public interface IScriptOnlineManager
    {
        void Initialize();
    }
}
