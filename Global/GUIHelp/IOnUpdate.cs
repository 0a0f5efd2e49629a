/*
 * Contract for objects that react to an update raised with UsrEvArgs.
 */
namespace Global.GUIHelp
{
    public interface IOnUpdate
    {
        void OnUpdate(object o, UsrEvArgs e);
    }
}
