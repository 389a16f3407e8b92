/*
 * Exposes an ItunesLoaded flag that raises change notification, plus two lazily created commands.
 * Both commands clear the flag, and one first asks ItunesConnection to close iTunes.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using WALTR.CommonTypes;

namespace DeviceConfig
{
    public class ItunesPopupViewModel : ViewModelBase {
        private bool _itunesLoaded;
        private DelegateCommand _closePopupCommand;
        private DelegateCommand _closeItunesCommand;

        public ItunesPopupViewModel() {
        }

        public ICommand CloseItunesCommand {
            get {
                // Built on first read and then cached, so each read returns the same command.
                return _closeItunesCommand ?? (_closeItunesCommand = new DelegateCommand(() => {
                    ItunesConnection.CloseItunes_Execute();
                    Close_Execute();
                }));
            }
        }
        public ICommand ClosePopupCommand {
            get {
                return _closePopupCommand ?? (_closePopupCommand = new DelegateCommand(Close_Execute));
            }
        }

        public bool ItunesLoaded {
            get { return _itunesLoaded; }
            set { _itunesLoaded = value;  OnPropertyChanged("ItunesLoaded");}
        }

        private void Close_Execute() {
            // Queued through BeginInvoke so the flag and its notification change on the
            // application dispatcher's thread. The call returns without waiting for that.
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => ItunesLoaded = false));
        }

    }
}
