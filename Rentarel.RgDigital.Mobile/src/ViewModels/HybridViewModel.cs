/*
 * Connects a web page to native features: the constructor registers named actions on the IWebView,
 * and each handler takes a parameter string and a callback name, does its native work on the main
 * thread and usually answers through InvokeCallback. The handlers request permissions, take a
 * photo and return it as Base64, scan a QR code, generate a dynamic QR code, open the app settings
 * or close the app. The dynamic code lives in qrCode, which a repeating timer rewrites and
 * ObtemQrCode reads under myLock. ConnectionErrorCommand swaps the current page for a
 * no-connection page.
 */
using System;
using Xamarin.Forms;
using Rentarel.RgDigital.Mobile.Interfaces;
using Plugin.Permissions;
using Rentarel.RgDigital.Mobile.Enums;
using System.Threading.Tasks;
using Rentarel.RgDigital.Mobile.Models;
using Rentarel.RgDigital.Mobile.Extensions;
using System.Windows.Input;
using Newtonsoft.Json;
using ZXing.Net.Mobile.Forms;
using ZXing.Mobile;
using System.Collections.Generic;
using Rentarel.RgDigital.Mobile.Source;
using Rentarel.RgDigital.Mobile.Views;
using Plugin.CameraView.Abstractions;
using Plugin.ImageEdit;
using System.Runtime.CompilerServices;
using Xamarin.Essentials;
using Rentarel.RgDigital.Mobile.DTOs;

namespace Rentarel.RgDigital.Mobile.ViewModels
{
	public class HybridViewModel: BaseViewModel
	{
		private string uri;

		public string Uri { get => uri; set => SetProperty(ref uri, value); }

		public ICommand ConnectionErrorCommand { get; set; }

		public INavigation Navigation { get; }
		public IWebView WebView { get; }

		public bool CanCloseApplication { get; set; }

	    /// <summary>
	    /// Guards qrCode between the timer's writes and the main-thread read that sends it to the
	    /// page.
	    /// </summary>
	    private object myLock = new object();

	    /// <summary>
	    /// Stays empty until the first ObtemQrCode call that carries a printed code; nothing here
	    /// clears it, so generation starts at most once per view model.
	    /// </summary>
	    private string qrCode;

	    /// <summary>
	    /// Passed to TimeSpan.FromSeconds, so 300 gives a refresh every 300 seconds.
	    /// </summary>
	    private const int intervalQrCode = 300; // SEGUNDOS

	    /// <summary>
	    /// The action names are the strings the page's script must use; they are registered once,
	    /// before the page can call any of them.
	    /// </summary>
	    public HybridViewModel(INavigation navigation, IWebView webView, string uri)
		{
			Uri = uri;
			Navigation = navigation;
			WebView = webView;
			CanCloseApplication = false;
			ConnectionErrorCommand = new Command(ConnectionError);
			WebView.RegisterAction("openQrCodeReader", OpenQrCodeReader);
			WebView.RegisterAction("closeApplication", CloseApplication);
			WebView.RegisterAction("obtemQrCode", ObtemQrCode);
			WebView.RegisterAction("openConfigurations", OpenConfigurations);
			WebView.RegisterAction("requestPermission", RequestPermission);
			WebView.RegisterAction("openCamera", OpenCamera);
		}

		/// <summary>
		/// The param is a JSON array of PermissionEnum values, and the page gets a success flag
		/// plus either a fixed message or the message of the first refusal.
		/// </summary>
		private void RequestPermission(string param, string callback)
		{
			Device.BeginInvokeOnMainThread(async () =>
			{
				var permissions = JsonConvert.DeserializeObject<List<PermissionEnum>>(param);
				NativeActionResponseDTO response;
				try
				{
					await RequestPermissions(permissions);
					response = new NativeActionResponseDTO(true, "Permissões concedidas");
				}
				catch (Exception e)
				{
					response = new NativeActionResponseDTO(false, e.Message);
				}
				WebView.InvokeCallback(response.ToJson(), callback);
			});
		}

