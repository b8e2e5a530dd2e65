/*
 * Base class for view models. A property assigned through SetProperty raises PropertyChanged only
 * when its value really changes, and InitAsync is an overridable load step that does nothing by
 * default.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Obdedor.Pages
{
    /// <summary>
    /// Base of the view models: change notification and an optional async load.
    /// </summary>
    public class ObdedorViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual Task InitAsync()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The default comparer is used, so a reference type without its own Equals counts as
        /// changed whenever a different object is assigned. The return value tells the caller
        /// whether the field changed.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }
            field = value;
            OnPropertyChanged(name);
            return true;
        }

        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
