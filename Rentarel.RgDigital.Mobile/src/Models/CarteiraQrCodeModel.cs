/*
 * Pairs the printed QR code with its time-bound dynamic form and the UTC window that form covers.
 */
using System;

namespace Rentarel.RgDigital.Mobile.Models
{
    public class CarteiraQrCodeModel
    {
        public string QrCodeImpresso { get; set; }
        public string QrCodeDinamico { get; set; }

        public DateTime TimeCtInicial { get; set; }
        public DateTime TimeCtFinal { get; set; }
    }
}
