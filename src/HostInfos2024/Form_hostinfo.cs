/*
 * Shows a dialog that collects a machine's locking criteria and the user's contact details,
 * derives a locking selector and code from the checked criteria through the Lserv library, and
 * lets the user either send everything by HTTP or save it as an HTML file with a screenshot. Each
 * criteria checkbox and text box change calls ComputeCode, which sums the checked criteria into a
 * selector, asks Lserv for the code and refreshes the read-only selector and code boxes. Contact
 * fields put a check or red image into hidden picture boxes, and ValidAllRequestedInfos reads
 * those images back to drive the red strips, the warning label and the two output buttons. The
 * initialized flag stays false until the constructor has filled every control, so events raised
 * during setup do not compute a code early. PopulateInfos flattens the form into one key/value
 * dictionary that both output paths use.
 */
using Lserv;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows;
using System.Windows.Forms;

namespace HostInfos2024
{
	/// <summary>
	/// Dialog whose constructor takes can_edit_criteria: when false the criteria boxes are
	/// read-only and are reloaded from the library's machine values, when true the user's typed
	/// values feed the code computation.
	/// </summary>
	public class Form_hostinfo: System.Windows.Forms.Form
	{
		////Constants
		private const string HelpURL = "https://www.torsavio.com/appls/redirect.php?target=wechoid2Help";
		////IHM Elements

