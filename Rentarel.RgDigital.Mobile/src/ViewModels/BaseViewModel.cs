/*
 * Holds the title and busy flag shared by the view models. Each setter goes through SetProperty so
 * bound views get a change notification.
 */
using MvvmHelpers;

namespace Rentarel.RgDigital.Mobile.ViewModels
{
    public class BaseViewModel : ObservableObject
    {

        string title = string.Empty;
        public string Title
        {
            get { return title; }
            set { SetProperty(ref title, value); }
        }

        bool isBusy = false;
        public bool IsBusy
        {
            get { return isBusy; }
            set { SetProperty(ref isBusy, value); }
        }

    }
}
