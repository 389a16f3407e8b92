/*
 * Gives view models one helper that raises PropertyChanged with a property name, doing nothing
 * when no handler is attached.
 */
using System.ComponentModel;

namespace WALTR.CommonTypes
{
    public abstract class ViewModelBase : INotifyPropertyChanged {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName) {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
