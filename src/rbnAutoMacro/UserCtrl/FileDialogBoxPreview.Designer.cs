using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System;
using System.IO;
using rbnAutoMacro.Utils;

namespace rbnAutoMacro.UserCtrl
{
	public partial class FileDialogBoxPreview : UserControl
	{
		string _buttonName = MultiLang.ml.ml_string(890, "Open");
		string _folder = "";
		string _file = "";
		Utils.Enum_FileDialogBox_Type _type;
		
		#region " Designer generated code "
		
		public FileDialogBoxPreview() : base()
		{
			InitializeComponent();
			this.SetDialogBoxType(Utils.Enum_FileDialogBox_Type.SaveAs);
			double ratio = this.Height / 215d;
			this.Width = Convert.ToInt32(Math.Round(ratio * 452d));
		}
		
		//UserControl overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel pnlTitle;
		private System.Windows.Forms.Panel pnlBrowser;
		private System.Windows.Forms.Panel pnlFile;
		private System.Windows.Forms.Panel pnlFolder;
		private System.Windows.Forms.Panel pnlSave;

		private System.Windows.Forms.Label lblCancel1;
		private System.Windows.Forms.Label lblOk1;
		private System.Windows.Forms.Label lblFilter;
		private System.Windows.Forms.Label lblFile1;
		private System.Windows.Forms.Label lblPath;
		private System.Windows.Forms.Label lblTitle;

		private System.Windows.Forms.Label lblCancel2;
		private System.Windows.Forms.Label lblOk2;
		private System.Windows.Forms.Label lblFolder;

		private System.Windows.Forms.Label lblCancel3;
		private System.Windows.Forms.Label lblOk3;
		private System.Windows.Forms.Label lblFile2;

