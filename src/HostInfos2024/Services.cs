/*
 * Collects and formats host information for reporting. The host type comes from a WMI query of
 * Win32_OperatingSystem, and development mode comes from an environment variable. A string-keyed
 * dictionary is rendered as a URL query, a sorted text listing or an HTML report. The report fills
 * two placeholders in a resource template: one with a table grouped by key prefix, the other with
 * a screenshot file inlined as a base64 PNG data URI, such as one written by capture_snapshot.
 */
using System;
using System.Linq;
using System.Management;
using System.Text;
using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;

namespace HostInfos2024
{
    public static class Services
    {
        public enum Host_Type
        {
            Host_Server = 0,
            Host_Workstation = 1,
            Host_Unknown = 2
        }

        public static bool is_dev_mode()
        {
            // True whenever the variable exists; its value is not examined.
            return null != Environment.GetEnvironmentVariable("STR_SANDBOX_DIR");
        }
        
        public static Host_Type get_host()
        {
            // https://learn.microsoft.com/en-us/windows/win32/cimwin32prov/win32-operatingsystem
            // enum Product_Options: uint32
            // VER_NT_WORKSTATION = 1,
            // VER_NT_DOMAIN_CONTROLLER = 2,
            // VER_NT_SERVER = 3

            using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem"))
            using (var results = searcher.Get())
            {
                // Exactly one operating-system instance is expected; zero or several give
                // Host_Unknown.
                if (1 != results.Count)
                {
                    return Host_Type.Host_Unknown;
                }

                foreach (ManagementObject dev in results.OfType<ManagementObject>())
                {
                    // ProductType is mapped as in the comment above: 1 is a workstation, while 2
                    // and 3 both count as server. The loop returns on its first element.
                    uint productType = (uint)dev.GetPropertyValue("ProductType");

                    switch ( productType )
                    {
                        case 1:
                            return Host_Type.Host_Workstation;
                        case 2:
                            return Host_Type.Host_Server;
                        case 3:
                            return Host_Type.Host_Server;
                        default:
                            return Host_Type.Host_Unknown;
                    }
                }
            }

            // Reached only when the single result is not a ManagementObject.
            return Host_Type.Host_Unknown;
        }

        public static bool is_email_valid(string email)
        {
            string unreserved = "[-a-zA-Z0-9!#$%&'*+\\/=?^_`{|}~]";
            string atom = "([a-z0-9]([-a-z0-9]*[a-z0-9]+)?)";
            Regex regex = new Regex("^" + unreserved + "+" + "(\\." + unreserved + "+)*" + "@" + "(" + atom + "{1,63}\\.)+" + atom + "{2,63}" + "$");
            return regex.IsMatch(email);
        }

        // https://stackoverflow.com/questions/605319/taking-a-screenshot-of-a-panel
        public static void capture_snapshot(Form_hostinfo form, string png_file)
        {
            using (Bitmap bitmap = new Bitmap(form.Bounds.Width, form.Bounds.Height))
            {
                // The bitmap is sized from the form's bounds, so the drawn rectangle fills it
                // exactly.
                form.DrawToBitmap(bitmap, new Rectangle(0, 0, form.Width, form.Height));
                bitmap.Save(png_file, ImageFormat.Png);
            }
        }

        public static string to_url_http(Dictionary<string, string> infos)
        {
            string location = "https://www.vendor.example/appls";

            // Development mode switches to the test location.
            if (is_dev_mode())
            {
                // Test php code only available in the wamp windows server
                location = "http://vt-wamp.dmz.vendor.example/test/appls";
            }

            StringBuilder builder = new StringBuilder();

            foreach (KeyValuePair<string, string> entry in infos)
            {
                // Each pair gets a leading "&", so the query begins "?&"; values are URL-encoded
                // but keys are not. For {"os": "Win 10"} the result ends
                // "on_wechoid.php?&os=Win+10", and an empty dictionary leaves a bare "?".
                builder.Append( "&" + entry.Key + "=" + WebUtility.UrlEncode(entry.Value));
            }

            return string.Format("{0}/{1}?{2}", location, "on_wechoid.php", builder.ToString());
        }

