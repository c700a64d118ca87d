using System;
using System.Diagnostics;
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

    /// <summary>
    /// An animation worked out in code: on each tick of a DispatcherTimer it hands update the
    /// eased share of the duration that has passed, from 0 to 1.
    /// </summary>
    public class ProceduralAnimation
    {
        private readonly TimeSpan _duration;
        private readonly Action<double> _update;
        private readonly DispatcherTimer _timer;
        private readonly Stopwatch _elapsed = new Stopwatch();

        public ProceduralAnimation(TimeSpan duration, Action<double> update)
        {
            _duration = duration;
            _update = update;
            _timer = new DispatcherTimer();
            _timer.Interval = TimeSpan.FromMilliseconds(15);
            _timer.Tick += new EventHandler(Timer_Tick);
        }

        /// <summary>
        /// Left null, the progress is handed on unchanged.
        /// </summary>
        public ProceduralAnimationEasingFunction EasingFunction { get; set; }

        /// <summary>
        /// Hands update the eased start at once, then plays until the duration is over.
        /// </summary>
        public void Play()
        {
            _elapsed.Restart();
            Update(0.0);
            _timer.Start();
        }

        /// <summary>
        /// Complete hands on the eased end, Revert the eased start and Abort nothing more. On an
        /// animation that is not playing it does nothing.
        /// </summary>
        public void Stop(ProceduralAnimationStopState stopState)
        {
            if (!_timer.IsEnabled)
            {
                return;
            }

            _timer.Stop();
            if (stopState == ProceduralAnimationStopState.Complete)
            {
                Update(1.0);
            }
            else if (stopState == ProceduralAnimationStopState.Revert)
            {
                Update(0.0);
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            if (_elapsed.Elapsed >= _duration)
            {
                Stop(ProceduralAnimationStopState.Complete);
            }
            else
            {
                Update(_elapsed.Elapsed.TotalMilliseconds / _duration.TotalMilliseconds);
            }
        }

        private void Update(double progress)
        {
            _update(EasingFunction == null ? progress : EasingFunction(progress));
        }
    }
}