        /// <summary>
        /// Asks in list order and stops at the first permission not granted, so for [Camera,
        /// Microphone] with Camera refused it throws naming Camera and never prompts for
        /// Microphone; an empty list succeeds.
        /// </summary>
        public async Task RequestPermissions(List<PermissionEnum> permissions)
        {
			foreach (var permission in permissions)
			{
				PermissionStatus status = await RequestSinglePermission(permission);
				if (status != PermissionStatus.Granted)
				{
					throw new Exception($"Permissão não concedida para {Enum.GetName(typeof(PermissionEnum), permission)}");
				}
			}
		}

		/// <summary>
		/// Prompts only when the current status is not Granted; an enum value with no case throws,
		/// which RequestPermission reports as a failure.
		/// </summary>
		public async Task<PermissionStatus> RequestSinglePermission(PermissionEnum permission)
        {
			Xamarin.Essentials.Permissions.BasePlatformPermission permissionInstance;

			switch (permission)
            {
				case PermissionEnum.Photos:
					permissionInstance = new Xamarin.Essentials.Permissions.Photos();
					break;
                case PermissionEnum.Phone:
					permissionInstance = new Xamarin.Essentials.Permissions.Phone();
					break;
                case PermissionEnum.NetworkState:
					permissionInstance = new Xamarin.Essentials.Permissions.NetworkState();
					break;
                case PermissionEnum.Media:
					permissionInstance = new Xamarin.Essentials.Permissions.Media();
					break;
				case PermissionEnum.LocationWhenInUse:
					permissionInstance = new Xamarin.Essentials.Permissions.LocationWhenInUse();
					break;
                case PermissionEnum.Camera:
					permissionInstance = new Xamarin.Essentials.Permissions.Camera();
					break;
                case PermissionEnum.Vibrate:
					permissionInstance = new Xamarin.Essentials.Permissions.Vibrate();
					break;
                case PermissionEnum.StorageWrite:
					permissionInstance = new Xamarin.Essentials.Permissions.StorageWrite();
					break;
                case PermissionEnum.StorageRead:
					permissionInstance = new Xamarin.Essentials.Permissions.StorageRead();
					break;
                case PermissionEnum.Microphone:
					permissionInstance = new Xamarin.Essentials.Permissions.Microphone();
					break;
				default:
					throw new Exception("Permissão não encotrada");
            }

			var status = await CheckPermission(permissionInstance);

			if (status != PermissionStatus.Granted)
			{
				status = await permissionInstance.RequestAsync();
			}
			
			return status;
		}

		public async Task<PermissionStatus> CheckPermission<T>(T permission) where T : Xamarin.Essentials.Permissions.BasePermission
        {
			return await permission.CheckStatusAsync();
		}

		/// <summary>
		/// Sends nothing back; param and callback are not used.
		/// </summary>
		public void OpenConfigurations(string param, string callback)
        {
			CrossPermissions.Current.OpenAppSettings();
        }

		/// <summary>
		/// The param is read as a CameraOptions name, and a missing or unknown name falls back to
		/// Rear; the page is pushed on App.GlobalNavigation, not on Navigation.
		/// </summary>
		public async void OpenCamera(string param, string callback)
        {
			await Task.Run(() =>
			Device.BeginInvokeOnMainThread(async () =>
				{
					var camera = Enum.TryParse(param, out CameraOptions currentCamera);
					var cameraOption = camera ? currentCamera : CameraOptions.Rear;
					var cameraView = new CameraView(cameraOption);
					cameraView.OnTakePhoto += async (object sender, CameraEventArgs e) =>
					{
						// On iOS the picture is decoded and re-encoded as JPEG at quality 80
						// before it is sent as Base64.
						if (Device.RuntimePlatform == Device.iOS)
						{
							using (var image = await CrossImageEdit.Current
							.CreateImageAsync(e.Picture))
							{
								e.Picture = await Task.Run(() =>
								{
									return image.ToJpeg(80);
								});
							}
						}
						WebView.InvokeCallback(Convert.ToBase64String(e.Picture), callback);
					};
					cameraView.OnCancel += (object sender, EventArgs e) =>
					{
						// An empty string tells the page the capture was cancelled.
						WebView.InvokeCallback("", callback);
					};
					await App.GlobalNavigation.PushAsync(cameraView);
				}
			));
		}

