/*
 * Tests what the upload and save actions rest on: the field dictionary the form builds from its
 * controls, the HTML page written from such a dictionary with an embedded screenshot, and the
 * output folder. Files go into a unique temp folder that a finally block deletes even when an
 * assertion fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using HostInfos2024;
using Lserv;
using Xunit;
using static HostInfos2024.Tests.FormHelpers;

namespace HostInfos2024.Tests
{
    /// <summary>
    /// The rules that Send via HTTPS and Save and open rest on.
    /// </summary>
    public class SendSaveTests
    {
        /// <summary>
        /// The form fills a dictionary supplied by the caller. This helper creates one, lets the
        /// form fill it and returns it.
        /// </summary>
        static Dictionary<string, string> PopulateInfos(Form_hostinfo form)
        {
            var infos = new Dictionary<string, string>();
            Call(form, "PopulateInfos", infos);
            return infos;
        }

        [Fact]
        public void PopulateInfos_puts_each_criterion_once_as_checked_with_the_identity_and_zz_Mailto_only_in_dev_mode()
        {
            // Out of dev mode, with only the email filled. The host type comes from the ambient
            // WMI_PRODUCTTYPE.
            using (Environment("STR_SANDBOX_DIR", null))
            using (var form = NewForm())
            {
                Get<TextBox>(form, "textBox_email").Text = "ann@acme.example";
                var infos = PopulateInfos(form);

                foreach (var criteria in AllCriteria())
                {
                    var isChecked = (bool)Call(form, "IsChecked", criteria);
                    // The checked state picks one of two key prefixes and the box text is the
                    // value, so no criterion is reported as both selected and unselected.
                    Assert.Equal(Box(form, criteria).Text, infos[(isChecked ? "SelectedCriteria_" : "UnselectedCriteria_") + criteria]);
                    Assert.False(infos.ContainsKey((isChecked ? "UnselectedCriteria_" : "SelectedCriteria_") + criteria));
                }
                // On a workstation, host name starts checked and ethernet unchecked, which fixes
                // the prefix each must get.
                Assert.Equal("SelectedCriteria_Field_Hostname", infos.Keys.First(key => key.EndsWith("_Field_Hostname")));
                Assert.Equal("UnselectedCriteria_Field_Eternet_Adress", infos.Keys.First(key => key.EndsWith("_Field_Eternet_Adress")));

                Assert.Equal(Get<TextBox>(form, "textBox_code").Text, infos["Lock_Code"]);
                Assert.Equal(Get<TextBox>(form, "textBox_selector").Text, infos["Lock_Selector"]);
                Assert.Equal("ann@acme.example", infos["Identity_Mail"]);
                Assert.Equal("Workstation", infos["Host_Type"]);
                // Identity and zz_ keys must exist even when their fields are empty.
                foreach (var key in new[] { "Identity_Name", "Identity_Organisation", "Identity_Country", "Identity_Infos", "zz_Date", "zz_Version" })
                {
                    Assert.True(infos.ContainsKey(key), key);
                }
                // With dev mode turned on for the same form, zz_Mailto appears holding the email.
                // The variable is therefore read each time PopulateInfos runs, not when the form
                // is created.
                Assert.False(infos.ContainsKey("zz_Mailto"));

                using (Environment("STR_SANDBOX_DIR", "sandbox"))
                {
                    Assert.Equal("ann@acme.example", PopulateInfos(form)["zz_Mailto"]);
                }
            }
        }

        [Fact]
        public void save_to_html_file_writes_the_groups_and_keys_in_order_escaped_with_the_screenshot()
        {
            var folder = Path.Combine(Path.GetTempPath(), "HostInfos2024.Tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                using (var form = NewForm())
                {
                    var png = Path.Combine(folder, "HostInfos.png");
                    var html = Path.Combine(folder, "HostInfos-test.html");
                    // Writes the form's image to the PNG path; save_to_html_file embeds it below.
                    Services.capture_snapshot(form, png);

                    // Keys are unsorted and one value holds markup and an ampersand, to exercise
                    // both ordering and escaping.
                    var infos = new Dictionary<string, string>
                    {
                        { "Lock_Code", "C0DE" },
                        { "Identity_Name", "<b>Ann & Bob</b>" },
                        { "Identity_Country", "France" },
                        { "Host_Type", "Server" },
                    };
                    Services.save_to_html_file(infos, png, html);
                    var page = File.ReadAllText(html);

                    Assert.DoesNotContain("@@", page);
                    // Reads group cells and prompt cells in page order. A key's group is its text
                    // before the first underscore, and groups and keys both come out sorted. For
                    // example, Host_Type falls under Host, which comes before Identity.
                    var prompts = Regex.Matches(page, "<td class=\"(group group_|prompt\">)([^\"<]+)")
                                       .Cast<Match>().Select(match => match.Groups[2].Value).ToArray();
                    Assert.Equal(new[] { "Host", "Host_Type", "Identity", "Identity_Country", "Identity_Name", "Lock", "Lock_Code" }, prompts);
                    // <, > and & in a value are written as HTML entities.
                    Assert.Contains("<td>&lt;b&gt;Ann &amp; Bob&lt;/b&gt;</td>", page);

                    var base64 = Regex.Match(page, "<img alt=\"Screenshot\" src=\"data:image/png;base64,([^\"]+)\"").Groups[1].Value;
                    // Decodes the embedded base64 PNG. Its size equals form.Bounds.Size, so the
                    // image covers the whole window, border included, not just the client area.
                    using (var image = new Bitmap(new MemoryStream(Convert.FromBase64String(base64))))
                    {
                        Assert.Equal(form.Bounds.Size, image.Size);
                    }
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void GetOrCreateFolder_creates_the_HostInfos_folder_under_the_given_path()
        {
            // The parent is not created first, so GetOrCreateFolder must create missing parents as
            // well.
            var parent = Path.Combine(Path.GetTempPath(), "HostInfos2024.Tests-" + Guid.NewGuid().ToString("N"));
            try
            {
                using (var form = NewForm())
                {
                    var folder = (string)Call(form, "GetOrCreateFolder", parent);

                    Assert.Equal(Path.Combine(parent, "HostInfos"), folder);
                    Assert.True(Directory.Exists(folder));
                    // A second call on the existing folder returns the same path without failing.
                    Assert.Equal(folder, (string)Call(form, "GetOrCreateFolder", parent));
                }
            }
            finally
            {
                // Recursive delete also removes the HostInfos folder inside.
                Directory.Delete(parent, true);
            }
        }
    }
}
