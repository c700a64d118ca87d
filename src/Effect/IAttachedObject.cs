using System.Windows;

namespace EffectControls.Effect
{
    /// <summary>
    /// Exposes the ability to attach and detach from a
    /// <see cref="DependencyObject"/> instance.
    /// </summary>
    public interface IAttachedObject
    {
        /// <summary>
        /// Attaches to the specified object.
        /// </summary>
        /// <param name="associatedObject">The <see cref="DependencyObject"/> to attach to.</param>
        void Attach(DependencyObject associatedObject);

        /// <summary>
        /// Detaches this instance from its associated object.
        /// </summary>
        void Detach();

        /// <summary>
        /// Gets the associated <see cref="DependencyObject"/>.
        /// </summary>
        DependencyObject AssociatedObject { get; }
    }
}
