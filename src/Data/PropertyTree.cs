using System;
using System.Collections.Generic;

namespace Valtanix.Data
{
    /// <summary>
    /// Tree of key/value pairs and key/<see cref="PropertyTree"/> pairs that raises its events when it or any sub-tree changes.
    /// </summary>
#pragma warning disable 618
    public class PropertyTree : Container, IContentUpdateNotifier<PropertyTree>
    {
        private readonly Dictionary<string, SmartProperty<string>> properties = new Dictionary<string, SmartProperty<string>>();
        private readonly Dictionary<string, PropertyTree> propertyTrees = new Dictionary<string, PropertyTree>();

        /// <summary>
        /// The containing properties and sub-trees should be laid out sequentially when serialized.
        /// </summary>
        public bool HasSequentialLayout { get; set; }

        /// <summary>
        /// Gets the properties.
        /// </summary>
        /// <returns>All (key, value)-entries.</returns>
        public Dictionary<string, SmartProperty<string>> Properties
        {
            get { return properties; }
        }

        /// <summary>
        /// Gets the sub-trees.
        /// </summary>
        /// <returns>All (key, <see cref="PropertyTree"/>)-entries.</returns>
        public Dictionary<string, PropertyTree> PropertyTrees
        {
            get { return propertyTrees; }
        }

        /// <summary>
        /// Gets all sub-trees.
        /// </summary>
        public Dictionary<string, PropertyTree> Containers
        {
            get { return PropertyTrees; }
        }

        /// <summary>
        /// Raised when this instance or any sub-tree changes.
        /// </summary>
        public event Action ObjectChanged;

        /// <summary>
        /// Raised with this instance when it or any sub-tree changes.
        /// </summary>
        public event Action<PropertyTree> ValueChanged;

        #region Special

        /// <summary>
        /// Determines whether the specified key has a property or a sub-tree associated to it.
        /// </summary>
        /// <param name="key">Key to check.</param>
        public bool ContainsKey(string key)
        {
            return ContainsPropertyKey(key) || ContainsPropertyTreeKey(key);
        }

        /// <summary>
        /// Determines whether the specified key has a property associated to it.
        /// </summary>
        /// <param name="key">Key to check.</param>
        public bool ContainsPropertyKey(string key)
        {
            return properties.ContainsKey(key);
        }

        /// <summary>
        /// Determines whether the specified key has a <see cref="PropertyTree"/> associated to it.
        /// </summary>
        /// <param name="key">Key to check.</param>
        public bool ContainsPropertyTreeKey(string key)
        {
            return propertyTrees.ContainsKey(key);
        }