		////Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public Form_hostinfo(bool can_edit_criteria)
		{
			// Order matters here: controls must exist before anything touches them, the host radio
			// button is set before the criteria text, and initialized becomes true only after all
			// six boxes are filled, so the CheckedChanged and TextChanged handlers fired along the
			// way reach ComputeCode while it still returns early.
			logger.Info("Form_hostinfo:start");
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			this.can_edit_criteria = can_edit_criteria;
			
			// The library is initialized before the loop below reads machine values from it and
			// before ComputeCode asks it for a code.
			Lserv.Lserv.initialize();
			////set controls according to settings
			switch (Services.get_host())
			{
				// Checking a radio button raises On_RadioButtonHostType_CheckedChanged, which also
				// marks the host info valid; the explicit Update_Criteria call then applies the
				// same criteria rules again.
				case Services.Host_Type.Host_Server:
					radioButton_licence_server.Checked = true;
					Update_Criteria(false);
					break;
					
				case Services.Host_Type.Host_Workstation:
					radioButton_standalone_workstation.Checked = true;
					Update_Criteria(true);
					break;
					
				// Any host type other than server or workstation stops construction with an
				// exception.
				default:
					throw new Exception();
			}
			
			////when no edit is allowed, we use records from lserv dll, otherwise we use data edited by the user
			var readonly_entry = !this.can_edit_criteria;
			
			foreach (Lock_Criteria_Type criteria in Enum.GetValues(typeof(Lock_Criteria_Type))) 
			{
				// In both modes the boxes start with the library's machine values; only the
				// ReadOnly flag differs, so in edit mode the user edits these starting values.
				SetEntry(criteria, Lserv.Lserv.to_string_machine_value(criteria));
				((TextBox)GetCriteriaTextBox(criteria)).ReadOnly = readonly_entry;
			}
			
			////initialization is finished
			initialized = true;
			
			////put the label of error into background
			panel_name.SendToBack();
			panel_email.SendToBack();
			panel_organisation.SendToBack();
			panel_country.SendToBack();
			panel_more_infos.SendToBack();
			
			////compute code and verify requested information from user
			ComputeCode();
			// ComputeCode runs before ValidAllRequestedInfos; at this point the contact fields are
			// empty and their images are still the designer's red bullet, so both output buttons
			// start disabled and every red strip shows.
			ValidAllRequestedInfos();
			
			label_date.Text = Services.get_label_date();
			label_version.Text = "r124576";
			
			////set tooltips
			foreach (Lock_Criteria_Type criteria in Enum.GetValues(typeof(Lock_Criteria_Type))) 
			{
				// Criteria tooltips copy the box text after ComputeCode, so they show the values
				// present when the form opened; later edits do not update them.
				Control ctrl = GetCriteriaTextBox(criteria);
				curr_tooltip.SetToolTip(ctrl, ctrl.Text);
			}
			
			curr_tooltip.SetToolTip(textBox_more_infos, "Any relevant information.");
			// Form_MouseMove reads these tooltips back to show them over the two output buttons
			// while they are disabled.
			curr_tooltip.SetToolTip(button_send_http, "Send directly information to licensing server via an HTTP request.");
			curr_tooltip.SetToolTip(button_save_open, "Save the information in a HTML file, then open the explorer.");
		}
		////Private Methods
		/// <summary>
		/// Get or create folder
		/// </summary>
		string GetOrCreateFolder(string path)
		{
			// Appends basename to the given folder, so a documents folder becomes
			// Documents\HostInfos; the folder is created when missing, and if it still does not
			// exist afterwards the given folder itself is returned, so callers get either the
			// subfolder or its parent.
			var dump_path = System.IO.Path.Combine (path, basename);
			
			if (!Directory.Exists(dump_path))
			{
				var info = Directory.CreateDirectory(dump_path);
				
				if (!info.Exists)
				{
					return path;
				}
			}
				
			return dump_path;
		}
		/// <summary>
		/// populate the given dictionary with information
		/// </summary>
		void PopulateInfos(Dictionary<string, string> infos)
		{
			// Each criteria adds exactly one key, prefixed Selected or Unselected by its checkbox,
			// with the text box content as value; Dictionary.Add throws on a repeated key, so the
			// caller must pass a fresh dictionary, as both button handlers do.
			foreach (Lock_Criteria_Type criteria in Enum.GetValues(typeof(Lock_Criteria_Type))) 
			{
				var control = GetCriteriaTextBox(criteria);
				
				if (IsChecked(criteria))
				{
					infos.Add("SelectedCriteria_"+criteria.ToString(), control.Text);
				}
				else
				{
					infos.Add("UnselectedCriteria_"+criteria.ToString(), control.Text);
				}
			}
			
			infos.Add("Lock_Selector", textBox_selector.Text);
			infos.Add("Lock_Code",     textBox_code.Text);
			infos.Add("Identity_Name",         textBox_name.Text);
			infos.Add("Identity_Mail",         textBox_email.Text);
			infos.Add("Identity_Organisation", textBox_organisation.Text);
			infos.Add("Identity_Country",      textBox_country.Text);
			infos.Add("Identity_Infos",        textBox_more_infos.Text);
			// Host type is read from the workstation radio button alone; anything not workstation
			// is reported as Server.
			infos.Add("Host_Type", radioButton_standalone_workstation.Checked ? "Workstation" : "Server");
			infos.Add("Host_Is_VM", "Unknown");
			infos.Add("zz_Date",    Services.get_label_date());
			infos.Add("zz_Version", "124576");
			
			////when we are in dev mode, add the mailto in email (http header dump mode)
			if (Services.is_dev_mode())
			{
				// In dev mode the entered email is also sent under zz_Mailto.
				infos.Add("zz_Mailto",  textBox_email.Text);
			}
		}
		/// <summary>
		/// Validity is read back from the hidden picture boxes: == on Image compares references, so
		/// a field counts as valid only when its image is the very img_ok instance that the text
		/// handlers assign.
		/// </summary>
		void ValidAllRequestedInfos()
		{
			////information are correct if they are valid
			var host_info_valid = pictureBox_host_info.Image == img_ok;
			var perso_info_valid = pictureBox_name.Image     == img_ok 
							  && pictureBox_email.Image      == img_ok 
							  && pictureBox_organisation.Image == img_ok 
							  && pictureBox_country.Image    == img_ok 
							  && pictureBox_more_infos.Image == img_ok;
			
			////update red panels
			panel_name.Visible         = pictureBox_name.Image     != img_ok;
			panel_email.Visible        = pictureBox_email.Image    != img_ok;
			panel_organisation.Visible = pictureBox_organisation.Image != img_ok;
			panel_country.Visible      = pictureBox_country.Image  != img_ok;
			panel_more_infos.Visible   = pictureBox_more_infos.Image != img_ok;
			
			////update warning label
			label_warning.Visible = !perso_info_valid;
			
			////save and altsend are availlable when both are valid
			button_send_http.Enabled = host_info_valid && perso_info_valid;
			// Both output buttons need the host type chosen and all five contact fields valid at
			// once.
			button_save_open.Enabled = host_info_valid && perso_info_valid;
		}
		////Getters and setters
		/// <summary>
		/// Get the text box that displays the criteria given
		/// </summary>
		/// <remarks>For Disk Id, it will return the widget <see cref="textBox_disk_id"/></remarks>
		Control GetCriteriaTextBox(Lock_Criteria_Type criteria)
		{
			// GetCriteriaTextBox, IsChecked and SetEntry map the same six criteria to their
			// controls; every loop over Enum.GetValues goes through them, so an enum value without
			// a case here makes the constructor throw.
			switch (criteria)
			{
				case Lock_Criteria_Type.Field_Disk_Id:        return textBox_disk_id;
				case Lock_Criteria_Type.Field_Cpu_Info:       return textBox_cpu_info;
				case Lock_Criteria_Type.Field_Eternet_Adress: return textBox_ethernet;
				case Lock_Criteria_Type.Field_Hard_Disk_Serial: return textBox_hd_serial;
				case Lock_Criteria_Type.Field_Hostname:       return textBox_host_name;
				case Lock_Criteria_Type.Field_Uuid:           return textBox_uuid;
				default: throw new Exception();
			}
		}
		/// <summary>
		/// Get the value of the checkbox that is given
		/// </summary>
		/// <remarks>For Disk Id, it will return the widget <see cref="checkBox_disk_id"/></remarks>
		bool IsChecked(Lock_Criteria_Type criteria)
		{
			// Reads the checkbox state, which Update_Criteria may have forced to false for
			// criteria the chosen host type does not allow.
			switch (criteria)
			{
				case Lock_Criteria_Type.Field_Disk_Id:          return checkBox_disk_id.Checked;
				case Lock_Criteria_Type.Field_Hostname:         return checkBox_host_name.Checked;
				case Lock_Criteria_Type.Field_Eternet_Adress:   return checkBox_ethernet.Checked;
				case Lock_Criteria_Type.Field_Hard_Disk_Serial: return checkBox_hd_serial.Checked;
				case Lock_Criteria_Type.Field_Cpu_Info:         return checkBox_cpu_info.Checked;
				case Lock_Criteria_Type.Field_Uuid:             return checkBox_uuid.Checked;
				default: throw new Exception();
			}
		}
		/// <summary>
		/// set the value for the given criteria
		/// </summary>
		/// <remarks>For Disk Id, it will use the widget <see cref="textBox_disk_id"/></remarks>
		void SetEntry(Lock_Criteria_Type criteria, string value)
		{
			// Setting a new Text raises that box's TextChanged handler, which calls ComputeCode;
			// that call does nothing until initialized is true.
			switch (criteria)
			{
				case Lock_Criteria_Type.Field_Disk_Id:        textBox_disk_id.Text = value; break;
				case Lock_Criteria_Type.Field_Hostname:       textBox_host_name.Text = value; break;
				case Lock_Criteria_Type.Field_Eternet_Adress: textBox_ethernet.Text = value; break;
				case Lock_Criteria_Type.Field_Hard_Disk_Serial: textBox_hd_serial.Text = value; break;
				case Lock_Criteria_Type.Field_Cpu_Info:       textBox_cpu_info.Text = value; break;
				case Lock_Criteria_Type.Field_Uuid:           textBox_uuid.Text = value; break;
				default: throw new Exception();
			}
		}
		/// <summary>
		/// compute the value of the selector
		/// </summary>
		uint ComputeSelector()
		{
			// The selector is the sum of Lserv.to_vls over the checked criteria, for example two
			// checked criteria whose to_vls values were 1 and 4 would give 5; with nothing checked
			// it stays 0.
			uint to_return = 0;
			
			foreach (Lock_Criteria_Type criteria in Enum.GetValues(typeof(Lock_Criteria_Type))) 
			{
				if (IsChecked(criteria)) 
				{
					to_return += Lserv.Lserv.to_vls(criteria);
				}
			}
			
			return to_return;
		}
		/// <summary>
		/// compute the locking code
		/// </summary>
		/// <remarks>in case we are not allowed to edit criteria, we use the library method
		/// else we use a new one. some wrapping is used to adapt types.</remarks>
		void machine_id_to_lock_code(uint lock_selector_in,  out uint lock_selector_out, out string lock_id)
		{
			// When editing is not allowed the library computes the code from its own machine
			// values; otherwise all six text boxes, checked or not, are passed to
			// machine_id_to_lock_code2 together with the selector.
			if (this.can_edit_criteria == false)
			{
				Lserv.Lserv.machine_id_to_lock_code(lock_selector_in, out lock_selector_out, out lock_id);
			}
			else
			{
				string particularized_disk_id = textBox_disk_id.Text;
				string particularized_host_name = textBox_host_name.Text;
				string particularized_eth_address = textBox_ethernet.Text;
				string particularized_hd_serial = textBox_hd_serial.Text;
				string particularized_cpu_info = textBox_cpu_info.Text;
				string particularized_uuid = textBox_uuid.Text;

				Lserv.Lserv.machine_id_to_lock_code2(lock_selector_in,
										  out lock_selector_out,
										  out lock_id,
										  particularized_disk_id,
										  particularized_host_name,
										  particularized_eth_address,
										  particularized_hd_serial,
										  particularized_cpu_info,
										  particularized_uuid);
			}
		}
		////Methods
		/// <summary>
		/// Get the locking code
		/// </summary>
		void ComputeCode()
		{
			// Handlers of every criteria checkbox and text box call this method, so it returns at
			// once while the constructor is still building the form.
			if (!initialized)
			{
				////this method is called in initialize
				return;
			}
			
			logger.Info("ComputeCode:Start");
			
			uint lock_selector_in;
			uint lock_selector_out;
			string lock_id;

			lock_selector_in = ComputeSelector();
			// The library returns its own selector in lock_selector_out, and that value, not the
			// one computed here, is what gets displayed.
			machine_id_to_lock_code(lock_selector_in, out lock_selector_out, out lock_id);
			
			////before updating text boxes, we get the values as masks.
			////code is can only be edited when boolean is true
			if (can_edit_criteria == false)
			{
				// In read-only mode the boxes are reset to the library's values after each
				// computation, overwriting anything set since.
				foreach (Lock_Criteria_Type criteria in Enum.GetValues(typeof(Lock_Criteria_Type)))
				{
					SetEntry(criteria, Lserv.Lserv.to_string_machine_value(criteria));
				}
			}
			
			/// update code and value
			textBox_selector.Text = Lserv.Lserv.ulong_to_string(lock_selector_out);
			
			// A zero selector from the library leaves the code box empty, whatever lock_id holds.
			if (lock_selector_out != 0)
			{
				textBox_code.Text = lock_id;
			}
			else
			{
				textBox_code.Text = "";
			}
			
			logger.Info("ComputeCode:Done");
			return;
		}

