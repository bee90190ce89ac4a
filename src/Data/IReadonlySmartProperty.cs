using System;

namespace Valtanix.Data
{
    /// <summary>
    /// Readonly <see cref="SmartProperty.Value"/> that with it's exposed events updates observers when it is changed.
    /// </summary>
    public interface IReadonlySmartProperty<T>
    {
        #region Events

        /// <summary>
        /// Called after the value has been changed.
        /// </summary>
        /// <remarks>
        /// Will not be called if the new value equals the old.
        /// </remarks>
        event Action<T> ValueChanged;

        #endregion

        /// <summary>
        /// The stored value in this property.
        /// </summary>
        /// <value>The value.</value>
        T Value { get; }
    }
}
