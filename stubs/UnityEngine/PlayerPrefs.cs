// Stand-in for the Unity engine: saved whole numbers by key, written by Save to a plain file of
// "key<TAB>value" lines that the next start reads back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static string file = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "unity3d", "PlayerPrefs.txt");
		static SortedDictionary<string, int> values;

		/// <summary>The file the values are read from and saved to; setting it reads them anew.</summary>
		public static string path {
			get { return file; }
			set { file = value; values = null; }
		}

		public static IDictionary<string, int> all {
			get {
				if (values == null) {
					values = new SortedDictionary<string, int> ();
					if (File.Exists (file))
						foreach (string[] pair in File.ReadAllLines (file).Select (l => l.Split ('\t')).Where (p => p.Length == 2))
							values[pair[0]] = int.Parse (pair[1]);
				}
				return values;
			}
		}

		public static int GetInt (string key)
		{
			int value;
			return all.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			all[key] = value;
		}

		public static void DeleteKey (string key)
		{
			all.Remove (key);
		}

		public static void Save ()
		{
			Directory.CreateDirectory (Path.GetDirectoryName (Path.GetFullPath (file)));
			File.WriteAllLines (file, all.Select (p => p.Key + "\t" + p.Value));
		}
	}
}
