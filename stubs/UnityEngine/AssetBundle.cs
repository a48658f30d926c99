// Stands in for Unity's UnityEngine.AssetBundle over plain folders: a bundle is a folder of plain
// assets. A GameObject asset is a view file <name>.json (see ViewReader), a TextAsset is the bytes of
// any file of that name, and a Sprite, Texture or AudioClip is a blank placeholder (art is not shipped).
// The same asset object is handed out again for the same name until Unload.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        private readonly string folder;
        private readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        private AssetBundle(string folder)
        {
            this.folder = folder;
            name = Path.GetFileName(folder.TrimEnd('/', '\\'));
        }

        public static AssetBundle LoadFromFile(string path)
        {
            if (!Directory.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            return new AssetBundle(path);
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return LoadAsset(name, typeof(T)) as T;
        }

        private Object LoadAsset(string name, Type type)
        {
            string key = type.FullName + ":" + name.ToLowerInvariant();
            Object asset;
            if (loaded.TryGetValue(key, out asset) && !IsNull(asset))
            {
                return asset;
            }
            asset = Read(name, type);
            if (asset != null)
            {
                loaded[key] = asset;
            }
            return asset;
        }

        public T[] LoadAllAssets<T>() where T : Object
        {
            List<T> list = new List<T>();
            foreach (Object asset in LoadAllAssets(typeof(T)))
            {
                list.Add((T)asset);
            }
            return list.ToArray();
        }

        /// <summary>
        /// Every file yields an asset for any type but GameObject, so LoadAllAssets of Sprite,
        /// Texture, AudioClip or TextAsset returns one per file of any kind, unlike Unity, which
        /// returns only assets of that type.
        /// </summary>
        private Object[] LoadAllAssets(Type type)
        {
            List<Object> list = new List<Object>();
            foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
            {
                if (type == typeof(GameObject) && !file.EndsWith(".json", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                Object asset = LoadAsset(Path.GetFileName(file), type);
                if (asset != null)
                {
                    list.Add(asset);
                }
            }
            return list.ToArray();
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                foreach (Object asset in loaded.Values)
                {
                    asset.destroyed = true;
                }
            }
            loaded.Clear();
            destroyed = true;
        }

        /// <summary>
        /// A Sprite, Texture or AudioClip placeholder is made for any name, even one with no file
        /// in the folder, unlike Unity, which returns null for a name not in the bundle.
        /// </summary>
        private Object Read(string name, Type type)
        {
            string baseName = Path.GetFileNameWithoutExtension(name);
            if (type == typeof(Sprite))
            {
                return new Sprite { name = baseName };
            }
            if (type == typeof(Texture) || type == typeof(Texture2D))
            {
                return new Texture2D { name = baseName };
            }
            if (type == typeof(AudioClip))
            {
                return new AudioClip { name = baseName };
            }
            if (type == typeof(GameObject) || type == typeof(Object))
            {
                string view = FindFile(name, ".json");
                if (view != null)
                {
                    return ViewReader.Read(view);
                }
                if (type == typeof(GameObject))
                {
                    return null;
                }
            }
            if (type == typeof(TextAsset) || type == typeof(Object))
            {
                string file = FindFile(name, null);
                return file == null ? null : new TextAsset(baseName, File.ReadAllBytes(file));
            }
            return null;
        }

        // 按资源名找文件: 先比完整文件名, 再比去掉扩展名的文件名, 不分大小写
        private string FindFile(string name, string extension)
        {
            string fileName = Path.GetFileName(name);
            string baseName = Path.GetFileNameWithoutExtension(name);
            string byBase = null;
            foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
            {
                if (extension != null && !file.EndsWith(extension, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                string candidate = Path.GetFileName(file);
                if (string.Equals(candidate, fileName, StringComparison.OrdinalIgnoreCase))
                {
                    return file;
                }
                if (byBase == null && string.Equals(Path.GetFileNameWithoutExtension(candidate), baseName, StringComparison.OrdinalIgnoreCase))
                {
                    byBase = file;
                }
            }
            return byBase;
        }
    }
}
