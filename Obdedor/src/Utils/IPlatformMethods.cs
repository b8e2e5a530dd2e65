using Xamarin.Forms;

namespace Obdedor.Utils
{
    /// <summary>
    /// What the platform head does for the shared code, found through DependencyService.
    /// </summary>
    public interface IPlatformMethods
    {
        void SetStatusbarColor(Color color);
        void SetWebContentsDebuggingEnabled(bool enabled);
        void InvokeDravavex();
        void ResetBadge();
    }
}
