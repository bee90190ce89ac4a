using System;
using System.Collections.Generic;

namespace Valtanix.Data
{
    /// <summary>
    /// <see cref="SmartProperty{T}.Value"/> that with it's exposed events updates observers when it is changed.
    /// </summary>
    public class SmartProperty<T> : ISmartProperty<T>, IReadonlySmartProperty<T>
    {
        private T value;

        /// <summary>
        /// Initializes a new instance of the <see cref="SmartProperty{T}"/> class.
        /// </summary>
        /// <param name="value">The first value.</param>
        public SmartProperty(T value)
        {
            this.value = value;
        }

        #region Events

        /// <summary>
        /// Called after the value has been changed.
        /// </summary>
        /// <remarks>
        /// Will not be called if the new value equals the old.
        /// </remarks>
        public event Action<T> ValueChanged;

        /// <summary>
        /// Called before the value has been changed, with the old and the new value.
        /// </summary>
        /// <remarks>
        /// Will not be called if the new value equals the old.
        /// </remarks>
        public event Action<T, T> ValueChangedFrom;

        #endregion

        /// <summary>
        /// The stored value in this property.
        /// </summary>
        /// <value>The value.</value>
        public T Value
        {
            get { return value; }
            set
            {
                if (EqualityComparer<T>.Default.Equals(this.value, value))
                    return;

                if (ValueChangedFrom != null)
                    ValueChangedFrom(this.value, value);
                this.value = value;
                if (ValueChanged != null)
                    ValueChanged(value);
            }
        }
    }
}
