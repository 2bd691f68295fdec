namespace WindowsFormsApplication2
{
    partial class Form1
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
            this.cmbDocuments = new System.Windows.Forms.ComboBox();
            this.cmbPages = new System.Windows.Forms.ComboBox();
            this.cmbElements = new System.Windows.Forms.ComboBox();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.cmbElementTypes = new System.Windows.Forms.ComboBox();
            this.lstLocality = new System.Windows.Forms.ListBox();
            this.numLocalityDistance = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            this.lstDataPoints = new System.Windows.Forms.ListBox();
            this.lstDataPointLocalities = new System.Windows.Forms.ListBox();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabLearn = new System.Windows.Forms.TabPage();
            this.tabRead = new System.Windows.Forms.TabPage();
            this.cmbLearnedDocuments = new System.Windows.Forms.ComboBox();
            this.lstAvailableElementTypes = new System.Windows.Forms.ListBox();
            this.lstProbableLocations = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.numLocalityDistance)).BeginInit();
            this.tabMain.SuspendLayout();
            this.tabLearn.SuspendLayout();
            this.tabRead.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbDocuments
            // 
            this.cmbDocuments.FormattingEnabled = true;
            this.cmbDocuments.Location = new System.Drawing.Point(6, 6);
            this.cmbDocuments.Name = "cmbDocuments";
            this.cmbDocuments.Size = new System.Drawing.Size(759, 21);
            this.cmbDocuments.TabIndex = 0;
            this.cmbDocuments.SelectedIndexChanged += new System.EventHandler(this.cmbDocuments_SelectedIndexChanged);
            // 
            // cmbPages
            // 
            this.cmbPages.FormattingEnabled = true;
            this.cmbPages.Location = new System.Drawing.Point(6, 34);
            this.cmbPages.Name = "cmbPages";
            this.cmbPages.Size = new System.Drawing.Size(759, 21);
            this.cmbPages.TabIndex = 1;
            this.cmbPages.SelectedIndexChanged += new System.EventHandler(this.cmbPages_SelectedIndexChanged);
            // 
            // cmbElements
            // 
            this.cmbElements.FormattingEnabled = true;
            this.cmbElements.Location = new System.Drawing.Point(175, 62);
            this.cmbElements.Name = "cmbElements";
            this.cmbElements.Size = new System.Drawing.Size(389, 21);
            this.cmbElements.TabIndex = 2;
            this.cmbElements.SelectedIndexChanged += new System.EventHandler(this.cmbElements_SelectedIndexChanged);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(6, 62);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(163, 20);
            this.txtSearch.TabIndex = 3;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // cmbElementTypes
            // 
            this.cmbElementTypes.FormattingEnabled = true;
            this.cmbElementTypes.Location = new System.Drawing.Point(570, 62);
            this.cmbElementTypes.Name = "cmbElementTypes";
            this.cmbElementTypes.Size = new System.Drawing.Size(114, 21);
            this.cmbElementTypes.TabIndex = 4;
            // 
            // lstLocality
            // 
            this.lstLocality.FormattingEnabled = true;
            this.lstLocality.Location = new System.Drawing.Point(6, 114);
            this.lstLocality.Name = "lstLocality";
            this.lstLocality.Size = new System.Drawing.Size(322, 277);
            this.lstLocality.TabIndex = 5;
            // 
            // numLocalityDistance
            // 
            this.numLocalityDistance.Location = new System.Drawing.Point(6, 88);
            this.numLocalityDistance.Name = "numLocalityDistance";
            this.numLocalityDistance.Size = new System.Drawing.Size(120, 20);
            this.numLocalityDistance.TabIndex = 6;
            this.numLocalityDistance.ValueChanged += new System.EventHandler(this.numLocalityDistance_ValueChanged);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(690, 60);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lstDataPoints
            // 
            this.lstDataPoints.FormattingEnabled = true;
            this.lstDataPoints.Location = new System.Drawing.Point(334, 114);
            this.lstDataPoints.Name = "lstDataPoints";
            this.lstDataPoints.Size = new System.Drawing.Size(431, 147);
            this.lstDataPoints.TabIndex = 8;
            this.lstDataPoints.SelectedIndexChanged += new System.EventHandler(this.lstDataPoints_SelectedIndexChanged);
            // 
            // lstDataPointLocalities
            // 
            this.lstDataPointLocalities.FormattingEnabled = true;
            this.lstDataPointLocalities.Location = new System.Drawing.Point(334, 267);
            this.lstDataPointLocalities.Name = "lstDataPointLocalities";
            this.lstDataPointLocalities.Size = new System.Drawing.Size(431, 121);
            this.lstDataPointLocalities.TabIndex = 9;
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabLearn);
            this.tabMain.Controls.Add(this.tabRead);
            this.tabMain.Location = new System.Drawing.Point(2, 2);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(780, 423);
            this.tabMain.TabIndex = 10;
            // 
            // tabLearn
            // 
            this.tabLearn.Controls.Add(this.cmbDocuments);
            this.tabLearn.Controls.Add(this.lstDataPointLocalities);
            this.tabLearn.Controls.Add(this.cmbPages);
            this.tabLearn.Controls.Add(this.lstDataPoints);
            this.tabLearn.Controls.Add(this.cmbElements);
            this.tabLearn.Controls.Add(this.btnSave);
            this.tabLearn.Controls.Add(this.txtSearch);
            this.tabLearn.Controls.Add(this.numLocalityDistance);
            this.tabLearn.Controls.Add(this.cmbElementTypes);
            this.tabLearn.Controls.Add(this.lstLocality);
            this.tabLearn.Location = new System.Drawing.Point(4, 22);
            this.tabLearn.Name = "tabLearn";
            this.tabLearn.Padding = new System.Windows.Forms.Padding(3);
            this.tabLearn.Size = new System.Drawing.Size(772, 397);
            this.tabLearn.TabIndex = 0;
            this.tabLearn.Text = "Learn";
            this.tabLearn.UseVisualStyleBackColor = true;
            // 
            // tabRead
            // 
            this.tabRead.Controls.Add(this.lstProbableLocations);
            this.tabRead.Controls.Add(this.lstAvailableElementTypes);
            this.tabRead.Controls.Add(this.cmbLearnedDocuments);
            this.tabRead.Location = new System.Drawing.Point(4, 22);
            this.tabRead.Name = "tabRead";
            this.tabRead.Padding = new System.Windows.Forms.Padding(3);
            this.tabRead.Size = new System.Drawing.Size(772, 397);
            this.tabRead.TabIndex = 1;
            this.tabRead.Text = "Read";
            this.tabRead.UseVisualStyleBackColor = true;
            // 
            // cmbLearnedDocuments
            // 
            this.cmbLearnedDocuments.FormattingEnabled = true;
            this.cmbLearnedDocuments.Location = new System.Drawing.Point(6, 6);
            this.cmbLearnedDocuments.Name = "cmbLearnedDocuments";
            this.cmbLearnedDocuments.Size = new System.Drawing.Size(351, 21);
            this.cmbLearnedDocuments.TabIndex = 0;
            this.cmbLearnedDocuments.SelectedIndexChanged += new System.EventHandler(this.cmbLearnedDocuments_SelectedIndexChanged);
            // 
            // lstAvailableElementTypes
            // 
            this.lstAvailableElementTypes.FormattingEnabled = true;
            this.lstAvailableElementTypes.Location = new System.Drawing.Point(6, 33);
            this.lstAvailableElementTypes.Name = "lstAvailableElementTypes";
            this.lstAvailableElementTypes.Size = new System.Drawing.Size(351, 121);
            this.lstAvailableElementTypes.TabIndex = 1;
            this.lstAvailableElementTypes.SelectedIndexChanged += new System.EventHandler(this.lstAvailableElementTypes_SelectedIndexChanged);
            // 
            // lstProbableLocations
            // 
            this.lstProbableLocations.FormattingEnabled = true;
            this.lstProbableLocations.Location = new System.Drawing.Point(364, 33);
            this.lstProbableLocations.Name = "lstProbableLocations";
            this.lstProbableLocations.Size = new System.Drawing.Size(402, 355);
            this.lstProbableLocations.TabIndex = 2;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(781, 425);
            this.Controls.Add(this.tabMain);
            this.Name = "Form1";
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.numLocalityDistance)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.tabLearn.ResumeLayout(false);
            this.tabLearn.PerformLayout();
            this.tabRead.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ComboBox cmbDocuments;
        private System.Windows.Forms.ComboBox cmbPages;
        private System.Windows.Forms.ComboBox cmbElements;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.ComboBox cmbElementTypes;
        private System.Windows.Forms.ListBox lstLocality;
        private System.Windows.Forms.NumericUpDown numLocalityDistance;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ListBox lstDataPoints;
        private System.Windows.Forms.ListBox lstDataPointLocalities;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabLearn;
        private System.Windows.Forms.TabPage tabRead;
        private System.Windows.Forms.ComboBox cmbLearnedDocuments;
        private System.Windows.Forms.ListBox lstAvailableElementTypes;
        private System.Windows.Forms.ListBox lstProbableLocations;
    }
}
