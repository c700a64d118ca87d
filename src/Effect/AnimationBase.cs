/*
 * Declares a delegate for cancelable events and two enums: one naming an animation's play
 * direction, the other its easing curve, offered as In, Out and InOut variants besides None.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Media.Animation;

namespace EffectControls.Effect
{
    public delegate void CancelEventHandler(object sender, CancelEventArgs e);

    public enum EffectDirection
    {
        Forward,

        Reverse
    }

    public enum EffectEasing
    {
        None,

        QuadraticIn,

        QuadraticOut,

        QuadraticInOut,

        BounceIn,

        BounceOut,

        BounceInOut,

        BackIn,

        BackOut,

        BackInOut,

        ElasticIn,

        ElasticOut,

        ElasticInOut
    }

   
}
