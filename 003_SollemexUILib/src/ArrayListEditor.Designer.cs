namespace Sollemex.UILib
{
    partial class ArrayListEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanelEditButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btDuplicate = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.btAdd = new System.Windows.Forms.Button();
            this.btInsert = new System.Windows.Forms.Button();
            this.btRemoveAll = new System.Windows.Forms.Button();
            this.btRemove = new System.Windows.Forms.Button();
            this.btUndoRemove = new System.Windows.Forms.Button();
            this.panelUPDownButts = new System.Windows.Forms.Panel();
            this.btMoveUp = new System.Windows.Forms.Button();
            this.btMoveDown = new System.Windows.Forms.Button();
            this.btReplace = new System.Windows.Forms.Button();
            this.tbInputBox = new System.Windows.Forms.TextBox();
            this.lbStatus = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.panel1.SuspendLayout();
            this.tableLayoutPanelEditButtons.SuspendLayout();
            this.panelUPDownButts.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanelEditButtons);
            this.panel1.Controls.Add(this.btReplace);
            this.panel1.Controls.Add(this.tbInputBox);
            this.panel1.Controls.Add(this.lbStatus);
            this.panel1.Controls.Add(this.listBox1);
            this.panel1.Location = new System.Drawing.Point(16, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(304, 294);
            this.panel1.TabIndex = 1;
            // 
            // tableLayoutPanelEditButtons
            // 
            this.tableLayoutPanelEditButtons.ColumnCount = 1;
            this.tableLayoutPanelEditButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelEditButtons.Controls.Add(this.btDuplicate, 0, 1);
            this.tableLayoutPanelEditButtons.Controls.Add(this.btEdit, 0, 0);
            this.tableLayoutPanelEditButtons.Controls.Add(this.btAdd, 0, 2);
            this.tableLayoutPanelEditButtons.Controls.Add(this.btInsert, 0, 3);
            this.tableLayoutPanelEditButtons.Controls.Add(this.btRemoveAll, 0, 6);
            this.tableLayoutPanelEditButtons.Controls.Add(this.btRemove, 0, 4);
            this.tableLayoutPanelEditButtons.Controls.Add(this.btUndoRemove, 0, 5);
            this.tableLayoutPanelEditButtons.Controls.Add(this.panelUPDownButts, 0, 7);
            this.tableLayoutPanelEditButtons.Location = new System.Drawing.Point(204, 3);
            this.tableLayoutPanelEditButtons.Name = "tableLayoutPanelEditButtons";
            this.tableLayoutPanelEditButtons.RowCount = 8;
            this.tableLayoutPanelEditButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEditButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEditButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEditButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEditButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEditButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEditButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEditButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEditButtons.Size = new System.Drawing.Size(87, 242);
            this.tableLayoutPanelEditButtons.TabIndex = 10;
            // 
            // btDuplicate
            // 
            this.btDuplicate.Image = global::Sollemex.UILib.Properties.Resources.CopyHS;
            this.btDuplicate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btDuplicate.Location = new System.Drawing.Point(3, 33);
            this.btDuplicate.Name = "btDuplicate";
            this.btDuplicate.Size = new System.Drawing.Size(83, 24);
            this.btDuplicate.TabIndex = 23;
            this.btDuplicate.Text = "Duplicate";
            this.btDuplicate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btDuplicate.UseVisualStyleBackColor = true;
            this.btDuplicate.Click += new System.EventHandler(this.btDuplicate_Click);
            // 
            // btEdit
            // 
            this.btEdit.Image = global::Sollemex.UILib.Properties.Resources.InformationEdit1;
            this.btEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btEdit.Location = new System.Drawing.Point(3, 3);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(83, 24);
            this.btEdit.TabIndex = 11;
            this.btEdit.Text = "&Edit";
            this.btEdit.UseVisualStyleBackColor = true;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btAdd
            // 
            this.btAdd.Image = global::Sollemex.UILib.Properties.Resources.InformationNew;
            this.btAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btAdd.Location = new System.Drawing.Point(3, 63);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(83, 24);
            this.btAdd.TabIndex = 12;
            this.btAdd.Text = "&Add";
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btInsert
            // 
            this.btInsert.Location = new System.Drawing.Point(3, 93);
            this.btInsert.Name = "btInsert";
            this.btInsert.Size = new System.Drawing.Size(83, 24);
            this.btInsert.TabIndex = 13;
            this.btInsert.Text = "&Insert";
            this.btInsert.UseVisualStyleBackColor = true;
            this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
            // 
            // btRemoveAll
            // 
            this.btRemoveAll.Location = new System.Drawing.Point(3, 183);
            this.btRemoveAll.Name = "btRemoveAll";
            this.btRemoveAll.Size = new System.Drawing.Size(83, 24);
            this.btRemoveAll.TabIndex = 16;
            this.btRemoveAll.Text = "Remove All";
            this.btRemoveAll.UseVisualStyleBackColor = true;
            this.btRemoveAll.Click += new System.EventHandler(this.btRemoveAll_Click);
            // 
            // btRemove
            // 
            this.btRemove.Image = global::Sollemex.UILib.Properties.Resources.DeleteRed;
            this.btRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btRemove.Location = new System.Drawing.Point(3, 123);
            this.btRemove.Name = "btRemove";
            this.btRemove.Size = new System.Drawing.Size(83, 24);
            this.btRemove.TabIndex = 14;
            this.btRemove.Text = "&Remove";
            this.btRemove.UseVisualStyleBackColor = true;
            this.btRemove.Click += new System.EventHandler(this.btRemove_Click);
            // 
            // btUndoRemove
            // 
            this.btUndoRemove.Location = new System.Drawing.Point(3, 153);
            this.btUndoRemove.Name = "btUndoRemove";
            this.btUndoRemove.Size = new System.Drawing.Size(83, 24);
            this.btUndoRemove.TabIndex = 15;
            this.btUndoRemove.Text = "&Undo Remove";
            this.btUndoRemove.UseVisualStyleBackColor = true;
            this.btUndoRemove.Click += new System.EventHandler(this.btUndoRemove_Click);
            // 
            // panelUPDownButts
            // 
            this.panelUPDownButts.Controls.Add(this.btMoveUp);
            this.panelUPDownButts.Controls.Add(this.btMoveDown);
            this.panelUPDownButts.Location = new System.Drawing.Point(3, 213);
            this.panelUPDownButts.Name = "panelUPDownButts";
            this.panelUPDownButts.Size = new System.Drawing.Size(83, 25);
            this.panelUPDownButts.TabIndex = 17;
            // 
            // btMoveUp
            // 
            this.btMoveUp.AccessibleName = "Move Up Selected, Alt+Up";
            this.btMoveUp.Image = global::Sollemex.UILib.Properties.Resources.GreenArrowUp;
            this.btMoveUp.Location = new System.Drawing.Point(0, 0);
            this.btMoveUp.Name = "btMoveUp";
            this.btMoveUp.Size = new System.Drawing.Size(38, 24);
            this.btMoveUp.TabIndex = 18;
            this.btMoveUp.UseVisualStyleBackColor = true;
            this.btMoveUp.Click += new System.EventHandler(this.btMoveUp_Click);
            // 
            // btMoveDown
            // 
            this.btMoveDown.AccessibleName = "Move Down  Selected, Alt+Down";
            this.btMoveDown.Image = global::Sollemex.UILib.Properties.Resources.GreenArrowDown;
            this.btMoveDown.Location = new System.Drawing.Point(45, 0);
            this.btMoveDown.Name = "btMoveDown";
            this.btMoveDown.Size = new System.Drawing.Size(38, 24);
            this.btMoveDown.TabIndex = 19;
            this.btMoveDown.UseVisualStyleBackColor = true;
            this.btMoveDown.Click += new System.EventHandler(this.btMoveDown_Click);
            // 
            // btReplace
            // 
            this.btReplace.AccessibleDescription = "Replaces selected list item with Replacement Text";
            this.btReplace.AccessibleName = "Replace Text";
            this.btReplace.Location = new System.Drawing.Point(207, 247);
            this.btReplace.Name = "btReplace";
            this.btReplace.Size = new System.Drawing.Size(83, 24);
            this.btReplace.TabIndex = 22;
            this.btReplace.Text = "Replace &Text";
            this.btReplace.UseVisualStyleBackColor = true;
            this.btReplace.Click += new System.EventHandler(this.btReplace_Click);
            // 
            // tbInputBox
            // 
            this.tbInputBox.AccessibleName = "Replacement Text ";
            this.tbInputBox.Location = new System.Drawing.Point(3, 247);
            this.tbInputBox.Name = "tbInputBox";
            this.tbInputBox.Size = new System.Drawing.Size(199, 21);
            this.tbInputBox.TabIndex = 20;
            // 
            // lbStatus
            // 
            this.lbStatus.AccessibleName = "Status message";
            this.lbStatus.AutoSize = true;
            this.lbStatus.Location = new System.Drawing.Point(3, 271);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(35, 13);
            this.lbStatus.TabIndex = 4;
            this.lbStatus.Text = "label1";
            // 
            // listBox1
            // 
            this.listBox1.AccessibleName = "Selection List";
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(3, 3);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(199, 238);
            this.listBox1.TabIndex = 8;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBox1_KeyDown);
            // 
            // ArrayListEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(312, 363);
            this.Controls.Add(this.panel1);
            this.DescriptionVisible = true;
            this.MaximumSize = new System.Drawing.Size(328, 398);
            this.MinimumSize = new System.Drawing.Size(328, 398);
            this.Name = "ArrayListEditor";
            this.Text = "List Editor";
            this.Title = "List Editor";
            this.Activated += new System.EventHandler(this.ArrayListEditor_Activated);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanelEditButtons.ResumeLayout(false);
            this.panelUPDownButts.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button btUndoRemove;
        private System.Windows.Forms.Button btRemove;
        private System.Windows.Forms.Button btInsert;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Button btEdit;
        private System.Windows.Forms.Button btMoveDown;
        private System.Windows.Forms.Button btMoveUp;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.Button btRemoveAll;
        private System.Windows.Forms.TextBox tbInputBox;
        private System.Windows.Forms.Button btReplace;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelEditButtons;
        private System.Windows.Forms.Panel panelUPDownButts;
        private System.Windows.Forms.Button btDuplicate;
    }
}
