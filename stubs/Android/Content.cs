// Stand-in for Android's Android.Content, Android.Content.PM and Android.Content.Res (Mono.Android):
// shared preferences kept in memory for the process, and the app's string resources read from its
// own Strings.xml by the names in its Resource class.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Content
{
    /// <summary>
    /// The file creation mode is ignored, and the values live only in this process's memory, unlike
    /// Android, which keeps shared preferences in a file across app restarts.
    /// </summary>
    public class Context
    {
        static readonly ConcurrentDictionary<string, SharedPreferences> preferences = new ConcurrentDictionary<string, SharedPreferences>();

        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return preferences.GetOrAdd(name, _ => new SharedPreferences());
        }
    }

    public enum FileCreationMode
    {
        Private = 0
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        void Apply();
    }

    class SharedPreferences : ISharedPreferences
    {
        readonly ConcurrentDictionary<string, string> values = new ConcurrentDictionary<string, string>();

        public string GetString(string key, string defValue)
        {
            return values.TryGetValue(key, out var value) ? value : defValue;
        }

        public ISharedPreferencesEditor Edit()
        {
            return new Editor(values);
        }

        class Editor : ISharedPreferencesEditor
        {
            readonly ConcurrentDictionary<string, string> values;
            readonly Dictionary<string, string> changes = new Dictionary<string, string>();

            public Editor(ConcurrentDictionary<string, string> values)
            {
                this.values = values;
            }

            public ISharedPreferencesEditor PutString(string key, string value)
            {
                changes[key] = value;
                return this;
            }

            public void Apply()
            {
                foreach (var change in changes)
                    values[change.Key] = change.Value;
            }
        }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        readonly Assembly app;
        readonly Type resource;

        public Resources(Assembly app)
        {
            this.app = app;
            resource = app.GetTypes().First(type => type.Name == "Resource" && !type.IsNested);
        }

        /// <summary>
        /// An id with no string resource, or a name missing from Strings.xml, gives
        /// InvalidOperationException from First here, unlike Android, which throws
        /// Resources.NotFoundException.
        /// </summary>
        public string GetString(int id)
        {
            var name = Name("String", id);
            return Open("values/Strings.xml").Root.Elements("string").First(e => (string)e.Attribute("name") == name).Value;
        }

        internal string Name(string kind, int id)
        {
            return resource.GetNestedType(kind).GetFields().First(field => field.GetValue(null) is int value && value == id).Name;
        }

        internal int Id(string kind, string name)
        {
            return (int)resource.GetNestedType(kind).GetField(name).GetValue(null);
        }

        internal XDocument Open(string path)
        {
            using (var stream = app.GetManifestResourceStream(path))
                return XDocument.Load(stream);
        }
    }
}
