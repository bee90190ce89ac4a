using System;

namespace Valtanix.Data {

    /// <summary>
    /// <see cref="SmartProperty.Value"/> that with it's exposed events updates observers when it is changed.
    /// </summary>
    public interface ISmartProperty
    {
        /// <summary>
        /// The stored value in this property.
        /// </summary>
        /// <value>The value.</value>
        object Value { get; set; }

        /// <summary>
        /// Called after the value has been changed.
        /// </summary>
        /// <remarks>
        /// Will not be called if the new value equals the old.
        /// </remarks>
        event Action<ISmartProperty> ValueChanged;
    }

    /// <summary>
    /// <see cref="SmartProperty.Value"/> that with it's exposed events updates observers when it is changed.
    /// </summary>
    public interface ISmartProperty<T>
    {

        #region Events

        /// <summary>
        /// Called after the value has been changed.
        /// </summary>
        /// <remarks>
        /// Will not be called if the new value equals the old.
        /// </remarks>
        event Action<T> ValueChanged;

        /// <summary>
        /// Called before the value has been changed.
        /// </summary>
        /// <remarks>
        /// Will not be called if the new value equals the old.
        /// </remarks>
        event Action<T, T> ValueChangedFrom;

        #endregion

        /// <summary>
        /// The stored value in this property.
        /// </summary>
        /// <value>The value.</value>
        T Value { get; set; }

    }
}