        public static string to_mail_content(Dictionary<string, string> infos)
        {
            List<string> keys = new List<string>();
            StringBuilder builder = new StringBuilder();

            foreach (KeyValuePair<string, string> entry in infos)
            {
                keys.Add(entry.Key + " : [" + entry.Value + "]");
            }

            // Whole lines are sorted, which orders them by key since each line starts with its
            // key: {b:2, a:1} gives "a : [1]" then "b : [2]".
            keys.Sort();

            foreach (string key in keys)
            {
                builder.Append(key + Environment.NewLine);
            }

            return builder.ToString();
        }

        private static string to_html(Dictionary<string, string> infos)
        {
            List<string> keys = new List<string>();
            List<string> groups = new List<string>();

            foreach (string key in infos.Select(info => info.Key))
            {
                keys.Add(key);
                // The group is the text before the first underscore; for example, "Net_Mac" gives
                // "Net". A key without an underscore makes IndexOf return -1, and Substring then
                // throws.
                string group = key.Substring(0, key.IndexOf("_"));
                if (!groups.Contains(group))
                {
                    groups.Add(group);
                }
            }

            keys.Sort();
            groups.Sort();

            var doc = new XmlDocument();
            doc.LoadXml("<div></div>");
            var table = doc.CreateElement("table");
            doc.DocumentElement.AppendChild(table);
            table.SetAttribute("class", "infos");

            foreach (string group in groups)
            {
                var tr = doc.CreateElement("tr");
                table.AppendChild(tr);

                var td = doc.CreateElement("td");
                tr.AppendChild(td);
                td.SetAttribute("class", "group group_" + group);
                td.SetAttribute("colspan", "2");
                td.InnerText = group;

                foreach (string key in keys)
                {
                    // Groups contain no underscore, so a key matches only the group taken from its
                    // own prefix, and each key appears under exactly one header row.
                    if (key.StartsWith(group + "_"))
                    {
                        var trp = doc.CreateElement("tr");
                        table.AppendChild(trp);

                        var tdp = doc.CreateElement("td");
                        trp.AppendChild(tdp);
                        tdp.SetAttribute("class", "prompt");
                        tdp.InnerText = key;

                        var tdi = doc.CreateElement("td");
                        trp.AppendChild(tdi);
                        // InnerText escapes markup, so values are shown as plain text.
                        tdi.InnerText = infos[key];
                    }
                }
            }

            return doc.InnerXml;
        }
        
        private static string to_html(string snapshot)
        {
            var doc = new XmlDocument();

            doc.LoadXml("<div></div>");
            doc.DocumentElement.SetAttribute("class", "screenshot");

            var obj = doc.CreateElement("img");
            doc.DocumentElement.AppendChild(obj);
            obj.SetAttribute("alt", "Screenshot");

            using (var ms = new System.IO.MemoryStream())
            using (System.Drawing.Image img = new System.Drawing.Bitmap(snapshot))
            {
                // The image file is decoded and re-encoded as PNG in memory, whatever format it
                // was stored in, then inlined as base64.
                img.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                // https://developer.mozilla.org/en-US/docs/Web/HTTP/Basics_of_HTTP/Data_URIs
                obj.SetAttribute("src", "data:image/png;base64," + Convert.ToBase64String(ms.ToArray()));
            }

            return doc.InnerXml;
        }

        public static void save_to_html_file(Dictionary<string, string> infos, string snapshot, string html_file)
        {
            string template_infos = @"@@INFOS@@";
            string template_screenshot = @"@@SCREENSHOT@@";

            StringBuilder builder = new StringBuilder(Properties.Resources.template);

            // StringBuilder.Replace substitutes every occurrence of each placeholder; both
            // fragments are built even if the template lacks a placeholder.
            builder.Replace(template_infos, to_html(infos));
            builder.Replace(template_screenshot, to_html(snapshot));

            System.IO.File.WriteAllText(html_file, builder.ToString());
        }

        public static string get_label_date()
        {
            // Local date as four-digit year, month and day joined by hyphens.
            return DateTime.Today.ToString("yyyy-MM-dd");
        }
    }
}
