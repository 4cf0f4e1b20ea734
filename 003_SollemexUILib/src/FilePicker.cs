/*
 * Provides a small control that lets the user pick or clear one file path, showing two buttons, a
 * title label and the path below them. The path lives in the filename field. The Filename setter,
 * the open button and the delete button all write that field and then call UpdateFilenameUI, which
 * chooses the label text. Only the two buttons set IsFilenameChanged, and nothing here clears it,
 * so the owner reads it and resets it. The open button hands the current path to
 * UIUtils.EZOpenFileDialog through a FileDialogParms and keeps the result only when the dialog
 * returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Sollemex.Utils;

namespace Sollemex.UILib
{
    public class FilePicker : UserControl
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanelOuter = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btFileOpen = new System.Windows.Forms.Button();
            this.btDeleteFilename = new System.Windows.Forms.Button();
            this.lbFileTitle = new System.Windows.Forms.Label();
            this.lbFilename = new System.Windows.Forms.Label();
            this.tableLayoutPanelOuter.SuspendLayout();
            this.tableLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelOuter
            // 
            this.tableLayoutPanelOuter.AutoSize = true;
            this.tableLayoutPanelOuter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelOuter.ColumnCount = 1;
            this.tableLayoutPanelOuter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelOuter.Controls.Add(this.tableLayoutPanelButtons, 0, 0);
            this.tableLayoutPanelOuter.Controls.Add(this.lbFilename, 0, 1);
            this.tableLayoutPanelOuter.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelOuter.Name = "tableLayoutPanelOuter";
            this.tableLayoutPanelOuter.RowCount = 2;
            this.tableLayoutPanelOuter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelOuter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelOuter.Size = new System.Drawing.Size(119, 49);
            this.tableLayoutPanelOuter.TabIndex = 0;
            // 
            // tableLayoutPanelButtons
            // 
            this.tableLayoutPanelButtons.AutoSize = true;
            this.tableLayoutPanelButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelButtons.ColumnCount = 3;
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelButtons.Controls.Add(this.btFileOpen, 0, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.btDeleteFilename, 1, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.lbFileTitle, 2, 0);
            this.tableLayoutPanelButtons.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
            this.tableLayoutPanelButtons.RowCount = 1;
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelButtons.Size = new System.Drawing.Size(113, 30);
            this.tableLayoutPanelButtons.TabIndex = 0;
            // 
            // btFileOpen
            // 
            this.btFileOpen.AccessibleName = "File Open";
            this.btFileOpen.Image = global::Sollemex.UILib.Properties.Resources.openHS;
            this.btFileOpen.Location = new System.Drawing.Point(3, 3);
            this.btFileOpen.Name = "btFileOpen";
            this.btFileOpen.Size = new System.Drawing.Size(48, 24);
            this.btFileOpen.TabIndex = 1;
            this.btFileOpen.UseVisualStyleBackColor = true;
            this.btFileOpen.Click += new System.EventHandler(this.btFileOpen_Click);
            // 
            // btDeleteFilename
            // 
            this.btDeleteFilename.AccessibleName = "Delete Filename";
            this.btDeleteFilename.Image = global::Sollemex.UILib.Properties.Resources.DeleteRed;
            this.btDeleteFilename.Location = new System.Drawing.Point(57, 3);
            this.btDeleteFilename.Name = "btDeleteFilename";
            this.btDeleteFilename.Size = new System.Drawing.Size(24, 24);
            this.btDeleteFilename.TabIndex = 2;
            this.btDeleteFilename.UseVisualStyleBackColor = true;
            this.btDeleteFilename.Click += new System.EventHandler(this.btDeleteFilename_Click);
            // 
            // lbFileTitle
            // 
            this.lbFileTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbFileTitle.AutoSize = true;
            this.lbFileTitle.Location = new System.Drawing.Point(87, 8);
            this.lbFileTitle.Name = "lbFileTitle";
            this.lbFileTitle.Size = new System.Drawing.Size(23, 13);
            this.lbFileTitle.TabIndex = 0;
            this.lbFileTitle.Text = "File";
            // 
            // lbFilename
            // 
            this.lbFilename.AccessibleName = "Filename";
            this.lbFilename.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbFilename.AutoSize = true;
            this.lbFilename.Location = new System.Drawing.Point(3, 36);
            this.lbFilename.Name = "lbFilename";
            this.lbFilename.Size = new System.Drawing.Size(49, 13);
            this.lbFilename.TabIndex = 1;
            this.lbFilename.Text = "Filename";
            // 
            // FilePicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanelOuter);
            this.Name = "FilePicker";
            this.Size = new System.Drawing.Size(122, 52);
            this.tableLayoutPanelOuter.ResumeLayout(false);
            this.tableLayoutPanelOuter.PerformLayout();
            this.tableLayoutPanelButtons.ResumeLayout(false);
            this.tableLayoutPanelButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanelOuter;
        private TableLayoutPanel tableLayoutPanelButtons;
        private Label lbFileTitle;
        private Button btFileOpen;
        private Button btDeleteFilename;
        private Label lbFilename;

        // Filename
        private string filename = "";

        /// <summary>
        /// Filename of File Picker
        /// </summary>
        public string Filename
        {
            get
            {
                return filename;
            }
            set
            {
                // Setting the path from code refreshes the label but leaves IsFilenameChanged as
                // it is, so only user actions count as changes.
                filename = value;
                UpdateFilenameUI();
            }
        }

        // Is the filename displayed to only show the filename or the fully qualified path
        private bool showFilenameOnly = true;

        /// <summary>
        /// Whether File Picker is Shown Filename Only or Fully Qualified Path.
        /// </summary>
        public bool ShowFilenameOnly
        {
            get
            {
                return showFilenameOnly;
            }
            set
            {
                // The label is not redrawn here; the new mode first shows at the next Filename
                // set, open or delete.
                showFilenameOnly = value;
            }
        }

        // File's title
        private string title = "";

        /// <summary>
        /// File's Title
        /// </summary>
        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
                // Unlike the filename, the title goes straight to its label with no formatting, so
                // an empty title leaves an empty label.
                lbFileTitle.Text = title;
            }
        }
        
        // Fileiname is changed
        private bool isFilenameChanged = false;

        /// <summary>
        /// Whether filename is changed.
        /// </summary>
        public bool IsFilenameChanged
        {
            get
            {
                return isFilenameChanged;
            }
            set
            {
                isFilenameChanged = value;
            }
        }

        #region Visibility

        /// <summary>
        /// File's Title Visibility set
        /// </summary>
        public bool IsVisibleTitle
        {
            set
            {
                // Write-only; it hides or shows the title label and leaves Title itself unchanged.
                lbFileTitle.Visible = value;
            }
            
        }

        /// <summary>
        /// Filename Visibility set
        /// </summary>
        public bool IsVisibleFilename
        {
            set
            {
                lbFilename.Visible = value;
            }

        }

        /// <summary>
        /// File's Delete Button Visibility set
        /// </summary>
        public bool IsVisibleDeleteButton
        {
            set
            {
                btDeleteFilename.Visible = value;
            }

        }

        /// <summary>
        /// File's Open Button Visibility set
        /// </summary>
        public bool IsVisibleOpenButton
        {
            set
            {
                btFileOpen.Visible = value;
            }

        }
        #endregion Visibility

        /// <summary>
        /// The File Picker constructor
        /// </summary>
        public FilePicker()
        {
            // Creates the child controls, which every setter that touches a label or button needs
            // first. The filename label keeps its designer text "Filename" until the first
            // refresh.
            InitializeComponent();
        }

        #region Methods

        /// <summary>
        /// Update Filename UI based on the chosen settings (ex. showFilenameOnly)
        /// </summary>
        private void UpdateFilenameUI()
        {
            // No assiged directory means that it is NULL(system level), NONE (Un assigned), or a blank path
            if(filename == null)
            {
                lbFilename.Text = "Null.";
                return;
            }

            // A whitespace-only path such as "  " counts as empty and shows "None.", the same as
            // after the delete button.
            if (filename.Trim() == "")
            {
                lbFilename.Text = "None.";
                return;
            }


            if (showFilenameOnly)
            {
                // Path.GetFileName keeps only the part after the last directory separator, so
                // C:\temp\a.txt shows as a.txt; the full path stays in filename.
                string shortFilename = System.IO.Path.GetFileName(filename);
                lbFilename.Text = shortFilename;
            }
            else
            {
                lbFilename.Text = filename;
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Open dialog box and choose the file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btFileOpen_Click(object sender, EventArgs e)
        {
            FileDialogParms fileparms = new FileDialogParms();

            // Seeds the dialog with the current path, which may be empty after a delete.
            fileparms.FileName = filename;

            DialogResult hitFileOK = UIUtils.EZOpenFileDialog(fileparms); 
            
            // On Cancel or any other result, the path, the changed flag and the label all stay as
            // they were.
            if(hitFileOK == DialogResult.OK)
            {
                filename = fileparms.FileName;
                isFilenameChanged = true;
                UpdateFilenameUI();
            }

        }


        /// <summary>
        /// Delete the filename and update UI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btDeleteFilename_Click(object sender, EventArgs e)
        {
            // An empty string, not null, so UpdateFilenameUI shows "None." and the Filename getter
            // returns "".
            filename = "";
            isFilenameChanged = true;
            UpdateFilenameUI();
        }
        #endregion
    }
}
