/*
 * Adds effect settings to a WPF tooltip and applies them through EffectControlHelper when the
 * tooltip loads. Six dependency properties register the helper's EffectPropertyChanged as their
 * change callback. The CLR wrappers store their values in private fields. The constructor
 * subscribes to Loaded. On load, the helper's enter step runs with the type and radius, followed
 * by the loaded effect; no drop shadow is applied at that point.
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
    /// Fully qualified as System.Windows.Controls.ToolTip so the base type is the WPF tooltip
    /// control.
    /// </summary>
    public class EffectToolTip : System.Windows.Controls.ToolTip
    {
        /// <summary>
        /// The metadata default is an empty string, but the field behind the CLR property starts as
        /// null.
        /// </summary>
        public static readonly DependencyProperty EffectTypeProperty =
          DependencyProperty.Register("EffectType", typeof(string), typeof(EffectToolTip), new PropertyMetadata("", new PropertyChangedCallback(EffectControlHelper.EffectPropertyChanged)));

        private string _effectType;
        /// <summary>
        /// Uses _effectType, not the dependency-property store, so setting it does not invoke
        /// EffectPropertyChanged, while Effect_Loaded still reads the new value.
        /// </summary>
        public string EffectType
        {
            get { return _effectType; }
            set { _effectType = value; }
        }

        public static readonly DependencyProperty EffectColorProperty =
           DependencyProperty.Register("EffectColor", typeof(Color), typeof(EffectToolTip), new PropertyMetadata(default(Color), new PropertyChangedCallback(EffectControlHelper.EffectPropertyChanged)));

        private Color _effectColor;
        public Color EffectColor
        {
            get { return _effectColor; }
            set { _effectColor = value; }
        }

        public static readonly DependencyProperty EffectRadiusProperty =
           DependencyProperty.Register("EffectRadius", typeof(double), typeof(EffectToolTip), new PropertyMetadata(10.0, new PropertyChangedCallback(EffectControlHelper.EffectPropertyChanged)));

        private double _effectRadius;
        public double EffectRadius
        {
            get { return _effectRadius; }
            set { _effectRadius = value; }
        }

        /// <summary>
        /// Registered as "EffectDirection", which is the name styles and bindings use, whatever the
        /// static field is called.
        /// </summary>
        public static readonly DependencyProperty EffectDirectionRadiusProperty =
          DependencyProperty.Register("EffectDirection", typeof(double), typeof(EffectToolTip), new PropertyMetadata(30.0, new PropertyChangedCallback(EffectControlHelper.EffectPropertyChanged)));

        private double _effectDirection;
        public double EffectDirection
        {
            get { return _effectDirection; }
            set { _effectDirection = value; }
        }

        public static readonly DependencyProperty EffectOpacityProperty =
          DependencyProperty.Register("EffectOpacity", typeof(double), typeof(EffectToolTip), new PropertyMetadata(0.5, new PropertyChangedCallback(EffectControlHelper.EffectPropertyChanged)));

        private double _effectOpacity;
        public double EffectOpacity
        {
            get { return _effectOpacity; }
            set { _effectOpacity = value; }
        }

        public static readonly DependencyProperty EffectShadowDepthProperty =
         DependencyProperty.Register("EffectShadowDepth", typeof(double), typeof(EffectToolTip), new PropertyMetadata(5.0, new PropertyChangedCallback(EffectControlHelper.EffectPropertyChanged)));

        private double _effectShdowDepth;
        public double EffectShadowDepth
        {
            get { return _effectShdowDepth; }
            set { _effectShdowDepth = value; }
        }

        public EffectToolTip()
        {
            this.Loaded += new RoutedEventHandler(Effect_Loaded);

            // Fills the private fields with the metadata defaults (10, 30, 0.5, 5); EffectType and
            // EffectColor keep null and default(Color).
            this.EffectRadius = 10.0;
            this.EffectDirection = 30.0;
            this.EffectOpacity = 0.5;
            this.EffectShadowDepth = 5.0;
        }

        private void Effect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            EffectControlHelper.EffectMouseLeave(sender, this.EffectType);
            EffectControlHelper.DropShadowEffect(this, EffectType, EffectColor, EffectRadius, EffectDirection, EffectOpacity, EffectShadowDepth);
        }

        /// <summary>
        /// Unlike the other effect controls, loading here runs the enter step instead of building a
        /// drop shadow, so a tooltip starts in the entered state as soon as it loads.
        /// </summary>
        private void Effect_Loaded(object sender, RoutedEventArgs e)
        {
            // Receives the tooltip itself as sender, together with the field values for the type
            // and radius.
            EffectControlHelper.EffectMouseEnter(sender, this.EffectType, EffectRadius);
            EffectControlHelper.LoadedEffect(this, EffectType);
        }

        private void Effect_MouseEnter(object sender, MouseEventArgs e)
        {
            EffectControlHelper.EffectMouseEnter(sender, this.EffectType, EffectRadius);
        }

        private void Effect_MouseLeave(object sender, MouseEventArgs e)
        {
            EffectControlHelper.EffectMouseLeave(sender, this.EffectType);
            EffectControlHelper.DropShadowEffect(this, EffectType, EffectColor, EffectRadius, EffectDirection, EffectOpacity, EffectShadowDepth);
        }
    }
}
