using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Threading;

namespace EffectControls.Effect
{
    public enum ProceduralAnimationStopState
    {
        /// <summary>
        /// Complete is the first member, so it is the enum's default value.
        /// </summary>
        Complete,

        Abort,

        Revert,
    }

    public delegate double ProceduralAnimationEasingFunction(double t);
}
