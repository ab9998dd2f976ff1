using System;
using System.IO;
using System.Xml.Serialization;

namespace ManagedMacros.Common
{
    /// <summary>
    /// Keeps one shared instance of T and saves and loads it as XML.
    /// </summary>
    public abstract class Serializer<T> where T : Serializer<T>
    {
        public static T Instance { get; set; }

        /// <summary>
        /// The user's settings file.
        /// </summary>
        public static string SavePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ManagedMacros", typeof(T).Name + ".xml");

        /// <summary>
        /// The user's settings file once saved, else the one that ships beside the plug-in.
        /// </summary>
        public static string LoadPath => File.Exists(SavePath) ? SavePath : Path.Combine(Path.GetDirectoryName(typeof(T).Assembly.Location), typeof(T).Name + ".xml");

        public bool Save(string path)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                using StreamWriter writer = new(path);
                new XmlSerializer(typeof(T)).Serialize(writer, this);
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads T from path; without a file, T(true) gives the defaults.
        /// </summary>
        public static T Load(string path)
        {
            if (!File.Exists(path))
                return (T)Activator.CreateInstance(typeof(T), new object[] { true });
            using StreamReader reader = new(path);
            return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }
    }
}
