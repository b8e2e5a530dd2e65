// Stand-in for Android.Content.Res.Resources: the app's resources by id (files under the head's Resources/) and the screen's metrics.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        /// <summary>
        /// The one app runs on one screen, so every context shares these.
        /// </summary>
        public static Resources System { get; } = new Resources();

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();

        /// <summary>
        /// Inflates drawable XML (layer-list, shape) named by the id in the app's Resource.Drawable.
        /// </summary>
        public Drawable GetDrawable(int id, Theme theme) => Inflate(XElement.Load(GetFile(id, "drawable")));

        internal string GetFile(int id, string type)
        {
            var name = ResourceIdManager.AppResource?.GetNestedType(char.ToUpperInvariant(type[0]) + type.Substring(1))?.GetFields()
                .FirstOrDefault(f => f.IsLiteral && (int)f.GetRawConstantValue() == id)?.Name;
            var folder = global::System.IO.Path.Combine(AppFolder, "Resources", type);
            var file = name == null || !Directory.Exists(folder) ? null : Directory.GetFiles(folder, name + ".*").FirstOrDefault();
            return file ?? throw new NotFoundException($"Resource ID #0x{id:x}");
        }

        internal static string AppFolder => global::System.IO.Path.GetDirectoryName(ResourceIdManager.AppResource.Assembly.Location);

        /// <summary>
        /// Only layer-list and shape are inflated here, and any other drawable tag that Android
        /// knows throws.
        /// </summary>
        private Drawable Inflate(XElement element)
        {
            if (element.Name.LocalName == "layer-list")
            {
                var layers = new LayerDrawable();
                foreach (var item in element.Elements("item"))
                {
                    var id = (string)item.Attribute(AndroidNs + "id");
                    var idValue = id == null ? -1 : (int)ResourceIdManager.AppResource.GetNestedType("Id").GetField(id.Substring(id.IndexOf('/') + 1)).GetRawConstantValue();
                    layers.AddLayer(idValue, Inflate(item.Elements().First()), Dp(item, "height"), (string)item.Attribute(AndroidNs + "gravity") == "bottom");
                }
                return layers;
            }
            if (element.Name.LocalName == "shape")
            {
                var shape = new GradientDrawable();
                // Of a shape, only the solid colour and the stroke's width and colour are read, so
                // corners, gradients and padding are ignored.
                var solid = element.Element("solid");
                if (solid != null)
                {
                    shape.SetColor((int)ParseColor(solid));
                }
                var stroke = element.Element("stroke");
                if (stroke != null)
                {
                    shape.SetStroke(Dp(stroke, "width"), ParseColor(stroke));
                }
                return shape;
            }
            throw new NotFoundException($"Drawable <{element.Name.LocalName}> is not known");
        }

        private int Dp(XElement element, string attribute)
        {
            var value = (string)element.Attribute(AndroidNs + attribute);
            // Only dp or unitless values parse here, whereas Android also accepts units such as px
            // or sp.
            return value == null ? 0 : (int)(float.Parse(value.Replace("dp", ""), global::System.Globalization.CultureInfo.InvariantCulture) * DisplayMetrics.Density);
        }

        private static Color ParseColor(XElement element)
        {
            var hex = ((string)element.Attribute(AndroidNs + "color")).TrimStart('#');
            // Only #RRGGBB and #AARRGGBB are handled, not Android's #RGB, #ARGB or @color
            // references.
            return new Color(unchecked((int)Convert.ToUInt32(hex.Length == 6 ? "FF" + hex : hex, 16)));
        }

        public class Theme
        {
        }

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }
}