		void Form_MouseMove(object sender, MouseEventArgs e)
		{
			// Disabled controls raise no mouse events of their own, so the form receives moves
			// over them and shows their tooltip by hand; GetChildAtPoint looks only at the form's
			// direct children, which include the two output buttons but not controls inside the
			// group boxes.
			Control ctrl = this.GetChildAtPoint(e.Location);
			
			if (ctrl != null)
			{
				if (!ctrl.Enabled)
				{
					curr_tooltip.Show(curr_tooltip.GetToolTip(ctrl), ctrl, ctrl.Width/2, ctrl.Height/2);
					
					curr_tooltip_control = ctrl;
				}
			}
			else
			{
				//No child was control at this position
				if (curr_tooltip_control != null)
				{
					// Moving off every child hides the tooltip last shown by hand and forgets its
					// control.
					curr_tooltip.Hide(curr_tooltip_control);
				}
				
				curr_tooltip_control = null;
			}
		}
		/// <summary>
		/// Hard disk serial is always unchecked and disabled; a workstation also loses ethernet and
		/// a server loses CPU info, while the other of the two is re-enabled but keeps its previous
		/// checked state. Unchecking raises CheckedChanged, so after initialization each change
		/// recomputes the code.
		/// </summary>
		void Update_Criteria(bool isWorkstation)
		{
			checkBox_hd_serial.Checked = false;
			checkBox_hd_serial.Enabled = false;
			checkBox_cpu_info.Enabled  = true;
			checkBox_ethernet.Enabled  = true;
			
			if (isWorkstation)
			{
				checkBox_ethernet.Checked = false;
				checkBox_ethernet.Enabled = false;
			}
			else
			{
				checkBox_cpu_info.Checked = false;
				checkBox_cpu_info.Enabled = false;
			}
			
		}
		void On_RadioButtonHostType_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both radio buttons share this handler, so switching host type calls it twice, once
			// for the button losing its check and once for the one gaining it; each call acts on
			// whichever button is checked now.
			if(radioButton_licence_server.Checked)
			{
				Update_Criteria(false);
			}
			else if(radioButton_standalone_workstation.Checked)
			{
				Update_Criteria(true);
			}
			
