/*
 * Xamarin.Forms view that bridges page script and native code by way of a table of named handlers.
 * A page message reaches InvokeAction as JSON with a key, a value and a callback name. The handler
 * registered under that key gets the value and the callback name. A handler answers by calling
 * InvokeCallback, which writes a script into the EvaluateJavascript property. Back and Reload only
 * raise events, and Uri, ErrorCommand and PageLoadedCommand are bindable properties for whatever
 * listens to the view.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Newtonsoft.Json;
using Rentarel.RgDigital.Mobile.Extensions;
using Rentarel.RgDigital.Mobile.Interfaces;
using Rentarel.RgDigital.Mobile.Models;
using Xamarin.Forms;

namespace Rentarel.RgDigital.Mobile.Controls
{
    public class HybridWebView : View, IWebView
    {
        /// <summary>
        /// Maps an action key to its handler; RegisterAction fills it, InvokeAction reads it, and
        /// Cleanup empties it.
        /// </summary>
        private readonly Dictionary<string, Action<string, string>> actions =
            new Dictionary<string, Action<string, string>>();

        public event EventHandler GoBack;

        public event EventHandler Reloading;

        public static readonly BindableProperty UriProperty = BindableProperty.Create(
            propertyName: "Uri",
            returnType: typeof (string),
            declaringType: typeof (HybridWebView),
            defaultValue: default(string));

        public string Uri
        {
            get { return (string) GetValue(UriProperty); }
            set { SetValue(UriProperty, value); }
        }

        /// <summary>
        /// Bound two-way and written by InvokeCallback, so a listener on this property sees each
        /// script the view needs to run.
        /// </summary>
        public static readonly BindableProperty EvaluateJavascriptProperty = BindableProperty.Create(
            propertyName: "EvaluateJavascript",
            returnType: typeof (string),
            declaringType: typeof (HybridWebView),
            defaultValue: default(string),
            defaultBindingMode: BindingMode.TwoWay);

        public string EvaluateJavascript
        {
            get { return (string) GetValue(EvaluateJavascriptProperty); }
            set { SetValue(EvaluateJavascriptProperty, value); }
        }

        public static readonly BindableProperty ErrorCommandProperty = BindableProperty.Create(
            propertyName: "ErrorCommand",
            returnType: typeof (ICommand),
            declaringType: typeof (HybridWebView),
            defaultValue: default(ICommand),
            defaultBindingMode: BindingMode.TwoWay);

        public ICommand ErrorCommand
        {
            get { return (ICommand) GetValue(ErrorCommandProperty); }
            set { SetValue(ErrorCommandProperty, value); }
        }

        public static readonly BindableProperty PageLoadedCommandProperty = BindableProperty.Create(
            propertyName: "PageLoadedCommand",
            returnType: typeof(ICommand),
            declaringType: typeof (HybridWebView),
            defaultValue: default(ICommand),
            defaultBindingMode: BindingMode.TwoWay);

        public ICommand PageLoadedCommand
        {
            get { return (ICommand)GetValue(PageLoadedCommandProperty); }
            set { SetValue(PageLoadedCommandProperty, value); }
        }

        public void InvokeCallback(string param, string callback)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // The tick-count prefix makes consecutive values differ, so repeating an identical
                // callback still changes the property. JsonConvert.ToString with a single-quote
                // delimiter quotes and escapes param as a script string literal.
                EvaluateJavascript = $"{DateTime.Now.Ticks}#{callback}({JsonConvert.ToString(param, '\'')});";
            });
        }

        public void RegisterAction(string key, Action<string, string> action)
        {
            // Dictionary.Add throws on a key that is already registered, so each key can be
            // registered only once until Cleanup runs.
            actions.Add(key, action);
        }

        public void Cleanup()
        {
            // Iterates a copy of the keys, since assigning through the indexer may invalidate an
            // enumerator over Keys.
            foreach (var key in new List<string>(actions.Keys))
                actions[key] = null;

            // After clearing, the same keys can be registered again without a duplicate-key
            // exception.
            actions.Clear();
        }

        public void InvokeAction(string param)
        {
            // Empty or whitespace-only messages are dropped before any parsing.
            if (string.IsNullOrWhiteSpace(param))
                return;

            var keyAndValue = param.ParseJson<KeyAndValue>();
            // Unknown keys are ignored, and the null-conditional call skips entries whose handler
            // is null.
            if (actions.ContainsKey(keyAndValue.Key))
                actions[keyAndValue.Key]?.Invoke(keyAndValue.Value, keyAndValue.Callback);
        }

        public void Back()
        {
            GoBack?.Invoke(this, EventArgs.Empty);
        }

        public void Reload()
        {
            Reloading?.Invoke(this, EventArgs.Empty);
        }
    }
}
