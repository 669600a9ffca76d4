// Stand-in for the DevExpress WinForms controls (a paid library not available here): appearance,
// text options, formatting and drawing helpers used by the grid and editors.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        Default,
        True,
        False
    }

    public enum FormatType
    {
        None,
        DateTime
    }

    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    public enum VertAlignment
    {
        Default,
        Top,
        Center,
        Bottom
    }

    public enum WordWrap
    {
        Default,
        NoWrap,
        Wrap
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }

        public VertAlignment VAlignment { get; set; }

        public WordWrap WordWrap { get; set; }

        internal StringFormat CreateStringFormat(bool wrap)
        {
            StringFormat format = new StringFormat();
            format.Alignment = HAlignment == HorzAlignment.Center ? StringAlignment.Center
                : HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            format.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near
                : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (!wrap)
            {
                format.FormatFlags |= StringFormatFlags.NoWrap;
                format.Trimming = StringTrimming.EllipsisCharacter;
            }
            return format;
        }
    }

    public class AppearanceOptions
    {
        public bool UseForeColor { get; set; }

        public bool UseBackColor { get; set; }

        public bool UseFont { get; set; }

        public bool UseTextOptions { get; set; }

        public bool UseImage { get; set; }
    }

    public class AppearanceObject
    {
        public AppearanceObject()
        {
            Options = new AppearanceOptions();
            TextOptions = new TextOptions();
        }

        public Color ForeColor { get; set; }

        public Color BackColor { get; set; }

        public Color BackColor2 { get; set; }

        public Font Font { get; set; }

        public AppearanceOptions Options { get; private set; }

        public TextOptions TextOptions { get; private set; }

        public void DrawString(GraphicsCache cache, string text, Rectangle bounds)
        {
            using (Brush brush = new SolidBrush(Options.UseForeColor ? ForeColor : SystemColors.ControlText))
            {
                DrawString(cache, text, bounds, brush);
            }
        }

        public void DrawString(GraphicsCache cache, string text, Rectangle bounds, Brush brush)
        {
            using (StringFormat format = TextOptions.CreateStringFormat(TextOptions.WordWrap == WordWrap.Wrap))
            {
                cache.Graphics.DrawString(text, Font ?? Control.DefaultFont, brush, bounds, format);
            }
        }

        // Layers come highest priority first; a layer counts for a property only when its Use flag is set.
        internal static AppearanceObject Combine(params AppearanceObject[] layers)
        {
            AppearanceObject result = new AppearanceObject();
            for (int i = layers.Length - 1; i >= 0; i--)
            {
                AppearanceObject layer = layers[i];
                if (layer.Options.UseFont && layer.Font != null)
                {
                    result.Font = layer.Font;
                    result.Options.UseFont = true;
                }
                if (layer.Options.UseForeColor)
                {
                    result.ForeColor = layer.ForeColor;
                    result.Options.UseForeColor = true;
                }
                if (layer.Options.UseBackColor)
                {
                    result.BackColor = layer.BackColor;
                    result.BackColor2 = layer.BackColor2;
                    result.Options.UseBackColor = true;
                }
                if (layer.Options.UseTextOptions)
                {
                    if (layer.TextOptions.HAlignment != HorzAlignment.Default)
                        result.TextOptions.HAlignment = layer.TextOptions.HAlignment;
                    if (layer.TextOptions.VAlignment != VertAlignment.Default)
                        result.TextOptions.VAlignment = layer.TextOptions.VAlignment;
                    if (layer.TextOptions.WordWrap != WordWrap.Default)
                        result.TextOptions.WordWrap = layer.TextOptions.WordWrap;
                    result.Options.UseTextOptions = true;
                }
            }
            return result;
        }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }

        public string FormatString { get; set; }

        internal string GetDisplayText(object value)
        {
            if (value == null || value is DBNull)
                return string.Empty;
            if (!string.IsNullOrEmpty(FormatString))
            {
                if (FormatString.Contains("{0"))
                    return string.Format(CultureInfo.CurrentCulture, FormatString, value);
                IFormattable formattable = value as IFormattable;
                if (formattable != null)
                    return formattable.ToString(FormatString, CultureInfo.CurrentCulture);
            }
            return value.ToString();
        }
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; private set; }
    }
}

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; private set; }
    }
}

namespace DevExpress.Utils
{
    public class AppearanceDefault
    {
        public AppearanceDefault(Color foreColor, Color backColor, Color borderColor, Color backColor2, System.Drawing.Drawing2D.LinearGradientMode gradientMode)
        {
            ForeColor = foreColor;
            BackColor = backColor;
        }

        public Color ForeColor { get; private set; }

        public Color BackColor { get; private set; }
    }

    public static class AppearanceHelper
    {
        public static void Apply(AppearanceObject appearance, AppearanceDefault appearanceDefault)
        {
            appearance.ForeColor = appearanceDefault.ForeColor;
            appearance.BackColor = appearanceDefault.BackColor;
            appearance.Options.UseForeColor = true;
            appearance.Options.UseBackColor = true;
        }
    }
}