			// Any host type change counts as a valid host choice.
			pictureBox_host_info.Image = img_ok;
			ValidAllRequestedInfos();
		}
		void On_CheckBoxDiskId_CheckedChanged(object sender, System.EventArgs e)
		{
			ComputeCode();
		}
		void textBox_disk_id_TextChanged(object sender, System.EventArgs e)
		{
			ComputeCode();
		}
		void On_CheckBoxHostName_CheckedChanged(object sender, System.EventArgs e)
		{
			ComputeCode();
		}
		void textBox_host_name_TextChanged(object sender, System.EventArgs e)
		{
			ComputeCode();
		}
		void On_CheckBoxEthernet_CheckedChanged(object sender, System.EventArgs e)
		{
			ComputeCode();
		}
		void textBox_ethernet_TextChanged(object sender, System.EventArgs e)
		{
			ComputeCode();
		}
		void On_CheckBoxHDSerial_CheckedChanged(object sender, System.EventArgs e)
		{
			ComputeCode();
		}
		void textBox_hd_serial_TextChanged(object sender, System.EventArgs e)
		{
			ComputeCode();
		}
		void On_CheckBoxCPUInfoInfo_CheckedChanged(object sender, System.EventArgs e)
		{
			ComputeCode();
		}
		void textBox_cpu_info_TextChanged(object sender, System.EventArgs e)
		{
			ComputeCode();
		}
		void On_CheckBoxUUID_CheckedChanged(object sender, System.EventArgs e)
		{
			ComputeCode();
		}
		void textBox_uuid_TextChanged(object sender, System.EventArgs e)
		{
			ComputeCode();
		}
		void On_TextBoxName_TextChanged(object sender, System.EventArgs e)
		{
			// Name, organisation, country and more infos are valid from three characters on, so
			// "abc" passes and "ab" does not; email is checked by Services.is_email_valid instead.
			pictureBox_name.Image = textBox_name.TextLength >= 3 ? img_ok : img_not_ok;
			ValidAllRequestedInfos();
		}
		void On_TextBoxEmail_TextChanged(object sender, System.EventArgs e)
		{
			pictureBox_email.Image = Services.is_email_valid(textBox_email.Text) ? img_ok : img_not_ok;
			ValidAllRequestedInfos();
		}
		void On_TextBoxOrganisation_TextChanged(object sender, System.EventArgs e)
		{
			pictureBox_organisation.Image = textBox_organisation.TextLength >= 3 ? img_ok : img_not_ok;
			ValidAllRequestedInfos();
		}
		void On_TextBoxCountry_TextChanged(object sender, System.EventArgs e)
		{
			pictureBox_country.Image = textBox_country.TextLength >= 3 ? img_ok : img_not_ok;
			ValidAllRequestedInfos();
		}
		void On_TextBoxMoreInfos_TextChanged(object sender, System.EventArgs e)
		{
			pictureBox_more_infos.Image = textBox_more_infos.TextLength >= 3 ? img_ok : img_not_ok;
			ValidAllRequestedInfos();
		}
		void On_ButtonSendHttp_Click(object sender, System.EventArgs e)
		{
			var infos = new Dictionary<string, string>();
			PopulateInfos(infos);
			// The whole dictionary is encoded into the URL by Services.to_url_http, and the
			// request body itself is empty.
			var result = Services.to_url_http(infos);
			logger.Info("On_ButtonSendHttp_Click:URL = "+result);
			
			try
			{
				using (WebClient client = new WebClient()) {
					client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
					// UploadString with no method argument sends a POST and returns the response
					// body as a string; success is judged only by the marker text in that body.
					string html_result = client.UploadString(result, "");
					logger.Info("On_ButtonSendHttp_Click:html_result="+html_result);
					////test server's response looking for 'MAIL SENT.'
					if (html_result.Contains("1 - MAIL SENT."))
					{
						MessageBox.Show("Locking data transfer was successfull",
						                basename,
						                MessageBoxButtons.OK,
						                MessageBoxIcon.Information);
					}
					else
					{
						MessageBox.Show("Error - Locking data transfer has failed",
						                basename,
						                MessageBoxButtons.OK,
						                MessageBoxIcon.Error);
					}
				}
				
				return;
			}
			catch(WebException)
			{
				// Only WebException is caught here; other exceptions from building or sending the
				// request reach the caller.
				MessageBox.Show("Error - Locking data transfer has failed",
				                basename,
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// The screenshot goes to a HostInfos folder under the temp directory's Strategies\MISC
		/// path, and the HTML file to a HostInfos folder under the personal documents folder, named
		/// with the machine name, e.g. HostInfos-PC01.html.
		/// </summary>
		void On_ButtonSaveOpen_Click(object sender, System.EventArgs e)
		{
			////use a temporary image path
			var img_path = System.IO.Path.Combine (System.IO.Path.GetTempPath (), "Strategies", "MISC");
			
			////create imagepath if it doesn't exist
			img_path = GetOrCreateFolder(img_path);
			
			////create Document path if it doesn't exist
			var Path_Documents = GetOrCreateFolder(Environment.GetFolderPath (Environment.SpecialFolder.Personal));
			
			////populate infos
			var infos = new Dictionary<string, string>();
			PopulateInfos(infos);
			
			/// compute arguments
			var imgfilepath = System.IO.Path.Combine (img_path, 
			                                         basename + ".png");
			
			var htmlfilepath = System.IO.Path.Combine (Path_Documents, 
			                                          basename + "-" + Environment.MachineName + ".html");
			
			/// prepare and save files
			Services.capture_snapshot(this, imgfilepath);
			Services.save_to_html_file(infos, imgfilepath, htmlfilepath);
			
			/// user information
			var _1 = "Locking data files were successfully saved.";
			var _2 = "Please send us all the files from ";
			
			MessageBox.Show(String.Format("{0}\n\n{1}\n{2}\n",
			                              _1,
			                              _2,
			                              Path_Documents),
			                basename,
			                MessageBoxButtons.OK,
			                MessageBoxIcon.Information);

			// rundll32 with url.dll's FileProtocolHandler opens the documents folder with the
			// shell's default handler for folders.
			Process.Start("rundll32.exe", "url.dll,FileProtocolHandler " + Path_Documents);
		}
		/// <summary>
		/// Hands HelpURL to Process.Start, which opens it with the system's registered handler for
		/// links.
		/// </summary>
		void On_ButtonHelp_Click(object sender, System.EventArgs e)
		{
			////redirect user to server help
			Process.Start(HelpURL);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is released only on an explicit Dispose, not from a finalizer, following
			// the usual disposing pattern.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
				
		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_hostinfo));
			this.groupBox_host_type = new System.Windows.Forms.GroupBox();
			this.checkBox_virtual_machine = new System.Windows.Forms.CheckBox();
			this.radioButton_standalone_workstation = new System.Windows.Forms.RadioButton();
			this.radioButton_licence_server = new System.Windows.Forms.RadioButton();
			this.pictureBox_host_info = new System.Windows.Forms.PictureBox();
			this.groupBox_locking_criteria = new System.Windows.Forms.GroupBox();
			this.textBox_uuid = new System.Windows.Forms.TextBox();
			this.textBox_cpu_info = new System.Windows.Forms.TextBox();
			this.textBox_disk_id = new System.Windows.Forms.TextBox();
			this.textBox_host_name = new System.Windows.Forms.TextBox();
			this.textBox_ethernet = new System.Windows.Forms.TextBox();
			this.textBox_hd_serial = new System.Windows.Forms.TextBox();
			this.checkBox_uuid = new System.Windows.Forms.CheckBox();
			this.checkBox_cpu_info = new System.Windows.Forms.CheckBox();
			this.checkBox_hd_serial = new System.Windows.Forms.CheckBox();
			this.checkBox_ethernet = new System.Windows.Forms.CheckBox();
			this.checkBox_host_name = new System.Windows.Forms.CheckBox();
			this.checkBox_disk_id = new System.Windows.Forms.CheckBox();
			this.groupBox_locking_data = new System.Windows.Forms.GroupBox();
			this.label_code = new System.Windows.Forms.Label();
			this.textBox_code = new System.Windows.Forms.TextBox();
			this.textBox_selector = new System.Windows.Forms.TextBox();
			this.label_selector = new System.Windows.Forms.Label();
			this.groupBox_perso_info = new System.Windows.Forms.GroupBox();
			this.panel_more_infos = new System.Windows.Forms.Panel();
			this.label_name = new System.Windows.Forms.Label();
			this.panel_name = new System.Windows.Forms.Panel();
			this.textBox_name = new System.Windows.Forms.TextBox();
			this.label_email = new System.Windows.Forms.Label();
			this.panel_email = new System.Windows.Forms.Panel();
			this.textBox_email = new System.Windows.Forms.TextBox();
			this.label_organisation = new System.Windows.Forms.Label();
			this.panel_organisation = new System.Windows.Forms.Panel();
			this.textBox_organisation = new System.Windows.Forms.TextBox();
			this.label_country = new System.Windows.Forms.Label();
			this.panel_country = new System.Windows.Forms.Panel();
			this.textBox_country = new System.Windows.Forms.TextBox();
			this.label_more_infos = new System.Windows.Forms.Label();
			this.textBox_more_infos = new System.Windows.Forms.TextBox();
			this.label_warning = new System.Windows.Forms.Label();
			this.pictureBox_name = new System.Windows.Forms.PictureBox();
			this.pictureBox_email = new System.Windows.Forms.PictureBox();
			this.pictureBox_organisation = new System.Windows.Forms.PictureBox();
			this.pictureBox_country = new System.Windows.Forms.PictureBox();
			this.pictureBox_more_infos = new System.Windows.Forms.PictureBox();
			this.label_version = new System.Windows.Forms.Label();
			this.button_help = new System.Windows.Forms.Button();
			this.button_save_open = new System.Windows.Forms.Button();
			this.button_send_http = new System.Windows.Forms.Button();
			this.label_date = new System.Windows.Forms.Label();
			this.label_date_txt = new System.Windows.Forms.Label();
			this.label_version_txt = new System.Windows.Forms.Label();
			this.groupBox_host_type.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_host_info)).BeginInit();
			this.groupBox_locking_criteria.SuspendLayout();
			this.groupBox_locking_data.SuspendLayout();
			this.groupBox_perso_info.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_name)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_email)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_organisation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_country)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_more_infos)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox_host_type
			// 
			this.groupBox_host_type.Controls.Add(this.checkBox_virtual_machine);
			this.groupBox_host_type.Controls.Add(this.radioButton_standalone_workstation);
			this.groupBox_host_type.Controls.Add(this.radioButton_licence_server);
			this.groupBox_host_type.Location = new System.Drawing.Point(8, 12);
			this.groupBox_host_type.Name = "groupBox_host_type";
			this.groupBox_host_type.Size = new System.Drawing.Size(508, 50);
			this.groupBox_host_type.TabIndex = 101;
			this.groupBox_host_type.TabStop = false;
			this.groupBox_host_type.Text = "Host type";
			// 
			// checkBox_virtual_machine
			// 
			this.checkBox_virtual_machine.AutoSize = true;
			this.checkBox_virtual_machine.Enabled = false;
			this.checkBox_virtual_machine.Location = new System.Drawing.Point(390, 19);
			this.checkBox_virtual_machine.Name = "checkBox_virtual_machine";
			this.checkBox_virtual_machine.Size = new System.Drawing.Size(98, 17);
			this.checkBox_virtual_machine.TabIndex = 102;
			this.checkBox_virtual_machine.Text = "Virtual machine";
			this.checkBox_virtual_machine.UseVisualStyleBackColor = true;
			this.checkBox_virtual_machine.Visible = false;
			// 
			// radioButton_standalone_workstation
			// 
			this.radioButton_standalone_workstation.AutoSize = true;
			this.radioButton_standalone_workstation.Location = new System.Drawing.Point(200, 19);
			this.radioButton_standalone_workstation.Name = "radioButton_standalone_workstation";
			this.radioButton_standalone_workstation.Size = new System.Drawing.Size(136, 17);
			this.radioButton_standalone_workstation.TabIndex = 103;
			this.radioButton_standalone_workstation.Text = "Standalone workstation";
			this.radioButton_standalone_workstation.UseVisualStyleBackColor = true;
			this.radioButton_standalone_workstation.CheckedChanged += new System.EventHandler(this.On_RadioButtonHostType_CheckedChanged);
			// 
			// radioButton_licence_server
			// 
			this.radioButton_licence_server.AutoSize = true;
			this.radioButton_licence_server.Location = new System.Drawing.Point(58, 19);
			this.radioButton_licence_server.Name = "radioButton_licence_server";
			this.radioButton_licence_server.Size = new System.Drawing.Size(95, 17);
			this.radioButton_licence_server.TabIndex = 104;
			this.radioButton_licence_server.Text = "Licence server";
			this.radioButton_licence_server.UseVisualStyleBackColor = true;
			this.radioButton_licence_server.CheckedChanged += new System.EventHandler(this.On_RadioButtonHostType_CheckedChanged);
			// 
			// pictureBox_host_info
			// 
			this.pictureBox_host_info.Image = global::HostInfos2024.Properties.Resources.bullet_ball_red_16;
			this.pictureBox_host_info.InitialImage = null;
			this.pictureBox_host_info.Location = new System.Drawing.Point(178, 498);
			this.pictureBox_host_info.Name = "pictureBox_host_info";
			this.pictureBox_host_info.Size = new System.Drawing.Size(20, 19);
			this.pictureBox_host_info.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox_host_info.TabIndex = 2;
			this.pictureBox_host_info.TabStop = false;
			this.pictureBox_host_info.Visible = false;
			// 
			// groupBox_locking_criteria
			// 
			this.groupBox_locking_criteria.Controls.Add(this.textBox_uuid);
			this.groupBox_locking_criteria.Controls.Add(this.textBox_cpu_info);
			this.groupBox_locking_criteria.Controls.Add(this.textBox_disk_id);
			this.groupBox_locking_criteria.Controls.Add(this.textBox_host_name);
			this.groupBox_locking_criteria.Controls.Add(this.textBox_ethernet);
			this.groupBox_locking_criteria.Controls.Add(this.textBox_hd_serial);
			this.groupBox_locking_criteria.Controls.Add(this.checkBox_uuid);
			this.groupBox_locking_criteria.Controls.Add(this.checkBox_cpu_info);
			this.groupBox_locking_criteria.Controls.Add(this.checkBox_hd_serial);
			this.groupBox_locking_criteria.Controls.Add(this.checkBox_ethernet);
			this.groupBox_locking_criteria.Controls.Add(this.checkBox_host_name);
			this.groupBox_locking_criteria.Controls.Add(this.checkBox_disk_id);
			this.groupBox_locking_criteria.Location = new System.Drawing.Point(8, 70);
			this.groupBox_locking_criteria.Name = "groupBox_locking_criteria";
			this.groupBox_locking_criteria.Size = new System.Drawing.Size(508, 170);
			this.groupBox_locking_criteria.TabIndex = 4;
			this.groupBox_locking_criteria.TabStop = false;
			this.groupBox_locking_criteria.Text = "Locking criteria";
			// 
			// textBox_uuid
			// 
			this.textBox_uuid.Location = new System.Drawing.Point(116, 137);
			this.textBox_uuid.Name = "textBox_uuid";
			this.textBox_uuid.Size = new System.Drawing.Size(387, 20);
			this.textBox_uuid.TabIndex = 206;
			this.textBox_uuid.TextChanged += new System.EventHandler(this.textBox_uuid_TextChanged);
			// 
			// textBox_cpu_info
			// 
			this.textBox_cpu_info.Location = new System.Drawing.Point(116, 112);
			this.textBox_cpu_info.Name = "textBox_cpu_info";
			this.textBox_cpu_info.Size = new System.Drawing.Size(387, 20);
			this.textBox_cpu_info.TabIndex = 205;
			this.textBox_cpu_info.TextChanged += new System.EventHandler(this.textBox_cpu_info_TextChanged);
			// 
			// textBox_disk_id
			// 
			this.textBox_disk_id.Location = new System.Drawing.Point(116, 18);
			this.textBox_disk_id.Name = "textBox_disk_id";
			this.textBox_disk_id.Size = new System.Drawing.Size(387, 20);
			this.textBox_disk_id.TabIndex = 201;
			this.textBox_disk_id.TextChanged += new System.EventHandler(this.textBox_disk_id_TextChanged);
			// 
			// textBox_host_name
			// 
			this.textBox_host_name.Location = new System.Drawing.Point(116, 42);
			this.textBox_host_name.Name = "textBox_host_name";
			this.textBox_host_name.Size = new System.Drawing.Size(387, 20);
			this.textBox_host_name.TabIndex = 202;
			this.textBox_host_name.TextChanged += new System.EventHandler(this.textBox_host_name_TextChanged);
			// 
			// textBox_ethernet
			// 
			this.textBox_ethernet.Location = new System.Drawing.Point(116, 65);
			this.textBox_ethernet.Name = "textBox_ethernet";
			this.textBox_ethernet.Size = new System.Drawing.Size(387, 20);
			this.textBox_ethernet.TabIndex = 203;
			this.textBox_ethernet.TextChanged += new System.EventHandler(this.textBox_ethernet_TextChanged);
			// 
			// textBox_hd_serial
			// 
			this.textBox_hd_serial.Location = new System.Drawing.Point(116, 88);
			this.textBox_hd_serial.Name = "textBox_hd_serial";
			this.textBox_hd_serial.Size = new System.Drawing.Size(387, 20);
			this.textBox_hd_serial.TabIndex = 204;
			this.textBox_hd_serial.TextChanged += new System.EventHandler(this.textBox_hd_serial_TextChanged);
			// 
			// checkBox_uuid
			// 
			this.checkBox_uuid.AutoSize = true;
			this.checkBox_uuid.Checked = true;
			this.checkBox_uuid.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_uuid.Location = new System.Drawing.Point(8, 140);
			this.checkBox_uuid.Name = "checkBox_uuid";
			this.checkBox_uuid.Size = new System.Drawing.Size(53, 17);
			this.checkBox_uuid.TabIndex = 216;
			this.checkBox_uuid.Text = "UUID";
			this.checkBox_uuid.UseVisualStyleBackColor = true;
			this.checkBox_uuid.CheckedChanged += new System.EventHandler(this.On_CheckBoxUUID_CheckedChanged);
			// 
			// checkBox_cpu_info
			// 
			this.checkBox_cpu_info.AutoSize = true;
			this.checkBox_cpu_info.Checked = true;
			this.checkBox_cpu_info.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_cpu_info.Location = new System.Drawing.Point(8, 116);
			this.checkBox_cpu_info.Name = "checkBox_cpu_info";
			this.checkBox_cpu_info.Size = new System.Drawing.Size(69, 17);
			this.checkBox_cpu_info.TabIndex = 215;
			this.checkBox_cpu_info.Text = "CPU Info";
			this.checkBox_cpu_info.UseVisualStyleBackColor = true;
			this.checkBox_cpu_info.CheckedChanged += new System.EventHandler(this.On_CheckBoxCPUInfoInfo_CheckedChanged);
			// 
			// checkBox_hd_serial
			// 
			this.checkBox_hd_serial.AutoSize = true;
			this.checkBox_hd_serial.Checked = true;
			this.checkBox_hd_serial.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_hd_serial.Location = new System.Drawing.Point(8, 92);
			this.checkBox_hd_serial.Name = "checkBox_hd_serial";
			this.checkBox_hd_serial.Size = new System.Drawing.Size(102, 17);
			this.checkBox_hd_serial.TabIndex = 214;
			this.checkBox_hd_serial.Text = "Hard Disk Serial";
			this.checkBox_hd_serial.UseVisualStyleBackColor = true;
			this.checkBox_hd_serial.CheckedChanged += new System.EventHandler(this.On_CheckBoxHDSerial_CheckedChanged);
			// 
			// checkBox_ethernet
			// 
			this.checkBox_ethernet.AutoSize = true;
			this.checkBox_ethernet.Checked = true;
			this.checkBox_ethernet.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_ethernet.Location = new System.Drawing.Point(8, 68);
			this.checkBox_ethernet.Name = "checkBox_ethernet";
			this.checkBox_ethernet.Size = new System.Drawing.Size(66, 17);
			this.checkBox_ethernet.TabIndex = 213;
			this.checkBox_ethernet.Text = "Ethernet";
			this.checkBox_ethernet.UseVisualStyleBackColor = true;
			this.checkBox_ethernet.CheckedChanged += new System.EventHandler(this.On_CheckBoxEthernet_CheckedChanged);
			// 
			// checkBox_host_name
			// 
			this.checkBox_host_name.AutoSize = true;
			this.checkBox_host_name.Checked = true;
			this.checkBox_host_name.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_host_name.Location = new System.Drawing.Point(8, 45);
			this.checkBox_host_name.Name = "checkBox_host_name";
			this.checkBox_host_name.Size = new System.Drawing.Size(79, 17);
			this.checkBox_host_name.TabIndex = 212;
			this.checkBox_host_name.Text = "Host Name";
			this.checkBox_host_name.UseVisualStyleBackColor = true;
			this.checkBox_host_name.CheckedChanged += new System.EventHandler(this.On_CheckBoxHostName_CheckedChanged);
			// 
			// checkBox_disk_id
			// 
			this.checkBox_disk_id.AutoSize = true;
			this.checkBox_disk_id.Checked = true;
			this.checkBox_disk_id.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_disk_id.Location = new System.Drawing.Point(8, 19);
			this.checkBox_disk_id.Name = "checkBox_disk_id";
			this.checkBox_disk_id.Size = new System.Drawing.Size(59, 17);
			this.checkBox_disk_id.TabIndex = 211;
			this.checkBox_disk_id.Text = "Disk Id";
			this.checkBox_disk_id.UseVisualStyleBackColor = true;
			this.checkBox_disk_id.CheckedChanged += new System.EventHandler(this.On_CheckBoxDiskId_CheckedChanged);
			// 
			// groupBox_locking_data
			// 
			this.groupBox_locking_data.Controls.Add(this.label_code);
			this.groupBox_locking_data.Controls.Add(this.textBox_code);
			this.groupBox_locking_data.Controls.Add(this.textBox_selector);
			this.groupBox_locking_data.Controls.Add(this.label_selector);
			this.groupBox_locking_data.Location = new System.Drawing.Point(8, 246);
			this.groupBox_locking_data.Name = "groupBox_locking_data";
			this.groupBox_locking_data.Size = new System.Drawing.Size(508, 50);
			this.groupBox_locking_data.TabIndex = 5;
			this.groupBox_locking_data.TabStop = false;
			this.groupBox_locking_data.Text = "Locking data";
			// 
			// label_code
			// 
			this.label_code.AutoSize = true;
			this.label_code.Location = new System.Drawing.Point(301, 19);
			this.label_code.Name = "label_code";
			this.label_code.Size = new System.Drawing.Size(32, 13);
			this.label_code.TabIndex = 303;
			this.label_code.Text = "Code";
			// 
			// textBox_code
			// 
			this.textBox_code.Location = new System.Drawing.Point(339, 18);
			this.textBox_code.Name = "textBox_code";
			this.textBox_code.ReadOnly = true;
			this.textBox_code.Size = new System.Drawing.Size(164, 20);
			this.textBox_code.TabIndex = 304;
			// 
			// textBox_selector
			// 
			this.textBox_selector.Location = new System.Drawing.Point(84, 18);
			this.textBox_selector.Name = "textBox_selector";
			this.textBox_selector.ReadOnly = true;
			this.textBox_selector.Size = new System.Drawing.Size(168, 20);
			this.textBox_selector.TabIndex = 302;
			// 
			// label_selector
			// 
			this.label_selector.AutoSize = true;
			this.label_selector.Location = new System.Drawing.Point(8, 19);
			this.label_selector.Name = "label_selector";
			this.label_selector.Size = new System.Drawing.Size(46, 13);
			this.label_selector.TabIndex = 301;
			this.label_selector.Text = "Selector";
			// 
			// groupBox_perso_info
			// 
			this.groupBox_perso_info.Controls.Add(this.panel_more_infos);
			this.groupBox_perso_info.Controls.Add(this.label_name);
			this.groupBox_perso_info.Controls.Add(this.panel_name);
			this.groupBox_perso_info.Controls.Add(this.textBox_name);
			this.groupBox_perso_info.Controls.Add(this.label_email);
			this.groupBox_perso_info.Controls.Add(this.panel_email);
			this.groupBox_perso_info.Controls.Add(this.textBox_email);
			this.groupBox_perso_info.Controls.Add(this.label_organisation);
			this.groupBox_perso_info.Controls.Add(this.panel_organisation);
			this.groupBox_perso_info.Controls.Add(this.textBox_organisation);
			this.groupBox_perso_info.Controls.Add(this.label_country);
			this.groupBox_perso_info.Controls.Add(this.panel_country);
			this.groupBox_perso_info.Controls.Add(this.textBox_country);
			this.groupBox_perso_info.Controls.Add(this.label_more_infos);
			this.groupBox_perso_info.Controls.Add(this.textBox_more_infos);
			this.groupBox_perso_info.Controls.Add(this.label_warning);
			this.groupBox_perso_info.Location = new System.Drawing.Point(8, 302);
			this.groupBox_perso_info.Name = "groupBox_perso_info";
			this.groupBox_perso_info.Size = new System.Drawing.Size(508, 145);
			this.groupBox_perso_info.TabIndex = 1;
			this.groupBox_perso_info.TabStop = false;
			this.groupBox_perso_info.Text = "Your personal information";
			// 
			// panel_more_infos
			// 
			this.panel_more_infos.BackColor = System.Drawing.Color.Red;
			this.panel_more_infos.Location = new System.Drawing.Point(84, 111);
			this.panel_more_infos.Name = "panel_more_infos";
			this.panel_more_infos.Size = new System.Drawing.Size(420, 5);
			this.panel_more_infos.TabIndex = 414;
			// 
			// label_name
			// 
			this.label_name.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_name.AutoSize = true;
			this.label_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_name.Location = new System.Drawing.Point(29, 23);
			this.label_name.Name = "label_name";
			this.label_name.Size = new System.Drawing.Size(45, 15);
			this.label_name.TabIndex = 400;
			this.label_name.Text = "Name";
			// 
			// panel_name
			// 
			this.panel_name.BackColor = System.Drawing.Color.Red;
			this.panel_name.Location = new System.Drawing.Point(84, 37);
			this.panel_name.Name = "panel_name";
			this.panel_name.Size = new System.Drawing.Size(172, 5);
			this.panel_name.TabIndex = 402;
			// 
			// textBox_name
			// 
			this.textBox_name.Location = new System.Drawing.Point(84, 20);
			this.textBox_name.Name = "textBox_name";
			this.textBox_name.Size = new System.Drawing.Size(172, 20);
			this.textBox_name.TabIndex = 401;
			this.textBox_name.TextChanged += new System.EventHandler(this.On_TextBoxName_TextChanged);
			// 
			// label_email
			// 
			this.label_email.AutoSize = true;
			this.label_email.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_email.Location = new System.Drawing.Point(280, 23);
			this.label_email.Name = "label_email";
			this.label_email.Size = new System.Drawing.Size(44, 15);
			this.label_email.TabIndex = 403;
			this.label_email.Text = "Email";
			// 
			// panel_email
			// 
			this.panel_email.BackColor = System.Drawing.Color.Red;
			this.panel_email.Location = new System.Drawing.Point(330, 37);
			this.panel_email.Name = "panel_email";
			this.panel_email.Size = new System.Drawing.Size(172, 5);
			this.panel_email.TabIndex = 405;
			// 
			// textBox_email
			// 
			this.textBox_email.Location = new System.Drawing.Point(330, 20);
			this.textBox_email.Name = "textBox_email";
			this.textBox_email.Size = new System.Drawing.Size(172, 20);
			this.textBox_email.TabIndex = 404;
			this.textBox_email.TextChanged += new System.EventHandler(this.On_TextBoxEmail_TextChanged);
			// 
			// label_organisation
			// 
			this.label_organisation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_organisation.AutoSize = true;
			this.label_organisation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_organisation.Location = new System.Drawing.Point(8, 61);
			this.label_organisation.Name = "label_organisation";
			this.label_organisation.Size = new System.Drawing.Size(66, 15);
			this.label_organisation.TabIndex = 406;
			this.label_organisation.Text = "Company";
			// 
			// panel_organisation
			// 
			this.panel_organisation.BackColor = System.Drawing.Color.Red;
			this.panel_organisation.Location = new System.Drawing.Point(84, 75);
			this.panel_organisation.Name = "panel_organisation";
			this.panel_organisation.Size = new System.Drawing.Size(172, 5);
			this.panel_organisation.TabIndex = 408;
			// 
			// textBox_organisation
			// 
			this.textBox_organisation.Location = new System.Drawing.Point(84, 58);
			this.textBox_organisation.Name = "textBox_organisation";
			this.textBox_organisation.Size = new System.Drawing.Size(172, 20);
			this.textBox_organisation.TabIndex = 407;
			this.textBox_organisation.TextChanged += new System.EventHandler(this.On_TextBoxOrganisation_TextChanged);
			// 
			// label_country
			// 
			this.label_country.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_country.AutoSize = true;
			this.label_country.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_country.Location = new System.Drawing.Point(269, 61);
			this.label_country.Name = "label_country";
			this.label_country.Size = new System.Drawing.Size(55, 15);
			this.label_country.TabIndex = 409;
			this.label_country.Text = "Country";
			// 
			// panel_country
			// 
			this.panel_country.BackColor = System.Drawing.Color.Red;
			this.panel_country.Location = new System.Drawing.Point(330, 75);
			this.panel_country.Name = "panel_country";
			this.panel_country.Size = new System.Drawing.Size(172, 5);
			this.panel_country.TabIndex = 411;
			// 
			// textBox_country
			// 
			this.textBox_country.Location = new System.Drawing.Point(330, 58);
			this.textBox_country.Name = "textBox_country";
			this.textBox_country.Size = new System.Drawing.Size(172, 20);
			this.textBox_country.TabIndex = 410;
			this.textBox_country.TextChanged += new System.EventHandler(this.On_TextBoxCountry_TextChanged);
			// 
			// label_more_infos
			// 
			this.label_more_infos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_more_infos.AutoSize = true;
			this.label_more_infos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_more_infos.Location = new System.Drawing.Point(2, 97);
			this.label_more_infos.Name = "label_more_infos";
			this.label_more_infos.Size = new System.Drawing.Size(75, 15);
			this.label_more_infos.TabIndex = 412;
			this.label_more_infos.Text = "More infos";
			// 
			// textBox_more_infos
			// 
			this.textBox_more_infos.Location = new System.Drawing.Point(84, 94);
			this.textBox_more_infos.Name = "textBox_more_infos";
			this.textBox_more_infos.Size = new System.Drawing.Size(420, 20);
			this.textBox_more_infos.TabIndex = 413;
			this.textBox_more_infos.TextChanged += new System.EventHandler(this.On_TextBoxMoreInfos_TextChanged);
			// 
			// label_warning
			// 
			this.label_warning.AutoSize = true;
			this.label_warning.ForeColor = System.Drawing.Color.Red;
			this.label_warning.Location = new System.Drawing.Point(167, 125);
			this.label_warning.Name = "label_warning";
			this.label_warning.Size = new System.Drawing.Size(153, 13);
			this.label_warning.TabIndex = 415;
			this.label_warning.Text = "Please, fill in correctly the fields";
			// 
			// pictureBox_name
			// 
			this.pictureBox_name.Image = global::HostInfos2024.Properties.Resources.bullet_ball_red_16;
			this.pictureBox_name.Location = new System.Drawing.Point(214, 498);
			this.pictureBox_name.Name = "pictureBox_name";
			this.pictureBox_name.Size = new System.Drawing.Size(20, 19);
			this.pictureBox_name.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox_name.TabIndex = 602;
			this.pictureBox_name.TabStop = false;
			this.pictureBox_name.Visible = false;
			// 
			// pictureBox_email
			// 
			this.pictureBox_email.Image = global::HostInfos2024.Properties.Resources.bullet_ball_red_16;
			this.pictureBox_email.Location = new System.Drawing.Point(240, 498);
			this.pictureBox_email.Name = "pictureBox_email";
			this.pictureBox_email.Size = new System.Drawing.Size(20, 19);
			this.pictureBox_email.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox_email.TabIndex = 603;
			this.pictureBox_email.TabStop = false;
			this.pictureBox_email.Visible = false;
			// 
			// pictureBox_organisation
			// 
			this.pictureBox_organisation.Image = global::HostInfos2024.Properties.Resources.bullet_ball_red_16;
			this.pictureBox_organisation.Location = new System.Drawing.Point(278, 498);
			this.pictureBox_organisation.Name = "pictureBox_organisation";
			this.pictureBox_organisation.Size = new System.Drawing.Size(20, 19);
			this.pictureBox_organisation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox_organisation.TabIndex = 604;
			this.pictureBox_organisation.TabStop = false;
			this.pictureBox_organisation.Visible = false;
			// 
			// pictureBox_country
			// 
			this.pictureBox_country.Image = global::HostInfos2024.Properties.Resources.bullet_ball_red_16;
			this.pictureBox_country.Location = new System.Drawing.Point(304, 498);
			this.pictureBox_country.Name = "pictureBox_country";
			this.pictureBox_country.Size = new System.Drawing.Size(20, 19);
			this.pictureBox_country.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox_country.TabIndex = 605;
			this.pictureBox_country.TabStop = false;
			this.pictureBox_country.Visible = false;
			// 
			// pictureBox_more_infos
			// 
			this.pictureBox_more_infos.Image = global::HostInfos2024.Properties.Resources.bullet_ball_red_16;
			this.pictureBox_more_infos.Location = new System.Drawing.Point(344, 498);
			this.pictureBox_more_infos.Name = "pictureBox_more_infos";
			this.pictureBox_more_infos.Size = new System.Drawing.Size(20, 19);
			this.pictureBox_more_infos.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox_more_infos.TabIndex = 606;
			this.pictureBox_more_infos.TabStop = false;
			this.pictureBox_more_infos.Visible = false;
			// 
			// label_version
			// 
			this.label_version.AutoSize = true;
			this.label_version.Location = new System.Drawing.Point(444, 496);
			this.label_version.Name = "label_version";
			this.label_version.Size = new System.Drawing.Size(41, 13);
			this.label_version.TabIndex = 601;
			this.label_version.Text = "version";
			// 
			// button_help
			// 
			this.button_help.Image = global::HostInfos2024.Properties.Resources.lightbulb_on_24;
			this.button_help.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button_help.Location = new System.Drawing.Point(420, 453);
			this.button_help.Name = "button_help";
			this.button_help.Size = new System.Drawing.Size(96, 33);
			this.button_help.TabIndex = 503;
			this.button_help.Text = "Help";
			this.button_help.UseVisualStyleBackColor = true;
			this.button_help.Click += new System.EventHandler(this.On_ButtonHelp_Click);
			// 
			// button_save_open
			// 
			this.button_save_open.Image = global::HostInfos2024.Properties.Resources.folder_document_24;
			this.button_save_open.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button_save_open.Location = new System.Drawing.Point(214, 453);
			this.button_save_open.Name = "button_save_open";
			this.button_save_open.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.button_save_open.Size = new System.Drawing.Size(200, 33);
			this.button_save_open.TabIndex = 502;
			this.button_save_open.Text = "Save and open";
			this.button_save_open.UseVisualStyleBackColor = true;
			this.button_save_open.Click += new System.EventHandler(this.On_ButtonSaveOpen_Click);
			// 
			// button_send_http
			// 
			this.button_send_http.Image = global::HostInfos2024.Properties.Resources.cloud_upload_24;
			this.button_send_http.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button_send_http.Location = new System.Drawing.Point(8, 453);
			this.button_send_http.Name = "button_send_http";
			this.button_send_http.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.button_send_http.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.button_send_http.Size = new System.Drawing.Size(200, 33);
			this.button_send_http.TabIndex = 501;
			this.button_send_http.Text = "Send via HTTPS";
			this.button_send_http.UseVisualStyleBackColor = true;
			this.button_send_http.Click += new System.EventHandler(this.On_ButtonSendHttp_Click);
			// 
			// label_date
			// 
			this.label_date.AutoSize = true;
			this.label_date.Location = new System.Drawing.Point(49, 496);
			this.label_date.Name = "label_date";
			this.label_date.Size = new System.Drawing.Size(28, 13);
			this.label_date.TabIndex = 607;
			this.label_date.Text = "date";
			// 
			// label_date_txt
			// 
			this.label_date_txt.AutoSize = true;
			this.label_date_txt.Location = new System.Drawing.Point(13, 496);
			this.label_date_txt.Name = "label_date_txt";
			this.label_date_txt.Size = new System.Drawing.Size(33, 13);
			this.label_date_txt.TabIndex = 608;
			this.label_date_txt.Text = "Date:";
			// 
			// label_version_txt
			// 
			this.label_version_txt.AutoSize = true;
			this.label_version_txt.Location = new System.Drawing.Point(408, 496);
			this.label_version_txt.Name = "label_version_txt";
			this.label_version_txt.Size = new System.Drawing.Size(33, 13);
			this.label_version_txt.TabIndex = 609;
			this.label_version_txt.Text = "Build:";
			// 
			// Form_hostinfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(524, 518);
			this.Controls.Add(this.label_version_txt);
			this.Controls.Add(this.label_date_txt);
			this.Controls.Add(this.label_date);
			this.Controls.Add(this.label_version);
			this.Controls.Add(this.pictureBox_name);
			this.Controls.Add(this.pictureBox_email);
			this.Controls.Add(this.pictureBox_organisation);
			this.Controls.Add(this.pictureBox_country);
			this.Controls.Add(this.pictureBox_more_infos);
			this.Controls.Add(this.pictureBox_host_info);
			this.Controls.Add(this.button_help);
			this.Controls.Add(this.button_save_open);
			this.Controls.Add(this.button_send_http);
			this.Controls.Add(this.groupBox_perso_info);
			this.Controls.Add(this.groupBox_locking_data);
			this.Controls.Add(this.groupBox_locking_criteria);
			this.Controls.Add(this.groupBox_host_type);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_hostinfo";
			this.Text = "Host Infos";
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_MouseMove);
			this.groupBox_host_type.ResumeLayout(false);
			this.groupBox_host_type.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_host_info)).EndInit();
			this.groupBox_locking_criteria.ResumeLayout(false);
			this.groupBox_locking_criteria.PerformLayout();
			this.groupBox_locking_data.ResumeLayout(false);
			this.groupBox_locking_data.PerformLayout();
			this.groupBox_perso_info.ResumeLayout(false);
			this.groupBox_perso_info.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_name)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_email)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_organisation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_country)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_more_infos)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		////attributes
		/// <summary>
		/// Constant containing the html root
		/// </summary>
		private readonly string basename = "HostInfos";

		/// <summary>
		/// images for validity
		/// </summary>
		private readonly Image img_ok     = global::HostInfos2024.Properties.Resources.check_16;
		/// <summary>
		/// The validity checks compare against these exact instances, so any other Image object,
		/// even showing the same picture, fails that comparison.
		/// </summary>
		private readonly Image img_not_ok = global::HostInfos2024.Properties.Resources.bullet_ball_red_16;

	    /// <summary>
	    /// One ToolTip serves all controls; Form_MouseMove also shows it by hand for disabled ones.
	    /// </summary>
	    private readonly ToolTip curr_tooltip = new ToolTip();
	    /// <summary>
	    /// The control whose tooltip Form_MouseMove last showed by hand, or null, kept so that
	    /// tooltip can be hidden when the mouse leaves.
	    /// </summary>
	    private          Control curr_tooltip_control;
		
		/// <summary>
		/// Logs the constructor start, each code computation and the HTTP URL and response.
		/// </summary>
		private readonly Logger logger = new Logger("Form_hostinfo");
		
		/// <summary>
		/// Prevent use from editable criteria
		/// </summary>
		private readonly bool can_edit_criteria;
		
		/// <summary>
		/// When true, this object is ready to use. please reset attribute to false
		/// when a constructor or an initialize function starts.
		/// </summary>
		bool initialized;

		
		#region designer
		
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox groupBox_host_type;
		private System.Windows.Forms.RadioButton radioButton_standalone_workstation;
		private System.Windows.Forms.RadioButton radioButton_licence_server;
		/// <summary>
		/// Hidden picture box holding the host-type validity image; it starts with the red bullet
		/// and becomes img_ok on the first host type change.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox_host_info;
		private System.Windows.Forms.GroupBox groupBox_locking_criteria;
		private System.Windows.Forms.CheckBox checkBox_uuid;
		private System.Windows.Forms.CheckBox checkBox_cpu_info;
		private System.Windows.Forms.CheckBox checkBox_hd_serial;
		private System.Windows.Forms.CheckBox checkBox_ethernet;
		private System.Windows.Forms.CheckBox checkBox_host_name;
		private System.Windows.Forms.CheckBox checkBox_disk_id;
		private System.Windows.Forms.TextBox textBox_uuid;
		private System.Windows.Forms.TextBox textBox_cpu_info;
		private System.Windows.Forms.TextBox textBox_disk_id;
		private System.Windows.Forms.TextBox textBox_host_name;
		private System.Windows.Forms.TextBox textBox_ethernet;
		private System.Windows.Forms.TextBox textBox_hd_serial;
		private System.Windows.Forms.GroupBox groupBox_locking_data;
		private System.Windows.Forms.CheckBox checkBox_virtual_machine;
		private System.Windows.Forms.Label label_code;
		private System.Windows.Forms.TextBox textBox_code;
		/// <summary>
		/// textBox_selector and textBox_code are read-only and written only by ComputeCode.
		/// </summary>
		private System.Windows.Forms.TextBox textBox_selector;
		private System.Windows.Forms.Label label_selector;
		private System.Windows.Forms.GroupBox groupBox_perso_info;
		private System.Windows.Forms.Label label_name;
		private System.Windows.Forms.TextBox textBox_name;
		/// <summary>
		/// The five contact picture boxes are hidden state holders whose image is the validity flag
		/// read by ValidAllRequestedInfos.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox_name;
		private System.Windows.Forms.Label label_email;
		private System.Windows.Forms.TextBox textBox_email;
		private System.Windows.Forms.PictureBox pictureBox_email;
		private System.Windows.Forms.Label label_organisation;
		private System.Windows.Forms.TextBox textBox_organisation;
		private System.Windows.Forms.PictureBox pictureBox_organisation;
		private System.Windows.Forms.Label label_country;
		private System.Windows.Forms.TextBox textBox_country;
		private System.Windows.Forms.PictureBox pictureBox_country;
		private System.Windows.Forms.Label label_more_infos;
		private System.Windows.Forms.TextBox textBox_more_infos;
		private System.Windows.Forms.PictureBox pictureBox_more_infos;
		private System.Windows.Forms.Label label_warning;
		private System.Windows.Forms.Button button_send_http;
		private System.Windows.Forms.Button button_save_open;
		private System.Windows.Forms.Button button_help;
		private System.Windows.Forms.Label label_version;
		/// <summary>
		/// The red panels are thin strips overlapping the lower edge of the matching text boxes and
		/// are visible while that field is invalid.
		/// </summary>
		private System.Windows.Forms.Panel panel_name;
		private System.Windows.Forms.Panel panel_organisation;
		private System.Windows.Forms.Panel panel_email;
		private System.Windows.Forms.Panel panel_more_infos;
		private System.Windows.Forms.Panel panel_country;
		private System.Windows.Forms.Label label_date;
		private System.Windows.Forms.Label label_date_txt;
		private System.Windows.Forms.Label label_version_txt;
		#endregion
	}
}
