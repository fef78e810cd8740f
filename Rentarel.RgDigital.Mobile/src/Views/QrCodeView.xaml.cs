/*
 * Code-behind of a compiled XAML view whose constructor only builds what the XAML declares.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Rentarel.RgDigital.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QrCodeView : ContentView
    {
        public QrCodeView()
        {
            InitializeComponent();
        }
    }
}
