// Stand-in for Android.Runtime.ResourceIdManager: finds the app's Resource class, through which resource ids resolve.
using System;
using System.Reflection;

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        private static Type _appResource;

        /// <summary>
        /// The Resource class that the app's assembly names in its ResourceDesigner attribute.
        /// </summary>
        internal static Type AppResource
        {
            get
            {
                UpdateIdValues();
                return _appResource;
            }
        }

        public static void UpdateIdValues()
        {
            if (_appResource != null)
            {
                return;
            }
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                var designer = assembly.GetCustomAttribute<ResourceDesignerAttribute>();
                if (designer != null && designer.IsApplication)
                {
                    _appResource = assembly.GetType(designer.FullName);
                }
            }
        }
    }
}