		private System.Windows.Forms.PictureBox picIcon;
		private System.Windows.Forms.PictureBox picBrowser;
		private System.Windows.Forms.PictureBox picFile;
		private System.Windows.Forms.PictureBox picFolder;
		private System.Windows.Forms.PictureBox picSave;
		private System.Windows.Forms.PictureBox picTitle;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileDialogBoxPreview));
			this.pnlFile = new System.Windows.Forms.Panel();
			this.lblCancel1 = new System.Windows.Forms.Label();
			this.lblFilter = new System.Windows.Forms.Label();
			this.lblFile1 = new System.Windows.Forms.Label();
			this.lblOk1 = new System.Windows.Forms.Label();
			this.picFile = new System.Windows.Forms.PictureBox();
			this.pnlBrowser = new System.Windows.Forms.Panel();
			this.picBrowser = new System.Windows.Forms.PictureBox();
			this.pnlTitle = new System.Windows.Forms.Panel();
			this.picIcon = new System.Windows.Forms.PictureBox();
			this.lblPath = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picTitle = new System.Windows.Forms.PictureBox();
			this.pnlFolder = new System.Windows.Forms.Panel();
			this.lblCancel2 = new System.Windows.Forms.Label();
			this.lblOk2 = new System.Windows.Forms.Label();
			this.lblFolder = new System.Windows.Forms.Label();
			this.picFolder = new System.Windows.Forms.PictureBox();
			this.pnlSave = new System.Windows.Forms.Panel();
			this.lblCancel3 = new System.Windows.Forms.Label();
			this.lblOk3 = new System.Windows.Forms.Label();
			this.lblFile2 = new System.Windows.Forms.Label();
			this.picSave = new System.Windows.Forms.PictureBox();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlFile.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picFile)).BeginInit();
			this.pnlBrowser.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBrowser)).BeginInit();
			this.pnlTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picTitle)).BeginInit();
			this.pnlFolder.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picFolder)).BeginInit();
			this.pnlSave.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSave)).BeginInit();
			this.flowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlFile
			// 
			this.pnlFile.Controls.Add(this.lblCancel1);
			this.pnlFile.Controls.Add(this.lblFilter);
			this.pnlFile.Controls.Add(this.lblFile1);
			this.pnlFile.Controls.Add(this.lblOk1);
			this.pnlFile.Controls.Add(this.picFile);
			resources.ApplyResources(this.pnlFile, "pnlFile");
			this.pnlFile.Name = "pnlFile";
			// 
			// lblCancel1
			// 
			this.lblCancel1.BackColor = System.Drawing.SystemColors.ControlLight;
			resources.ApplyResources(this.lblCancel1, "lblCancel1");
			this.lblCancel1.Name = "lblCancel1";
			// 
			// lblFilter
			// 
			this.lblFilter.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.lblFilter, "lblFilter");
			this.lblFilter.Name = "lblFilter";
			// 
			// lblFile1
			// 
			this.lblFile1.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.lblFile1, "lblFile1");
			this.lblFile1.Name = "lblFile1";
			// 
			// lblOk1
			// 
			this.lblOk1.BackColor = System.Drawing.SystemColors.ControlLight;
			resources.ApplyResources(this.lblOk1, "lblOk1");
			this.lblOk1.Name = "lblOk1";
			// 
			// picFile
			// 
			this.picFile.BackgroundImage = global::xlAutoMacroCodeBuilder.Properties.Resources.fdb_file2;
			resources.ApplyResources(this.picFile, "picFile");
			this.picFile.Name = "picFile";
			this.picFile.TabStop = false;
			// 
			// pnlBrowser
			// 
			this.pnlBrowser.Controls.Add(this.picBrowser);
			resources.ApplyResources(this.pnlBrowser, "pnlBrowser");
			this.pnlBrowser.Name = "pnlBrowser";
			// 
			// picBrowser
			// 
			this.picBrowser.BackgroundImage = global::xlAutoMacroCodeBuilder.Properties.Resources.fdb_browser6;
			resources.ApplyResources(this.picBrowser, "picBrowser");
			this.picBrowser.Name = "picBrowser";
			this.picBrowser.TabStop = false;
			// 
			// pnlTitle
			// 
			resources.ApplyResources(this.pnlTitle, "pnlTitle");
			this.pnlTitle.Controls.Add(this.picIcon);
			this.pnlTitle.Controls.Add(this.lblPath);
			this.pnlTitle.Controls.Add(this.lblTitle);
			this.pnlTitle.Controls.Add(this.picTitle);
			this.pnlTitle.Name = "pnlTitle";
			// 
			// picIcon
			// 
			this.picIcon.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.picIcon, "picIcon");
			this.picIcon.Name = "picIcon";
			this.picIcon.TabStop = false;
			// 
			// lblPath
			// 
			this.lblPath.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.lblPath, "lblPath");
			this.lblPath.Name = "lblPath";
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.lblTitle, "lblTitle");
			this.lblTitle.Name = "lblTitle";
			// 
			// picTitle
			// 
			this.picTitle.BackgroundImage = global::xlAutoMacroCodeBuilder.Properties.Resources.fdb_title2;
			resources.ApplyResources(this.picTitle, "picTitle");
			this.picTitle.Name = "picTitle";
			this.picTitle.TabStop = false;
			// 
			// pnlFolder
			// 
			this.pnlFolder.Controls.Add(this.lblCancel2);
			this.pnlFolder.Controls.Add(this.lblOk2);
			this.pnlFolder.Controls.Add(this.lblFolder);
			this.pnlFolder.Controls.Add(this.picFolder);
			resources.ApplyResources(this.pnlFolder, "pnlFolder");
			this.pnlFolder.Name = "pnlFolder";
			// 
			// lblCancel2
			// 
			this.lblCancel2.BackColor = System.Drawing.SystemColors.ControlLight;
			resources.ApplyResources(this.lblCancel2, "lblCancel2");
			this.lblCancel2.Name = "lblCancel2";
			// 
			// lblOk2
			// 
			this.lblOk2.BackColor = System.Drawing.SystemColors.ControlLight;
			resources.ApplyResources(this.lblOk2, "lblOk2");
			this.lblOk2.Name = "lblOk2";
			// 
			// lblFolder
			// 
			this.lblFolder.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.lblFolder, "lblFolder");
			this.lblFolder.Name = "lblFolder";
			// 
			// picFolder
			// 
			this.picFolder.BackgroundImage = global::xlAutoMacroCodeBuilder.Properties.Resources.fdb_folder2;
			resources.ApplyResources(this.picFolder, "picFolder");
			this.picFolder.Name = "picFolder";
			this.picFolder.TabStop = false;
			// 
			// pnlSave
			// 
			this.pnlSave.Controls.Add(this.lblCancel3);
			this.pnlSave.Controls.Add(this.lblOk3);
			this.pnlSave.Controls.Add(this.lblFile2);
			this.pnlSave.Controls.Add(this.picSave);
			resources.ApplyResources(this.pnlSave, "pnlSave");
			this.pnlSave.Name = "pnlSave";
			// 
			// lblCancel3
			// 
			this.lblCancel3.BackColor = System.Drawing.SystemColors.ControlLight;
			resources.ApplyResources(this.lblCancel3, "lblCancel3");
			this.lblCancel3.Name = "lblCancel3";
			// 
			// lblOk3
			// 
			this.lblOk3.BackColor = System.Drawing.SystemColors.ControlLight;
			resources.ApplyResources(this.lblOk3, "lblOk3");
			this.lblOk3.Name = "lblOk3";
			// 
			// lblFile2
			// 
			this.lblFile2.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.lblFile2, "lblFile2");
			this.lblFile2.Name = "lblFile2";
			// 
			// picSave
			// 
			this.picSave.BackgroundImage = global::xlAutoMacroCodeBuilder.Properties.Resources.fdb_save3;
			resources.ApplyResources(this.picSave, "picSave");
			this.picSave.Name = "picSave";
			this.picSave.TabStop = false;
			// 
			// flowLayoutPanel1
			// 
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.Controls.Add(this.pnlTitle);
			this.flowLayoutPanel1.Controls.Add(this.pnlBrowser);
			this.flowLayoutPanel1.Controls.Add(this.pnlFile);
			this.flowLayoutPanel1.Controls.Add(this.pnlFolder);
			this.flowLayoutPanel1.Controls.Add(this.pnlSave);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// FileDialogBoxPreview
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(131)))), ((int)(((byte)(215)))));
			this.Controls.Add(this.flowLayoutPanel1);
			this.Name = "FileDialogBoxPreview";
			this.pnlFile.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picFile)).EndInit();
			this.pnlBrowser.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picBrowser)).EndInit();
			this.pnlTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picTitle)).EndInit();
			this.pnlFolder.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picFolder)).EndInit();
			this.pnlSave.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picSave)).EndInit();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		#endregion
		
		public void SetTitle(string title)
		{
			if (title == "") {
				this.lblTitle.Text = MultiLang.ml.ml_string(419, "Browse");
			} else {
				this.lblTitle.Text = title;
			}
		}
		
		public void SetDialogBoxType(Utils.Enum_FileDialogBox_Type type)
		{
			_type = type;
			this.Visible = false;
			if (_type == Utils.Enum_FileDialogBox_Type.OpenFiles) {
				this.pnlFolder.Visible = false;
				this.pnlSave.Visible = false;
				this.pnlFile.Visible = true;
				pnlBrowser.Height = 213 - pnlTitle.Height - pnlFile.Height;
			} else if (_type == Utils.Enum_FileDialogBox_Type.SaveAs) {
				this.pnlFile.Visible = false;
				this.pnlFolder.Visible = false;
				this.pnlSave.Visible = true;
				pnlBrowser.Height = 213 - pnlTitle.Height - pnlSave.Height;
			}
			this.Visible = true;
		}
		
		public void SetButtonName(string buttonname)
		{
			_buttonName = buttonname;
			if (_type == Utils.Enum_FileDialogBox_Type.OpenFiles) {
				this.lblOk1.Text = MultiLang.ml.ml_string(417, "&Open");
			} else if (_type == Utils.Enum_FileDialogBox_Type.SaveAs) {
				if (buttonname == "") {
					this.lblOk3.Text = MultiLang.ml.ml_string(420, "&Save");
				} else {
					this.lblOk3.Text = buttonname;
				}
			}
		}
		
		public void SetFolderName(string folder)
		{
			_folder = folder;
			lblFolder.Text = lblPath.Text = System.IO.Path.GetFileName(_folder);
		}
		
		public void SetFileName(string file)
		{
			_file = file;
			this.lblFile1.Text = _file;
			this.lblFile2.Text = _file;
		}
		
		public void SetFilters(ListBox lst)
		{
			if (lst.Items.Count > 0) {
				this.lblFilter.Text = lst.Items[0].ToString();
			} else {
				this.lblFilter.Text = MultiLang.ml.ml_string(416, "All Files (*.*)");
			}
		}
	}
}
