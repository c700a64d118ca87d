/*
 * Tests ProceduralAnimation on the WPF dispatcher. Each test records every value the animation
 * hands on into a list and uses an easing that reverses progress, so eased values run from 1.0
 * down to 0.0. RunDispatcherUntil pumps a nested frame so queued ticks can run before the list is
 * checked.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Threading;
using EffectControls.Effect;
using Xunit;

namespace EffectControls.Tests
{
    public class ProceduralAnimationTests
    {
        /// <summary>
        /// An easing that turns the progress round, so eased values differ from the plain ones.
        /// </summary>
        private static double Reverse(double t)
        {
            return 1.0 - t;
        }

        /// <summary>
        /// Runs the dispatcher until done answers true or the bound has passed.
        /// </summary>
        private static void RunDispatcherUntil(Func<bool> done, TimeSpan bound)
        {
            DispatcherFrame frame = new DispatcherFrame();
            Stopwatch watch = Stopwatch.StartNew();
            DispatcherTimer check = new DispatcherTimer();
            check.Interval = TimeSpan.FromMilliseconds(5);
            // The timer checks every 5 ms, so the frame ends once done answers true or the bound
            // passes, whichever comes first; the wait can overrun either by up to one interval.
            check.Tick += new EventHandler((sender, e) => frame.Continue = !done() && watch.Elapsed < bound);
            check.Start();
            Dispatcher.PushFrame(frame);
            check.Stop();
        }

        [Fact]
        public void PlayHandsOnEasedProgressFromStartToEndThenStops()
        {
            List<double> values = new List<double>();
            ProceduralAnimation animation = new ProceduralAnimation(TimeSpan.FromMilliseconds(100), new Action<double>(values.Add));
            animation.EasingFunction = new ProceduralAnimationEasingFunction(Reverse);

            animation.Play();
            // Play hands on the first value at once: progress 0 eased by Reverse gives 1.0.
            Assert.Equal(new double[] { 1.0 }, values);
            RunDispatcherUntil(() => values[values.Count - 1] == 0.0, TimeSpan.FromSeconds(30));

            Assert.Equal(0.0, values[values.Count - 1]);
            for (int i = 1; i < values.Count; i++)
            {
                Assert.True(values[i] <= values[i - 1], "the eased values go from the start towards the end");
            }

            int count = values.Count;
            // With done never true, this simply waits 100 ms to show that no value arrives after
            // the end.
            RunDispatcherUntil(() => false, TimeSpan.FromMilliseconds(100));
            Assert.Equal(count, values.Count);
        }

        [Theory]
        [InlineData(ProceduralAnimationStopState.Complete, 0.0)]
        [InlineData(ProceduralAnimationStopState.Revert, 1.0)]
        [InlineData(ProceduralAnimationStopState.Abort, null)]
        public void StopEndsWhereTheStopStateSays(ProceduralAnimationStopState stopState, double? end)
        {
            List<double> values = new List<double>();
            // Ten minutes keeps the animation running, so Stop always meets it mid-run.
            ProceduralAnimation animation = new ProceduralAnimation(TimeSpan.FromMinutes(10), new Action<double>(values.Add));
            animation.EasingFunction = new ProceduralAnimationEasingFunction(Reverse);

            animation.Play();
            RunDispatcherUntil(() => values.Count >= 2, TimeSpan.FromSeconds(30));
            int ticks = values.Count;
            double lastTick = values[ticks - 1];
            Assert.True(lastTick < 1.0, "a tick hands on progress past the start");

            animation.Stop(stopState);
            // Complete adds the eased end 0.0 and Revert the eased start 1.0, one value each;
            // Abort adds none, so the last tick stays last.
            Assert.Equal(end.HasValue ? ticks + 1 : ticks, values.Count);
            Assert.Equal(end ?? lastTick, values[values.Count - 1]);

            // A second Stop on a stopped animation hands on nothing more.
            animation.Stop(ProceduralAnimationStopState.Complete);
            Assert.Equal(end.HasValue ? ticks + 1 : ticks, values.Count);
        }
    }
}
