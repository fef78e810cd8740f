/*
 * Asynchronous scan that returns the scanned QR content as text.
 */
using System.Threading.Tasks;

namespace Rentarel.RgDigital.Mobile.Service
{
    public interface IQrCodeScanningService
    {
        Task<string> ScanAsync();
    }
}
