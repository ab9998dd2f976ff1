/*
 * Snapshots a registry key and puts it back later. The constructor walks the path one level at a
 * time to find the first missing key. If every level exists, it copies the whole key into a tree
 * of Node objects with Read. Restore first flushes the live key tree. It then either deletes
 * everything from the first missing level down, or rewrites the key from the tree with Write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace Tests.MaterialManagerPart
{
    /// <summary>
    /// Records a registry key with its values and subkeys (or that it is absent) and puts it back
    /// as it was, so that a test leaves the product's registry as it found it.
    /// </summary>
    internal sealed class RegistrySnapshot
    {
        private readonly RegistryKey _root;
        private readonly string _path;
        /// <summary>
        /// The shortest prefix of the path that was missing when the snapshot was taken, or null if
        /// the whole path existed. For example, with path A\B\C where only A existed, this is A\B,
        /// so deleting it also removes C.
        /// </summary>
        private readonly string _firstAbsent;
        private readonly Node _node;

        private sealed class Node
        {
            public Dictionary<string, Tuple<object, RegistryValueKind>> Values = new Dictionary<string, Tuple<object, RegistryValueKind>>();
            /// <summary>
            /// Subkey names are matched ignoring case, so in Write a live subkey that differs from
            /// the snapshot only in case is kept rather than deleted.
            /// </summary>
            public Dictionary<string, Node> Keys = new Dictionary<string, Node>(StringComparer.OrdinalIgnoreCase);
        }

        public RegistrySnapshot(RegistryKey root, string path)
        {
            _root = root;
            _path = path;
            string[] parts = path.Split('\\');
            // The loop stops at the first missing prefix, and i starts at 1 so that Take(i) always
            // joins at least one part.
            for (int i = 1; i <= parts.Length && _firstAbsent == null; i++)
            {
                string partial = string.Join("\\", parts.Take(i));
                using (RegistryKey key = root.OpenSubKey(partial))
                {
                    if (key == null)
                        _firstAbsent = partial;
                }
            }
            if (_firstAbsent == null)
            {
                using (RegistryKey key = root.OpenSubKey(path))
                    _node = Read(key);
            }
        }

        private static Node Read(RegistryKey key)
        {
            var node = new Node();
            foreach (string name in key.GetValueNames())
                node.Values[name] = Tuple.Create(key.GetValue(name), key.GetValueKind(name));
            foreach (string name in key.GetSubKeyNames())
            {
                using (RegistryKey sub = key.OpenSubKey(name))
                    node.Keys[name] = Read(sub);
            }
            return node;
        }

        private static void Write(RegistryKey key, Node node)
        {
            // Values the snapshot lacks are deleted before the recorded ones are set, so values a
            // test added disappear.
            foreach (string name in key.GetValueNames().Where(n => !node.Values.ContainsKey(n)))
                key.DeleteValue(name, false);
            foreach (var value in node.Values)
                key.SetValue(value.Key, value.Value.Item1, value.Value.Item2);
            foreach (string name in key.GetSubKeyNames().Where(n => !node.Keys.ContainsKey(n)))
                key.DeleteSubKeyTree(name, false);
            foreach (var sub in node.Keys)
            {
                using (RegistryKey subKey = key.CreateSubKey(sub.Key))
                    Write(subKey, sub.Value);
            }
        }

        /// <summary>
        /// Writes out what the program left unsaved in the key and its subkeys, so that Mono's
        /// registry does not write it again at process exit after the key is deleted.
        /// </summary>
        private static void Flush(RegistryKey key)
        {
            foreach (string name in key.GetSubKeyNames())
            {
                using (RegistryKey sub = key.OpenSubKey(name, true))
                    Flush(sub);
            }
            key.Flush();
        }

        public void Restore()
        {
            // The key is opened writable, which the flush of unsaved data needs before the key is
            // deleted or rewritten.
            using (RegistryKey existing = _root.OpenSubKey(_firstAbsent ?? _path, true))
            {
                if (existing != null)
                    Flush(existing);
            }
            if (_firstAbsent != null)
            {
                _root.DeleteSubKeyTree(_firstAbsent, false);
                return;
            }
            // CreateSubKey also recreates the path if a test deleted it.
            using (RegistryKey key = _root.CreateSubKey(_path))
                Write(key, _node);
        }
    }
}
