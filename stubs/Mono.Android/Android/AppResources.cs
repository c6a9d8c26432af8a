// Stand-in for the resources an Android build packs into the app: here they are read from the
// app's own files (AndroidManifest.xml and Resources/, copied beside the app's assembly) and its
// Resource class, and what is missing fails as it would on a phone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content.Res;

namespace Android.Content
{
    internal static class AppResources
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

        /// <summary>
        /// Resources of the libraries the app's platform brings (Material Components' bottom
        /// navigation height, in dp), with ids of their own.
        /// </summary>
        static readonly Dictionary<string, (int id, float dp)> libraryDimensions = new Dictionary<string, (int, float)>
        {
            ["design_bottom_navigation_height"] = (0x7f0b0001, 56f),
        };

        /// <summary>
        /// The assembly holding the app's Resource class: the started activity's.
        /// </summary>
        internal static Assembly AppAssembly { get; set; }

        static string Root => AppContext.BaseDirectory;

        static readonly Lazy<XDocument> manifest = new Lazy<XDocument>(() => XDocument.Load(Path.Combine(Root, "AndroidManifest.xml")));

        static XDocument Manifest => manifest.Value;

        internal static string PackageName => (string)Manifest.Root.Attribute("package");

        internal static int Identifier(string type, string name)
        {
            if (type == "dimen" && libraryDimensions.TryGetValue(name, out var dimension))
                return dimension.id;
            return ResourceIds(type).TryGetValue(name, out int id) ? id : 0;
        }

        internal static float Dimension(int id)
        {
            foreach (var dimension in libraryDimensions.Values)
                if (dimension.id == id)
                    return dimension.dp;
            throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
        }

        /// <summary>
        /// The name of a resource id of the app's Resource class, such as "layout/webviewer".
        /// </summary>
        internal static string Name(int id)
        {
            foreach (string type in new[] { "layout", "id", "drawable", "style", "xml", "color" })
                foreach (var entry in ResourceIds(type))
                    if (entry.Value == id)
                        return type + "/" + entry.Key;
            throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
        }

        /// <summary>
        /// The XML file of a resource, as "layout/webviewer" gives Resources/layout/webviewer.xml.
        /// </summary>
        internal static XDocument Xml(string name)
        {
            string path = Path.Combine(Root, "Resources", name + ".xml");
            if (!File.Exists(path))
                throw new Resources.NotFoundException("File res/" + name + ".xml not found");
            return XDocument.Load(path);
        }

        /// <summary>
        /// A reference such as "@style/Theme.App.Starting" or "@drawable/icon" must name a
        /// resource of the app; file names match in any case, as the build lowercases them.
        /// </summary>
        internal static void Require(string reference)
        {
            if (string.IsNullOrEmpty(reference))
                return;
            string[] parts = reference.TrimStart('@').Split('/');
            string folder = Path.Combine(Root, "Resources");
            bool found = parts[0] == "style"
                ? Directory.GetFiles(Path.Combine(folder, "values"), "*.xml").Any(f => XDocument.Load(f).Root.Elements("style").Any(s => (string)s.Attribute("name") == parts[1]))
                : Directory.GetDirectories(folder, parts[0] + "*").Any(d => Directory.GetFiles(d).Any(f => string.Equals(Path.GetFileNameWithoutExtension(f), parts[1], StringComparison.OrdinalIgnoreCase)));
            if (!found)
                throw new Resources.NotFoundException("Resource " + reference + " not found");
        }

        /// <summary>
        /// The FileProvider of AndroidManifest.xml with this authority: the paths its meta-data
        /// names, as (tag, name, path) of its XML file.
        /// </summary>
        internal static IEnumerable<(string tag, string name, string path)> ProviderPaths(string authority)
        {
            XElement provider = Manifest.Descendants("provider").FirstOrDefault(p => (string)p.Attribute(android + "authorities") == authority);
            if (provider == null)
                throw new ArgumentException("Couldn't find meta-data for provider with authority " + authority);
            string resource = ((string)provider.Element("meta-data")?.Attribute(android + "resource"))?.TrimStart('@');
            return Xml(resource).Root.Elements().Select(e => (e.Name.LocalName, (string)e.Attribute("name"), (string)e.Attribute("path") ?? ""));
        }

        static Dictionary<string, int> ResourceIds(string type)
        {
            string nested = type == "dimen" ? "Dimension" : char.ToUpperInvariant(type[0]) + type.Substring(1);
            Type resource = AppAssembly?.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedTypes().Length > 0);
            Type ids = resource?.GetNestedType(nested);
            return ids == null ? new Dictionary<string, int>() : ids.GetFields().Where(f => f.IsLiteral).ToDictionary(f => f.Name, f => (int)f.GetRawConstantValue());
        }
    }
}
