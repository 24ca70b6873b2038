// Stand-in for the phone's IsolatedStorageSettings: the app's settings, kept in the file "Settings" of
// the app's storage folder, a line per key with the value's type. Save writes them; they are read again
// at the next start, or when the storage folder changes.
using System.Collections.Generic;
using System.Globalization;
using PhoneStandIn;

namespace System.IO.IsolatedStorage
{
    /// <summary>
    /// Holds the settings in a dictionary, read from and saved to a tab-separated text file.
    /// </summary>
    public sealed class IsolatedStorageSettings
    {
        private static IsolatedStorageSettings applicationSettings;
        private readonly string file;
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        private IsolatedStorageSettings(string file)
        {
            this.file = file;
            if (!File.Exists(file))
                return;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] parts = line.Split('\t');
                Type type = Type.GetType(parts[1], true);
                // Unlike the phone's class, only values that can be rebuilt from text come back.
                values[parts[0]] = type.IsEnum ? Enum.Parse(type, parts[2]) : Convert.ChangeType(parts[2], type, CultureInfo.InvariantCulture);
            }
        }

        public static IsolatedStorageSettings ApplicationSettings
        {
            get
            {
                string file = PhoneStorage.PathOf("Settings");
                if (applicationSettings == null || applicationSettings.file != file)
                    applicationSettings = new IsolatedStorageSettings(file);
                return applicationSettings;
            }
        }

        public object this[string key]
        {
            // The indexer only sets here, while the phone's indexer can also be read.
            set { values[key] = value; }
        }

        public bool TryGetValue<T>(string key, out T value)
        {
            object stored;
            bool found = values.TryGetValue(key, out stored);
            value = found ? (T)stored : default(T);
            return found;
        }

        public void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> pair in values)
            {
                Type type = pair.Value.GetType();
                lines.Add(pair.Key + "\t" + type.FullName + ", " + type.Assembly.GetName().Name + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
            }
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, lines);
        }
    }
}
