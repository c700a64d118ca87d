using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using EffectControls.Effect;

namespace EffectControls.Helper
{
    /// <summary>
    /// Applies the effects the Effect controls hand their settings to. Every member does nothing
    /// when effectType is null or empty.
    /// </summary>
    public static class EffectControlHelper
    {
        /// <summary>
        /// The last fade-in started on each element, so a load that comes before it ends can finish
        /// it.
        /// </summary>
        private static readonly ConditionalWeakTable<UIElement, ProceduralAnimation> _fadeIns = new ConditionalWeakTable<UIElement, ProceduralAnimation>();

        /// <summary>
        /// The PropertyChangedCallback of the controls' Effect dependency properties: copies the new
        /// value to the plain property of the same name, which their handlers read.
        /// </summary>
        public static void EffectPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            d.GetType().GetProperty(e.Property.Name).SetValue(d, e.NewValue);
        }

        /// <summary>
        /// Gives the element a drop shadow built from the settings.
        /// </summary>
        public static void DropShadowEffect(UIElement element, string effectType, Color color, double radius, double direction, double opacity, double shadowDepth)
        {
            if (string.IsNullOrEmpty(effectType))
            {
                return;
            }

            System.Windows.Media.Effects.DropShadowEffect shadow = new System.Windows.Media.Effects.DropShadowEffect();
            shadow.Color = color;
            shadow.BlurRadius = radius;
            shadow.Direction = direction;
            shadow.Opacity = opacity;
            shadow.ShadowDepth = shadowDepth;
            element.Effect = shadow;
        }

        /// <summary>
        /// The hover effect: a glow all round, in the colour of the drop shadow it replaces.
        /// </summary>
        public static void EffectMouseEnter(object sender, string effectType, double radius)
        {
            UIElement element = sender as UIElement;
            if (string.IsNullOrEmpty(effectType) || element == null)
            {
                return;
            }

            System.Windows.Media.Effects.DropShadowEffect glow = new System.Windows.Media.Effects.DropShadowEffect();
            glow.ShadowDepth = 0;
            glow.BlurRadius = radius;
            System.Windows.Media.Effects.DropShadowEffect shadow = element.Effect as System.Windows.Media.Effects.DropShadowEffect;
            if (shadow != null)
            {
                glow.Color = shadow.Color;
            }

            element.Effect = glow;
        }

        /// <summary>
        /// Drops the hover effect; the controls rebuild the shadow right after.
        /// </summary>
        public static void EffectMouseLeave(object sender, string effectType)
        {
            UIElement element = sender as UIElement;
            if (string.IsNullOrEmpty(effectType) || element == null)
            {
                return;
            }

            element.Effect = null;
        }

        /// <summary>
        /// Fades the element in over 300 ms, from 0 to the Opacity it has when it loads. A fade-in
        /// still running from an earlier load is completed first, so its end Opacity is the target.
        /// </summary>
        public static void LoadedEffect(UIElement element, string effectType)
        {
            if (string.IsNullOrEmpty(effectType))
            {
                return;
            }

            ProceduralAnimation running;
            if (_fadeIns.TryGetValue(element, out running))
            {
                running.Stop(ProceduralAnimationStopState.Complete);
                _fadeIns.Remove(element);
            }

            double opacity = element.Opacity;
            ProceduralAnimation fadeIn = new ProceduralAnimation(TimeSpan.FromMilliseconds(300), new Action<double>(progress => element.Opacity = opacity * progress));
            _fadeIns.Add(element, fadeIn);
            fadeIn.Play();
        }
    }
}
