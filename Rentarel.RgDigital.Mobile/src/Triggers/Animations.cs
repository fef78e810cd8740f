/*
 * Provides three Xamarin.Forms trigger actions that animate a VisualElement when a trigger fires,
 * each steered by a bool set in markup. One fades an element in or out and toggles its input, one
 * slides and fades a balloon, and one slides a confirmation panel vertically.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Rentarel.RgDigital.Mobile.Triggers
{
    public class FadeTrigger : TriggerAction<VisualElement>
    {
        public bool Show { get; set; }
        protected async override void Invoke(VisualElement sender)
        {
            // Showing waits 300 ms before fading in, while hiding starts at once.
            if (Show) { await Task.Delay(300); }
            await sender.FadeTo(Show ? 1 : 0, 250, Easing.SinOut);
            // Input changes only after the fade ends, so a hiding element still takes taps during
            // its 250 ms fade-out, and a showing one ignores taps until it is fully visible.
            sender.InputTransparent = !Show;
        }
    }

    public class ShowBallonTrigger : TriggerAction<VisualElement>
    {
        public bool Visible { get; set; }
        protected async override void Invoke(VisualElement sender)
        {
            int translate = Visible ? 0 : -20;
            int opacity = Visible ? 1 : 0;
            // The slide and the fade run together and finish at the same time.
            await Task.WhenAll(
             sender.TranslateTo(0, translate, 300, Easing.CubicOut),
             sender.FadeTo(opacity, 300, Easing.CubicOut));

        }
    }

    public class ShowConfirmationTrigger : TriggerAction<VisualElement>
    {
        public bool Visible { get; set; }
        protected override void Invoke(VisualElement sender)
        {
            int translate = Visible ? 0 : 100;
            // This call is not awaited, so Invoke returns while the 300 ms slide is still running.
            sender.TranslateTo(0, translate, 300, Easing.CubicInOut);
        }
    }

}
