using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;

namespace Reports
{
    /// <summary>
    /// A page of HTML built from blocks and lines, shown in the web view or saved and shared
    /// </summary>
    internal class HtmlReport
    {
        private readonly string title;
        private readonly List<HtmlElement> elements = new List<HtmlElement>();
        private int? backgroundColor;

        /// <param name="title">Title of the page; none leaves it untitled</param>
        internal HtmlReport(string title)
        {
            this.title = title;
        }

        internal void Add(HtmlElement element)
        {
            if (element != null)
            {
                elements.Add(element);
            }
        }

        internal void AddLineBreak()
        {
            elements.Add(new HtmlBlock("<br/>"));
        }

        /// <summary>
        /// Background colour of the page as 0xRRGGBB; the text is drawn light on dark backgrounds and dark otherwise
        /// </summary>
        internal void SetBackgroundColor(int rgb)
        {
            backgroundColor = rgb & 0xFFFFFF;
        }

        internal string GetHtml()
        {
            var html = new StringBuilder();
            html.Append("<!DOCTYPE html>\n<html>\n<head>\n<meta charset=\"utf-8\"/>\n");
            html.Append("<meta name=\"viewport\" content=\"width=device-width, initial-scale=1\"/>\n");
            if (!string.IsNullOrEmpty(title))
            {
                html.Append("<title>").Append(WebUtility.HtmlEncode(title)).Append("</title>\n");
            }
            html.Append("</head>\n");
            if (backgroundColor.HasValue)
            {
                int rgb = backgroundColor.Value;
                html.AppendFormat(CultureInfo.InvariantCulture, "<body style=\"background-color:#{0:X6};color:{1}\">\n", rgb, IsDark(rgb) ? "#FFFFFF" : "#000000");
            }
            else
            {
                html.Append("<body>\n");
            }
            if (!string.IsNullOrEmpty(title))
            {
                html.Append("<h1>").Append(WebUtility.HtmlEncode(title)).Append("</h1>\n");
            }
            foreach (HtmlElement element in elements)
            {
                element.WriteTo(html);
            }
            html.Append("\n</body>\n</html>\n");
            return html.ToString();
        }

        private static bool IsDark(int rgb)
        {
            int r = (rgb >> 16) & 0xFF;
            int g = (rgb >> 8) & 0xFF;
            int b = rgb & 0xFF;
            return (299 * r + 587 * g + 114 * b) / 1000 < 128;
        }
    }

    /// <summary>
    /// Part of an <see cref="HtmlReport"/>, given as markup
    /// </summary>
    internal abstract class HtmlElement
    {
        private readonly string markup;

        protected HtmlElement(string markup)
        {
            this.markup = markup ?? string.Empty;
        }

        protected string Markup
        {
            get { return markup; }
        }

        internal abstract void WriteTo(StringBuilder html);
    }

    /// <summary>
    /// Markup written into the page as it is, such as the opening or closing of a section
    /// </summary>
    internal class HtmlBlock : HtmlElement
    {
        internal HtmlBlock(string markup) : base(markup)
        {
        }

        internal override void WriteTo(StringBuilder html)
        {
            html.Append(Markup);
        }
    }

    /// <summary>
    /// Markup that stands on a line of its own in the page, such as a heading or a paragraph
    /// </summary>
    internal class HtmlLine : HtmlElement
    {
        internal HtmlLine(string markup) : base(markup)
        {
        }

        internal override void WriteTo(StringBuilder html)
        {
            html.Append('\n').Append(Markup).Append('\n');
        }
    }
}
