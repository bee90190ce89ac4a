using System;
using System.Collections.Generic;

namespace Valtanix.Data
{
    /// <summary>
    /// Wrapper class that contains key/value pairs as well as key/<see cref="PropertyTree"/> pairs.
    /// </summary>
    [Obsolete("Container is obsolete and will be removed in the future. Use PropertyTree instead.")]
    public interface Container
    {
        /// <summary>
        /// The containing properties and subcontainers should be laid out sequentially when serialized.
        /// </summary>
        bool HasSequentialLayout { get; set; }

        /// <summary>
        /// Gets the properties.
        /// </summary>
        /// <value>The properties.</value>
        /// <returns>All (key, value)-entries.</returns>
        Dictionary<string, SmartProperty<string>> Properties { get; }

        /// <summary>
        /// Gets the sub containers.
        /// </summary>
        /// <value>The sub containers.</value>
        /// <returns>All (key, <see cref="PropertyTree"/>)-entries.</returns>
        Dictionary<string, PropertyTree> PropertyTrees { get; }

        /// <summary>
        /// Gets all subcontainers.
        /// </summary>
        [Obsolete("Containers is obsolete and will be removed in the future. Use PropertyTrees instead.")]
        Dictionary<string, PropertyTree> Containers { get; }

        /// <summary>
        /// Raised when this instance or any subcontainer changes.
        /// </summary>
        event Action ObjectChanged;

        #region Special

        /// <summary>
        /// Determines whether the specified key has value associated to it.
        /// </summary>
        /// <param name="key">Key to check.</param>
        /// <returns><c>true</c> if the specified key has a value in association to it; otherwise, <c>false</c>.</returns>
        bool ContainsKey(string key);

        /// <summary>
        /// Determines whether the specified key has a <see cref="SmartProperty.Value"/> associated to it.
        /// </summary>
        /// <param name="key">Key to check.</param>
        /// <returns><c>true</c> if the specified key has a value in association to it; otherwise, <c>false</c>.</returns>
        bool ContainsPropertyKey(string key);

        /// <summary>
        /// Determines whether the specified key has a <see cref="Container"/> associated to it.
        /// </summary>
        /// <param name="key">Key to check.</param>
        /// <returns><c>true</c> if the specified key has a container in association to it; otherwise, <c>false</c>.</returns>
        bool ContainsPropertyTreeKey(string key);

        /// <summary>
        /// Determines whether the specified key has a <see cref="Container"/> associated to it.
        /// </summary>
        /// <param name="key">Key to check.</param>
        /// <returns><c>true</c> if the specified key has a container in association to it; otherwise, <c>false</c>.</returns>
        [Obsolete("ContainsContainerKey is obsolete and will be removed in the future. Use ContainsPropertyTreeKey instead.")]
        bool ContainsContainerKey(string key);

        #endregion

        #region Properties

        /// <summary>
        /// Adds the <see cref="SmartProperty.Value"/> association with the key specified..
        /// </summary>
        /// <param name="key">Key to retrieve this value with.</param>
        /// <param name="value">Value to add.</param>
        /// <returns>Added property or null</returns>
        /// <exception cref="System.ArgumentException">
        /// <paramref name="key"/> is <c>null</c> or empty.
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// Entry with the specified key already exists.
        /// </exception>
        SmartProperty<string> AddProperty(string key, string value);

        /// <summary>
        /// Adds the <see cref="SmartProperty.Value"/> association with the key specified..
        /// </summary>
        /// <param name="key">Key to retrieve this value with.</param>
        /// <param name="value">Value to add.</param>
        /// <returns>Added or updated property</returns>
        /// <exception cref="System.ArgumentException">
        /// <paramref name="key"/> is <c>null</c> or empty.
        /// </exception>
        SmartProperty<string> AddOrUpdateProperty(string key, string value);

        /// <summary>
        /// Removes the <see cref="SmartProperty.Value"/> association with the specified key.
        /// </summary>
        /// <param name="key">Key to remove.</param>
        /// <returns>true if the value was removed</returns>
        bool RemoveProperty(string key);


        #endregion
        #region Containers
        
        /// <summary>
        /// Adds the <see cref="PropertyTree"/> association with the key specified..
        /// </summary>
        /// <param name="key">Key to retrieve this value with.</param>
        /// <param name="propertyTree">Value to add.</param>
        void AddPropertyTree(string key, PropertyTree propertyTree);

		/// <summary>
		/// Adds the <see cref="Container"/> association with the key specified..
		/// </summary>
		/// <param name="key">Key to retrieve this value with.</param>
		/// <param name="propertyTree">Value to add.</param>
        [Obsolete("AddContainer is obsolete and will be removed. Used AddPropertyTree instead.")]
		void AddContainer(string key, Container propertyTree);

        /// <summary>
        /// Removes the <see cref="PropertyTree"/> association with the specified key.
        /// </summary>
        /// <param name="key">Key to remove.</param>
        bool RemovePropertyTree(string key);

        /// <summary>
        /// Removes the <see cref="Container"/> association with the specified key.
        /// </summary>
        /// <param name="key">Key to remove.</param>
        [Obsolete("RemoveContainer is obsolete and will be removed. Use RemovePropertyTree instead.")]
        bool RemoveContainer(string key);
        #endregion

        /// <summary>
        /// Retrieves the value associated with the key specified.
        /// </summary>
        /// <param name="key">Key to look for.</param>
        /// <returns>The value for the key.</returns>
        /// <exception cref="System.ArgumentException">
        /// <paramref name="key"/> is <c>null</c> or empty.
        /// </exception>
        /// <exception cref="KeyNotFoundException">
        /// Key is not found among the entries.
        /// </exception>
        SmartProperty<string> GetProperty(string key);

        /// <summary>
        /// Retrieves the value associated with the key specified.
        /// </summary>
        /// <param name="key">Key to look for.</param>
        /// <param name="defaultValue">Default value that will be returned if the key is not found.</param>
        /// <returns>The value for the key.</returns>
        /// <exception cref="System.ArgumentException">
        /// <paramref name="key"/> is <c>null</c> or empty.
        /// </exception>
        SmartProperty<string> GetProperty(string key, string defaultValue);
        
        /// <summary>
        /// Retrieves the value associated with the key specified.
        /// </summary>
        /// <param name="key">Key to look for.</param>
        /// <returns>The container for the key.</returns>
        PropertyTree GetPropertyTree(string key);

        /// <summary>
        /// Retrieves the value associated with the key specified.
        /// </summary>
        /// <param name="key">Key to look for.</param>
        /// <returns>The container for the key.</returns>
        [Obsolete("GetContainer is obsolete and will be removed. Use GetPropertyTree instead.")]
        Container GetContainer(string key);

        /// <summary>
        /// Applies patch to this instance. The patch is a PropertyTree rather than a Container, so
        /// callers can pass the replacement type directly. Because ObjectChanged is documented as
        /// covering changes to this instance and to any subcontainer, a change made through this
        /// call should also raise it.
        /// </summary>
        void Update(PropertyTree patch);
    }
}
