using System;
using System.Collections.Generic;
using Valtanix.Data;
using Xunit;

namespace Valtanix.Tests
{
    public class PropertyTreeTests
    {
        [Fact]
        public void PatchMergesPropertiesAndSubTreesAndChangesDeepInASubTreeAreRaised()
        {
            var tree = new PropertyTree();
            tree.AddProperty("name", "old");
            var settings = new PropertyTree();
            settings.AddProperty("volume", "3");
            tree.AddPropertyTree("settings", settings);

            var patch = new PropertyTree();
            patch.AddProperty("name", "new");
            patch.AddProperty("level", "2");
            var settingsPatch = new PropertyTree();
            settingsPatch.AddProperty("volume", "7");
            patch.AddPropertyTree("settings", settingsPatch);
            patch.AddPropertyTree("extra", new PropertyTree());
            tree.Update(patch);

            Assert.Equal("new", tree.GetProperty("name").Value);
            Assert.Equal("2", tree.GetProperty("level").Value);
            Assert.Same(settings, tree.GetPropertyTree("settings"));
            Assert.Equal("7", settings.GetProperty("volume").Value);
            Assert.True(tree.ContainsPropertyTreeKey("extra"));

            int changes = 0;
            PropertyTree changed = null;
            tree.ObjectChanged += () => changes++;
            tree.ValueChanged += value => changed = value;
            settings.GetProperty("volume").Value = "9";
            settings.GetProperty("volume").Value = "9";
            Assert.Equal(1, changes);
            Assert.Same(tree, changed);

            tree.RemovePropertyTree("settings");
            settings.AddProperty("detached", "1");
            Assert.Equal(2, changes);
        }

        [Fact]
        public void SmartPropertyRaisesOldAndNewValuesOnlyOnChange()
        {
            var property = new SmartProperty<int>(1);
            var raised = new List<string>();
            property.ValueChangedFrom += (from, to) => raised.Add(from + ">" + to + " while " + property.Value);
            property.ValueChanged += value => raised.Add("now " + value);

            property.Value = 2;
            property.Value = 2;

            Assert.Equal(new[] { "1>2 while 1", "now 2" }, raised);
        }

        [Fact]
        public void KeysThatAreEmptyTakenOrMissingAreRefused()
        {
            var tree = new PropertyTree();
            tree.AddProperty("taken", "1");

            Assert.Throws<ArgumentException>(() => tree.AddProperty("", "1"));
            Assert.Throws<ArgumentException>(() => tree.AddProperty("taken", "2"));
            Assert.Throws<ArgumentException>(() => tree.AddOrUpdateProperty("", "1"));
            Assert.Throws<ArgumentException>(() => tree.GetProperty(""));
            Assert.Throws<KeyNotFoundException>(() => tree.GetProperty("missing"));
            Assert.Equal("default", tree.GetProperty("missing", "default").Value);
            Assert.False(tree.ContainsKey("missing"));
            Assert.Equal("2", tree.AddOrUpdateProperty("taken", "2").Value);
            Assert.False(tree.RemoveProperty("missing"));
        }
    }
}
