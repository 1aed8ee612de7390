/*
 * Builds the form as Program does and uses FormHelpers' reflection to check three things. First,
 * that host type, checked criteria, selector text and lock code stay consistent. Second, that the
 * identity fields gate sending and saving. Third, that tooltips follow the mouse. Tests scope
 * STR_SANDBOX_DIR, which switches dev mode, and WMI_PRODUCTTYPE, which sets the host type. Each
 * form is disposed before its variables are restored. Tests that set neither variable run with
 * whatever the process environment holds.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using HostInfos2024;
using Lserv;
using Xunit;
using static HostInfos2024.Tests.FormHelpers;

namespace HostInfos2024.Tests
{
    /// <summary>
    /// The form as Program creates it, with the licensing library and WMI stand-ins, under Xvfb.
    /// </summary>
    public class FormTests
    {
        /// <summary>
        /// Sums the bits of criteria that are checked and have a readable library value ("???"
        /// marks one that could not be read). The result is the selector the form should show.
        /// Example: if the only checked, readable criteria have bits 0x04 and 0x800, the expected
        /// selector is 0x804.
        /// </summary>
        static uint CheckedBitsWithValue(Form_hostinfo form)
        {
            return (uint)AllCriteria()
                .Where(criteria => (bool)Call(form, "IsChecked", criteria)
                                   && Lserv.Lserv.to_string_machine_value(criteria) != "???")
                .Sum(criteria => Lserv.Lserv.to_vls(criteria));
        }

        /// <summary>
        /// Checks checked state and enabled state separately, because a criterion can be unchecked
        /// yet enabled, as after a host-type switch.
        /// </summary>
        static void AssertCriterion(Form_hostinfo form, string name, bool isChecked, bool isEnabled)
        {
            var box = Get<CheckBox>(form, "checkBox_" + name);
            Assert.Equal(isChecked, box.Checked);
            Assert.Equal(isEnabled, box.Enabled);
        }

        [Fact]
        public void start_on_a_workstation_shows_the_library_values_read_only_and_the_computed_code()
        {
            // Clearing STR_SANDBOX_DIR leaves dev mode, so every box must be read-only. Clearing
            // WMI_PRODUCTTYPE makes the operating-system query report ProductType 1, a
            // workstation.
            using (Environment("STR_SANDBOX_DIR", null))
            using (Environment("WMI_PRODUCTTYPE", null))
            using (var form = NewForm())
            {
                // The form is shown because a control's Visible reads false until its form is
                // visible. The label and panel assertions below depend on this.
                form.Show();
                foreach (var criteria in AllCriteria())
                {
                    Assert.Equal(Lserv.Lserv.to_string_machine_value(criteria), Box(form, criteria).Text);
                    Assert.True(Box(form, criteria).ReadOnly);
                }
                // Ties the host-name value to the machine name the runtime itself reports.
                Assert.Equal(System.Environment.MachineName, Box(form, Lock_Criteria_Type.Field_Hostname).Text);

                Assert.True(Get<RadioButton>(form, "radioButton_standalone_workstation").Checked);
                AssertCriterion(form, "ethernet", false, false);
                AssertCriterion(form, "hd_serial", false, false);
                AssertCriterion(form, "cpu_info", true, true);

                // The code must be neither empty nor "???". This only holds if at least one
                // checked criterion yields a value on the machine running the test.
                Assert.Equal(Lserv.Lserv.ulong_to_string(CheckedBitsWithValue(form)), Get<TextBox>(form, "textBox_selector").Text);
                Assert.NotEqual("", Get<TextBox>(form, "textBox_code").Text);
                Assert.NotEqual("???", Get<TextBox>(form, "textBox_code").Text);

                // The date label uses the fixed yyyy-MM-dd format, so it is compared with today's
                // date in that format.
                Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), Get<Label>(form, "label_date").Text);
                Assert.Equal("r124576", Get<Label>(form, "label_version").Text);
                // No identity field has been filled yet, so the warning and name panel are visible
                // and both action buttons stay disabled.
                Assert.True(Get<Label>(form, "label_warning").Visible);
                Assert.True(Get<Panel>(form, "panel_name").Visible);
                Assert.False(Get<Button>(form, "button_send_http").Enabled);
                Assert.False(Get<Button>(form, "button_save_open").Enabled);
            }
        }

        [Fact]
        public void start_on_a_server_checks_licence_server_and_drops_cpu_info_and_hard_disk_serial()
        {
            // ProductType 3 is read as a server. The form starts with licence server checked,
            // ethernet checked, and cpu_info and hd_serial both unchecked and disabled.
            using (Environment("WMI_PRODUCTTYPE", "3"))
            using (var form = NewForm())
            {
                Assert.True(Get<RadioButton>(form, "radioButton_licence_server").Checked);
                Assert.False(Get<RadioButton>(form, "radioButton_standalone_workstation").Checked);
                AssertCriterion(form, "cpu_info", false, false);
                AssertCriterion(form, "hd_serial", false, false);
                AssertCriterion(form, "ethernet", true, true);
                Assert.Equal(Lserv.Lserv.ulong_to_string(CheckedBitsWithValue(form)), Get<TextBox>(form, "textBox_selector").Text);
            }
        }

        [Fact]
        public void switching_the_host_type_enables_and_disables_the_criteria_and_recomputes_the_code()
        {
            using (Environment("WMI_PRODUCTTYPE", null))
            using (var form = NewForm())
            {
                var workstationCode = Get<TextBox>(form, "textBox_code").Text;

                // Setting one radio button clears the other in the same container and raises the
                // form's change handlers. These re-derive criteria, selector and code with no
                // explicit call.
                Get<RadioButton>(form, "radioButton_licence_server").Checked = true;
                Assert.False(Get<RadioButton>(form, "radioButton_standalone_workstation").Checked);
                AssertCriterion(form, "cpu_info", false, false);
                // After a switch, ethernet becomes available but stays unchecked, unlike a server
                // start where it is checked. Switching therefore does not reapply the start
                // defaults.
                AssertCriterion(form, "ethernet", false, true);
                Assert.Equal(Lserv.Lserv.ulong_to_string(CheckedBitsWithValue(form)), Get<TextBox>(form, "textBox_selector").Text);
                // cpu_info left the selector, so the code must change too.
                Assert.NotEqual(workstationCode, Get<TextBox>(form, "textBox_code").Text);

                Get<RadioButton>(form, "radioButton_standalone_workstation").Checked = true;
                // Switching back re-enables cpu_info but leaves it unchecked, so the user must
                // turn it on again.
                AssertCriterion(form, "cpu_info", false, true);
                AssertCriterion(form, "ethernet", false, false);
                AssertCriterion(form, "hd_serial", false, false);
            }
        }

        [Fact]
        public void unchecking_every_criterion_gives_selector_zero_and_an_empty_code()
        {
            using (var form = NewForm())
            {
                // Checked can be set even on a disabled checkbox. Each change recomputes, and once
                // every bit is gone the selector reads 0x0 and the code is empty.
                foreach (var name in new[] { "disk_id", "host_name", "ethernet", "hd_serial", "cpu_info", "uuid" })
                {
                    Get<CheckBox>(form, "checkBox_" + name).Checked = false;
                }

                Assert.Equal("0x0", Get<TextBox>(form, "textBox_selector").Text);
                Assert.Equal("", Get<TextBox>(form, "textBox_code").Text);
            }
        }

        [Fact]
        public void in_dev_mode_an_edited_criterion_changes_the_code_and_the_library_value_brings_it_back()
        {
            // A non-empty STR_SANDBOX_DIR turns on dev mode, where criterion boxes are editable.
            using (Environment("STR_SANDBOX_DIR", "sandbox"))
            using (var form = NewForm())
            {
                var host = Box(form, Lock_Criteria_Type.Field_Hostname);
                var code = Get<TextBox>(form, "textBox_code");
                var libraryHost = host.Text;
                var startCode = code.Text;
                Assert.False(host.ReadOnly);

                uint selector;
                string libraryCode;
                // Asking the library directly for a code with the form's own selector must give
                // the text the form shows. At start, then, the form's code comes from the library
                // values.
                Lserv.Lserv.machine_id_to_lock_code((uint)Call(form, "ComputeSelector"), out selector, out libraryCode);
                Assert.Equal(libraryCode, startCode);

                host.Text = libraryHost + "-renamed";
                Assert.NotEqual(startCode, code.Text);
                Assert.NotEqual("", code.Text);

                // Upper- and lower-case hex for the disk id must give the same code, so the text
                // is read case-insensitively before it is used.
                Box(form, Lock_Criteria_Type.Field_Disk_Id).Text = "0x1234ABCD";
                var editedCode = code.Text;
                Box(form, Lock_Criteria_Type.Field_Disk_Id).Text = "0x1234abcd";
                Assert.Equal(editedCode, code.Text);

                // Putting both boxes back to their library values must restore the starting code,
                // so edits leave no state behind.
                Box(form, Lock_Criteria_Type.Field_Disk_Id).Text = Lserv.Lserv.to_string_machine_value(Lock_Criteria_Type.Field_Disk_Id);
                host.Text = libraryHost;
                Assert.Equal(startCode, code.Text);
            }
        }

        [Fact]
        public void valid_identity_fields_hide_the_warning_and_enable_send_and_save_but_a_bad_email_does_not()
        {
            using (var form = NewForm())
            {
                // Shown so that Visible on panels and the label reflects the real state.
                form.Show();
                Get<TextBox>(form, "textBox_name").Text = "Ann";
                Get<TextBox>(form, "textBox_organisation").Text = "Acme";
                Get<TextBox>(form, "textBox_country").Text = "France";
                Get<TextBox>(form, "textBox_more_infos").Text = "Lab";
                // The name is filled, so its panel hides. The address has no dot after @, so the
                // email panel, the warning and the disabled buttons remain.
                Get<TextBox>(form, "textBox_email").Text = "ann@acme";

                Assert.False(Get<Panel>(form, "panel_name").Visible);
                Assert.True(Get<Panel>(form, "panel_email").Visible);
                Assert.True(Get<Label>(form, "label_warning").Visible);
                Assert.False(Get<Button>(form, "button_send_http").Enabled);
                Assert.False(Get<Button>(form, "button_save_open").Enabled);

                // With every field valid, the warning hides and both buttons enable.
                Get<TextBox>(form, "textBox_email").Text = "ann@acme.example";
                Assert.False(Get<Panel>(form, "panel_email").Visible);
                Assert.False(Get<Label>(form, "label_warning").Visible);
                Assert.True(Get<Button>(form, "button_send_http").Enabled);
                Assert.True(Get<Button>(form, "button_save_open").Enabled);

                // Changing the country to "Fr" brings its panel back and disables sending again,
                // so each field change re-runs the whole check.
                Get<TextBox>(form, "textBox_country").Text = "Fr";
                Assert.True(Get<Panel>(form, "panel_country").Visible);
                Assert.False(Get<Button>(form, "button_send_http").Enabled);
            }
        }

        [Fact]
        public void criteria_show_their_value_as_tooltip_and_a_disabled_button_shows_its_tooltip_on_mouse_move()
        {
            using (var form = NewForm())
            {
                form.Show();
                var tooltip = Get<ToolTip>(form, "curr_tooltip");
                foreach (var criteria in AllCriteria())
                {
                    // Each criterion box carries its own text as its tooltip.
                    Assert.Equal(Box(form, criteria).Text, tooltip.GetToolTip(Box(form, criteria)));
                }

                var send = Get<Button>(form, "button_send_http");
                // The form's MouseMove handler is called directly with a point just inside the
                // disabled Send button. The form must record that button as the tooltip control
                // and give it a non-empty tooltip.
                Call(form, "Form_MouseMove", form, new MouseEventArgs(MouseButtons.None, 0, send.Left + 5, send.Top + 5, 0));
                Assert.Same(send, Get<Control>(form, "curr_tooltip_control"));
                Assert.NotEqual("", tooltip.GetToolTip(send));

                // A point near the bottom-left corner hits no tracked control, so the field is
                // cleared to null.
                Call(form, "Form_MouseMove", form, new MouseEventArgs(MouseButtons.None, 0, 2, form.ClientSize.Height - 2, 0));
                Assert.Null(Get<Control>(form, "curr_tooltip_control"));
            }
        }
    }
}
