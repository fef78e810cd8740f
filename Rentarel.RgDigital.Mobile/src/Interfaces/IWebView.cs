/*
 * Web view operations native code uses: address, named actions, callbacks, back and reload.
 */
using System;

namespace Rentarel.RgDigital.Mobile.Interfaces
{
    public interface IWebView
    {
        string Uri { get; set; }

        void InvokeCallback(string param, string callback);

        void RegisterAction(string key, Action<string, string> action);

        void Back();

        void Reload();
    }
}
