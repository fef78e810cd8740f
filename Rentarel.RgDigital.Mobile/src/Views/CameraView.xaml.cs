/*
 * Camera page whose buttons start a capture, leave without a photo, or confirm one; both closing
 * paths pop the page first and then notify subscribers through the two events.
 */
using System;
using Plugin.CameraView.Abstractions;
using Rentarel.RgDigital.Mobile.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Rentarel.RgDigital.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CameraView : ContentPage
    {
        public event TakePhotoEventHandler OnTakePhoto;
        public event EventHandler OnCancel;
        public CameraView(CameraOptions cameraSide)
        {
            InitializeComponent();
            BindingContext = new CameraViewModel(cameraSide);
        }

        void TakePhoto_Tapped(object sender, EventArgs e)
        {
            var vm = BindingContext as CameraViewModel;
            // While the view model's TakingPhoto flag stays set, repeated taps cannot start
            // another capture.
            if (!vm.TakingPhoto)
            {
                vm.TakingPhoto = true;
                Camera.TakePhoto();
            }
        }

        async void BackButton_Tapped(object sender, EventArgs e)
        {         
            await Navigation.PopAsync();
            OnCancel?.Invoke(this,new EventArgs());
        }

        async void Confirm_Tapped(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
            // Subscribers get the view model's current Photo, and only after the pop has finished.
            OnTakePhoto?.Invoke(this, new CameraEventArgs((BindingContext as CameraViewModel).Photo));
        }
    }
}
