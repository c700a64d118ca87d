/*
 * A CheckBox that adds a drop shadow and mouse-driven effects, handing all the visual work to
 * EffectControlHelper. The constructor wires the mouse enter, mouse leave, left-button down and
 * Loaded events and seeds the shadow settings. Each handler passes the current EffectType and
 * shadow values to the helper. Leaving and pressing both run the leave effect first and then
 * reapply the shadow, so both end in the same state.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using EffectControls.Effect;
using EffectControls.Helper;
using System.Windows.Media.Effects;
using System.Windows.Controls.Primitives;

namespace EffectControls
{
    public class EffectCheckBox : CheckBox
    {
        public EffectCheckBox()
            : base()
        {
            // Handlers are attached in the constructor, so they are in place before Loaded fires.
            // By then any values set in XAML after construction are visible to Effect_Loaded.
            base.MouseEnter += new MouseEventHandler(Effect_MouseEnter);
            base.MouseLeave += new MouseEventHandler(Effect_MouseLeave);
            base.Loaded += new RoutedEventHandler(Effect_Loaded);
            // Registered with handledEventsToo set to true, so Effect_MouseLeftButtonDown still
            // runs after the checkbox's own button handling has marked the press handled; a plain
            // += subscription would miss those presses.
            base.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(Effect_MouseLeftButtonDown), true);

            //长度
            this.EffectRadius = 10;

            //方向
            this.EffectDirection = 30;

            //透明度
            this.EffectOpacity = 0.5;

            //阴影深度
            this.EffectShadowDepth = 5;
        }

        /// <summary>
        /// 效果类型
        /// </summary>
        public string EffectType
        {
            // A plain auto-property that starts as null, since the constructor never sets it; it
            // is the first selector handed to every EffectControlHelper call in this class.
            get;
            set;
        }

        /// <summary>
        /// 效果颜色
        /// </summary>
        public Color EffectColor
        {
            get;
            set;
        }

        /// <summary>
        /// 长度
        /// </summary>
        public double EffectRadius
        {
            // The only setting also passed to EffectMouseEnter; the others reach only
            // DropShadowEffect.
            get;
            set;
        }

        /// <summary>
        /// 方向
        /// </summary>
        public double EffectDirection
        {
            get;
            set;
        }

        /// <summary>
        /// 透明度
        /// </summary>
        public double EffectOpacity
        {
            get;
            set;
        }

        /// <summary>
        /// 阴影深度
        /// </summary>
        public double EffectShadowDepth
        {
            get;
            set;
        }


        /// <summary>
        /// Each registration gives the metadata the same default the constructor assigns to the
        /// matching CLR property (10, 30, 0.5, 5) and routes changes to
        /// EffectControlHelper.EffectPropertyChanged.
        /// </summary>
        public static readonly DependencyProperty EffectTypeProperty =
                                  DependencyProperty.Register("EffectType",
                                  typeof(string), typeof(EffectCheckBox),
                                  new PropertyMetadata("", new PropertyChangedCallback(EffectControlHelper.EffectPropertyChanged)));

        public static readonly DependencyProperty EffectColorProperty =
                                  DependencyProperty.Register("EffectColor",
                                  typeof(Color), typeof(EffectCheckBox),
                                  new PropertyMetadata(default(Color), new PropertyChangedCallback(EffectControlHelper.EffectPropertyChanged)));

        public static readonly DependencyProperty EffectRadiusProperty =
                                  DependencyProperty.Register("EffectRadius",
                                  typeof(double), typeof(EffectCheckBox),
                                  new PropertyMetadata(10.0, new PropertyChangedCallback(EffectControlHelper.EffectPropertyChanged)));

        public static readonly DependencyProperty EffectDirectionRadiusProperty =
                                  DependencyProperty.Register("EffectDirection",
                                  typeof(double), typeof(EffectCheckBox),
                                  new PropertyMetadata(30.0, new PropertyChangedCallback(EffectControlHelper.EffectPropertyChanged)));

        public static readonly DependencyProperty EffectOpacityProperty =
                                  DependencyProperty.Register("EffectOpacity",
                                  typeof(double), typeof(EffectCheckBox),
                                  new PropertyMetadata(0.5, new PropertyChangedCallback(EffectControlHelper.EffectPropertyChanged)));

        public static readonly DependencyProperty EffectShadowDepthProperty =
                                  DependencyProperty.Register("EffectShadowDepth",
                                  typeof(double), typeof(EffectCheckBox),
                                  new PropertyMetadata(5.0, new PropertyChangedCallback(EffectControlHelper.EffectPropertyChanged)));

        /// <summary>
        /// 鼠标左键按下
        /// </summary>
        void Effect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A press replays the leave sequence: the leave effect runs first, then the shadow is
            // rebuilt from the current settings.
            EffectControlHelper.EffectMouseLeave(sender, this.EffectType);
            EffectControlHelper.DropShadowEffect(this, EffectType, EffectColor, EffectRadius, EffectDirection, EffectOpacity, EffectShadowDepth);
        }

        /// <summary>
        /// 控件初始化
        /// </summary>
        void Effect_Loaded(object sender, RoutedEventArgs e)
        {
            // The shadow is applied before LoadedEffect runs, so LoadedEffect starts with the
            // shadow already in place.
            EffectControlHelper.DropShadowEffect(this, EffectType, EffectColor, EffectRadius, EffectDirection, EffectOpacity, EffectShadowDepth);
            EffectControlHelper.LoadedEffect(this, EffectType);
        }

        /// <summary>
        /// 鼠标进入
        /// </summary>
        void Effect_MouseEnter(object sender, MouseEventArgs e)
        {
            // Entering passes only the type and radius; the shadow is not rebuilt here.
            EffectControlHelper.EffectMouseEnter(sender, this.EffectType, this.EffectRadius);
        }

        /// <summary>
        /// 鼠标离开
        /// </summary>
        void Effect_MouseLeave(object sender, MouseEventArgs e)
        {
            // Runs the leave effect and then reapplies the shadow with the current settings.
            EffectControlHelper.EffectMouseLeave(sender,this.EffectType);
            EffectControlHelper.DropShadowEffect(this, EffectType, EffectColor, EffectRadius, EffectDirection, EffectOpacity, EffectShadowDepth);
        }
    }
}