		private async void ConnectionError()
		{
			await Navigation.ReplaceAsync(new NoConnectionView());
		}

		/// <summary>
		/// Pushes a scanner page with no navigation bar and answers the callback with the scanned
		/// text after popping it.
		/// </summary>
		private void OpenQrCodeReader(string param, string callback)
		{
			Device.BeginInvokeOnMainThread(async () =>
				{
					var options = new MobileBarcodeScanningOptions();

					var zxing = new ZXingScannerPage(options, new QrCodeView());
					NavigationPage.SetHasNavigationBar(zxing, false);
					await Navigation.PushAsync(zxing);
					zxing.OnScanResult += (result) =>
					{
						// Stops reading frames, so only the first result pops and answers.
						zxing.IsScanning = false;
						Device.BeginInvokeOnMainThread(async () =>
						{
							await Navigation.PopAsync();
							WebView.InvokeCallback(result.Text, callback);
						});
					};
				});
		}

		/// <summary>
		/// Each tick generates from the model produced by the tick before, because the lambda
		/// captures and reassigns the same local variable.
		/// </summary>
		private void GeraQrCode(CarteiraQrCodeModel carteiraQrCodeModel)
        {
			var engine = new RgQrCode();
			carteiraQrCodeModel = engine.GenerateModel(carteiraQrCodeModel.QrCodeImpresso);
			this.qrCode = carteiraQrCodeModel.QrCodeDinamico;
			Task.Run(() => {
				// The timer keeps regenerating every five minutes while this view model's page is
				// still on the navigation stack.
				Device.StartTimer(TimeSpan.FromSeconds(intervalQrCode), () =>
				{
					carteiraQrCodeModel = engine.GenerateModel(carteiraQrCodeModel.QrCodeImpresso);
					lock (myLock)
					{
						this.qrCode = carteiraQrCodeModel.QrCodeDinamico;
					}
					// Device.StartTimer repeats while this returns true, so ticks stop once the
					// navigation stack is empty.
					return Navigation.NavigationStack.Count > 0;
				});
			});
		}

		/// <summary>
		/// The param is optional JSON; if no code exists and no printed code is given, qrCode stays
		/// empty and that empty value is what the page receives.
		/// </summary>
		private async void ObtemQrCode(string param, string callback)
		{
			await Task.Run(() =>
			{
				CarteiraQrCodeModel carteiraQrCodeModel = null;
				if(!string.IsNullOrWhiteSpace(param))
					carteiraQrCodeModel = JsonConvert.DeserializeObject<CarteiraQrCodeModel>(param);

				// Generation and the timer start only while no code exists and a printed code is
				// given, so later calls reuse the current value.
				if(string.IsNullOrWhiteSpace(qrCode) && !string.IsNullOrWhiteSpace(carteiraQrCodeModel?.QrCodeImpresso))
					GeraQrCode(carteiraQrCodeModel);

				Device.BeginInvokeOnMainThread(() =>
				{
					lock (myLock)
					{
						// The answer always goes to the fixed function window.qrCodeCallback, not
						// to the callback argument.
						WebView.InvokeCallback(qrCode, "window.qrCodeCallback");
					}
				});
			});
		}

		private void CloseApplication(string param, string callback)
        {
			// Uses whatever ICloseApp implementation the platform registered with
			// DependencyService, and sends nothing back to the page.
			Xamarin.Forms.DependencyService.Get<ICloseApp>().Close();
		}

	}
}
