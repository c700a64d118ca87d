/*
 * Adds effect settings to a WPF label and routes its load and mouse events to EffectControlHelper.
 * Six dependency properties use the helper's EffectPropertyChanged as their change callback. The
 * CLR properties with the same names store their values in private fields, and the handlers read
 * those fields. On Loaded the control gets a drop shadow and then the loaded effect. Pointer entry
 * sends the type and radius to the helper. Pointer exit and a left press both call the leave step
 * and then reapply the shadow.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using EffectControls.Helper;

namespace EffectControls
{
    /// <summary>
    /// Label subclass that keeps effect settings and forwards events; the rendering itself is done
    /// by static EffectControlHelper methods.
    /// </summary>
    public class EffectLabel : Label
    {
        /// <summary>
        /// The default here is an empty string, but the backing field read by the handlers starts
        /// as null.
        /// </summary>
        public static readonly DependencyProperty EffectTypeProperty =
           DependencyProperty.Register("EffectType", typeof(string), typeof(EffectLabel), new PropertyMetadata("", new PropertyChangedCallback(EffectControlHelper.EffectPropertyChanged)));

        private string _effectType;
        /// <summary>
        /// The getter and setter use _effectType, not GetValue/SetValue, so setting this property
        /// does not trigger the registered change callback.
        /// </summary>
        public string EffectType
        {
            get { return _effectType; }
            set { _effectType = value; }
        }

        public static readonly DependencyProperty EffectColorProperty =
           DependencyProperty.Register("EffectColor", typeof(Color), typeof(EffectLabel), new PropertyMetadata(default(Color), new PropertyChangedCallback(EffectControlHelper.EffectPropertyChanged)));

        private Color _effectColor;
        public Color EffectColor
        {
            get { return _effectColor; }
            set { _effectColor = value; }
        }

        public static readonly DependencyProperty EffectRadiusProperty =
           DependencyProperty.Register("EffectRadius", typeof(double), typeof(EffectLabel), new PropertyMetadata(10.0, new PropertyChangedCallback(EffectControlHelper.EffectPropertyChanged)));

        private double _effectRadius;
        public double EffectRadius
        {
            get { return _effectRadius; }
            set { _effectRadius = value; }
        }

        /// <summary>
        /// The property name passed to Register is "EffectDirection"; EffectDirectionRadiusProperty
        /// is only the field name.
        /// </summary>
        public static readonly DependencyProperty EffectDirectionRadiusProperty =
          DependencyProperty.Register("EffectDirection", typeof(double), typeof(EffectLabel), new PropertyMetadata(30.0, new PropertyChangedCallback(EffectControlHelper.EffectPropertyChanged)));

        private double _effectDirection;
        public double EffectDirection
        {
            get { return _effectDirection; }
            set { _effectDirection = value; }
        }

        public static readonly DependencyProperty EffectOpacityProperty =
          DependencyProperty.Register("EffectOpacity", typeof(double), typeof(EffectLabel), new PropertyMetadata(0.5, new PropertyChangedCallback(EffectControlHelper.EffectPropertyChanged)));

        private double _effectOpacity;
        public double EffectOpacity
        {
            get { return _effectOpacity; }
            set { _effectOpacity = value; }
        }

        public static readonly DependencyProperty EffectShadowDepthProperty =
         DependencyProperty.Register("EffectShadowDepth", typeof(double), typeof(EffectLabel), new PropertyMetadata(5.0, new PropertyChangedCallback(EffectControlHelper.EffectPropertyChanged)));

        private double _effectShdowDepth;
        public double EffectShadowDepth
        {
            get { return _effectShdowDepth; }
            set { _effectShdowDepth = value; }
        }

        public EffectLabel()
        {
            this.MouseEnter += new MouseEventHandler(Effect_MouseEnter);
            this.MouseLeave += new MouseEventHandler(Effect_MouseLeave);
            this.Loaded += new RoutedEventHandler(Effect_Loaded);
            // Plain += subscription, so the handler runs only while the event is still unhandled,
            // unlike the button and slider, which subscribe with handledEventsToo.
            this.MouseLeftButtonDown += new MouseButtonEventHandler(Effect_MouseLeftButtonDown);

            // Puts the metadata defaults (10, 30, 0.5, 5) into the private fields that the
            // handlers read; without this, each would be 0. Type and color keep null and
            // default(Color).
            this.EffectRadius = 10.0;
            this.EffectDirection = 30.0;
            this.EffectOpacity = 0.5;
            this.EffectShadowDepth = 5.0;
        }

        /// <summary>
        /// A press repeats the mouse-leave sequence: the leave step first, then a new shadow built
        /// from the current fields.
        /// </summary>
        private void Effect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            EffectControlHelper.EffectMouseLeave(sender, this.EffectType);
            EffectControlHelper.DropShadowEffect(this, EffectType, EffectColor, EffectRadius, EffectDirection, EffectOpacity, EffectShadowDepth);
        }

        /// <summary>
        /// The shadow goes on before LoadedEffect runs, so the loaded effect sees it already
        /// applied.
        /// </summary>
        private void Effect_Loaded(object sender, RoutedEventArgs e)
        {
            EffectControlHelper.DropShadowEffect(this, EffectType, EffectColor, EffectRadius, EffectDirection, EffectOpacity, EffectShadowDepth);
            EffectControlHelper.LoadedEffect(this, EffectType);
        }

        /// <summary>
        /// Passes only type and radius; the other four settings matter only to DropShadowEffect.
        /// </summary>
        private void Effect_MouseEnter(object sender, MouseEventArgs e)
        {
            EffectControlHelper.EffectMouseEnter(sender, this.EffectType, EffectRadius);
        }

        /// <summary>
        /// Same leave-then-shadow order as the press handler.
        /// </summary>
        private void Effect_MouseLeave(object sender, MouseEventArgs e)
        {
            EffectControlHelper.EffectMouseLeave(sender, this.EffectType);
            EffectControlHelper.DropShadowEffect(this, EffectType, EffectColor, EffectRadius, EffectDirection, EffectOpacity, EffectShadowDepth);
        }
    }
}