        /// <summary>
        /// Determines whether the specified key has a <see cref="PropertyTree"/> associated to it.
        /// </summary>
        /// <param name="key">Key to check.</param>
        public bool ContainsContainerKey(string key)
        {
            return ContainsPropertyTreeKey(key);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Adds a property with the value, associated with the key specified.
        /// </summary>
        /// <param name="key">Key to retrieve this value with.</param>
        /// <param name="value">Value to add.</param>
        /// <returns>Added property.</returns>
        /// <exception cref="System.ArgumentException">
        /// <paramref name="key"/> is <c>null</c> or empty, or an entry with the key already exists.
        /// </exception>
        public SmartProperty<string> AddProperty(string key, string value)
        {
            CheckKey(key);
            if (properties.ContainsKey(key))
                throw new ArgumentException("Entry with the key " + key + " already exists.", "key");

            var property = new SmartProperty<string>(value);
            property.ValueChanged += OnPropertyChanged;
            properties.Add(key, property);
            OnChanged();
            return property;
        }

        /// <summary>
        /// Sets the value of the property associated with the key specified, or adds one.
        /// </summary>
        /// <param name="key">Key to retrieve this value with.</param>
        /// <param name="value">Value to set.</param>
        /// <returns>Added or updated property.</returns>
        /// <exception cref="System.ArgumentException">
        /// <paramref name="key"/> is <c>null</c> or empty.
        /// </exception>
        public SmartProperty<string> AddOrUpdateProperty(string key, string value)
        {
            CheckKey(key);
            SmartProperty<string> property;
            if (!properties.TryGetValue(key, out property))
                return AddProperty(key, value);

            property.Value = value;
            return property;
        }

        /// <summary>
        /// Removes the property associated with the specified key.
        /// </summary>
        /// <param name="key">Key to remove.</param>
        /// <returns>true if the property was removed</returns>
        public bool RemoveProperty(string key)
        {
            SmartProperty<string> property;
            if (!properties.TryGetValue(key, out property))
                return false;

            property.ValueChanged -= OnPropertyChanged;
            properties.Remove(key);
            OnChanged();
            return true;
        }

        #endregion
        #region PropertyTrees

        /// <summary>
        /// Adds the <see cref="PropertyTree"/> association with the key specified.
        /// </summary>
        /// <param name="key">Key to retrieve this value with.</param>
        /// <param name="propertyTree">Value to add.</param>
        public void AddPropertyTree(string key, PropertyTree propertyTree)
        {
            propertyTrees.Add(key, propertyTree);
            propertyTree.ObjectChanged += OnChanged;
            OnChanged();
        }

        /// <summary>
        /// Adds the <see cref="PropertyTree"/> association with the key specified.
        /// </summary>
        /// <param name="key">Key to retrieve this value with.</param>
        /// <param name="propertyTree">Value to add.</param>
        public void AddContainer(string key, Container propertyTree)
        {
            AddPropertyTree(key, (PropertyTree)propertyTree);
        }

        /// <summary>
        /// Removes the <see cref="PropertyTree"/> association with the specified key.
        /// </summary>
        /// <param name="key">Key to remove.</param>
        /// <returns>true if the sub-tree was removed</returns>
        public bool RemovePropertyTree(string key)
        {
            PropertyTree propertyTree;
            if (!propertyTrees.TryGetValue(key, out propertyTree))
                return false;

            propertyTree.ObjectChanged -= OnChanged;
            propertyTrees.Remove(key);
            OnChanged();
            return true;
        }

        /// <summary>
        /// Removes the <see cref="PropertyTree"/> association with the specified key.
        /// </summary>
        /// <param name="key">Key to remove.</param>
        public bool RemoveContainer(string key)
        {
            return RemovePropertyTree(key);
        }

        #endregion

        /// <summary>
        /// Retrieves the property associated with the key specified.
        /// </summary>
        /// <param name="key">Key to look for.</param>
        /// <returns>The property for the key.</returns>
        /// <exception cref="System.ArgumentException">
        /// <paramref name="key"/> is <c>null</c> or empty.
        /// </exception>
        /// <exception cref="KeyNotFoundException">
        /// Key is not found among the entries.
        /// </exception>
        public SmartProperty<string> GetProperty(string key)
        {
            CheckKey(key);
            return properties[key];
        }

        /// <summary>
        /// Retrieves the property associated with the key specified.
        /// </summary>
        /// <param name="key">Key to look for.</param>
        /// <param name="defaultValue">Value of the property returned if the key is not found.</param>
        /// <returns>The property for the key.</returns>
        /// <exception cref="System.ArgumentException">
        /// <paramref name="key"/> is <c>null</c> or empty.
        /// </exception>
        public SmartProperty<string> GetProperty(string key, string defaultValue)
        {
            CheckKey(key);
            SmartProperty<string> property;
            return properties.TryGetValue(key, out property) ? property : new SmartProperty<string>(defaultValue);
        }

        /// <summary>
        /// Retrieves the sub-tree associated with the key specified.
        /// </summary>
        /// <param name="key">Key to look for.</param>
        /// <returns>The sub-tree for the key.</returns>
        public PropertyTree GetPropertyTree(string key)
        {
            return propertyTrees[key];
        }

        /// <summary>
        /// Retrieves the sub-tree associated with the key specified.
        /// </summary>
        /// <param name="key">Key to look for.</param>
        /// <returns>The sub-tree for the key.</returns>
        public Container GetContainer(string key)
        {
            return GetPropertyTree(key);
        }

        /// <summary>
        /// Merges the patch in: its properties are added or updated, its sub-trees merged into the sub-trees of the same key, or added.
        /// </summary>
        /// <param name="patch">Tree to merge in.</param>
        public void Update(PropertyTree patch)
        {
            foreach (var pair in patch.properties)
                AddOrUpdateProperty(pair.Key, pair.Value.Value);

            foreach (var pair in patch.propertyTrees)
            {
                PropertyTree propertyTree;
                if (propertyTrees.TryGetValue(pair.Key, out propertyTree))
                    propertyTree.Update(pair.Value);
                else
                    AddPropertyTree(pair.Key, pair.Value);
            }
        }

        private static void CheckKey(string key)
        {
            if (string.IsNullOrEmpty(key))
                throw new ArgumentException("Key is null or empty.", "key");
        }

        private void OnPropertyChanged(string value)
        {
            OnChanged();
        }

        private void OnChanged()
        {
            if (ObjectChanged != null)
                ObjectChanged();
            if (ValueChanged != null)
                ValueChanged(this);
        }
    }
}
