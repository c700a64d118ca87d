using System.Windows;
using System.Windows.Media.Animation;

namespace EffectControls.Effect
{
    /// <summary>
    /// Lets callers get a ProceduralAnimation without depending on how it is built.
    /// </summary>
    public interface IAnimationFactory
    {
        /// <summary>
        /// Creates the animation.
        /// </summary>
        ProceduralAnimation CreateAnimation();
    }
}
