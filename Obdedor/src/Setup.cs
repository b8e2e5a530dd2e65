using System.Diagnostics;
using Xamarin.Forms;

namespace Obdedor
{
    public class Setup
    {
        public const bool Debug =
#if DEBUG
            true;
#else
            false;
#endif
        public const string ApiVersionMajor = "2";
        public const string ApiVersionMinor = "0";
        public const string ApiVersionPatch = "0";
	}
}
