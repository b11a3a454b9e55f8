namespace StartForDesktop
{
    partial class SettingsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.pnlSettings = new System.Windows.Forms.Panel();
            this.tcSettings = new System.Windows.Forms.TabControl();
            this.tabUwpAll = new System.Windows.Forms.TabPage();
            this.checkHideRecycleBinOnDesktop = new System.Windows.Forms.ComboBox();
            this.lblHideRecycleBinOnDesktop = new System.Windows.Forms.Label();
            this.checkRemoveril = new System.Windows.Forms.ComboBox();
            this.lblRemoveril = new System.Windows.Forms.Label();
            this.checkHideRecyclebin = new System.Windows.Forms.ComboBox();
            this.lblHideRecyclebin = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.grpOpenStore = new System.Windows.Forms.GroupBox();
            this.cmbOpenStore = new System.Windows.Forms.ComboBox();
            this.btnMetroSettings = new System.Windows.Forms.Button();
            this.chshowStart = new System.Windows.Forms.CheckBox();
            this.chShowMetroStart = new System.Windows.Forms.CheckBox();
            this.tabMetroBin = new System.Windows.Forms.TabPage();
            this.btnBack = new System.Windows.Forms.Button();
            this.boxOpenStoreOnCollection = new System.Windows.Forms.CheckBox();
            this.pnlSettings.SuspendLayout();
            this.tcSettings.SuspendLayout();
            this.tabUwpAll.SuspendLayout();
            this.grpOpenStore.SuspendLayout();
            this.tabMetroBin.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSettings
            // 
            resources.ApplyResources(this.pnlSettings, "pnlSettings");
            this.pnlSettings.Controls.Add(this.tcSettings);
            this.pnlSettings.Name = "pnlSettings";
            this.pnlSettings.VisibleChanged += new System.EventHandler(this.SettingsForm_VisibleChanged);
            this.pnlSettings.ParentChanged += new System.EventHandler(this.SettingsForm_VisibleChanged);
            // 
            // tcSettings
            // 
            resources.ApplyResources(this.tcSettings, "tcSettings");
            this.tcSettings.Controls.Add(this.tabUwpAll);
            this.tcSettings.Controls.Add(this.tabMetroBin);
            this.tcSettings.Multiline = true;
            this.tcSettings.Name = "tcSettings";
            this.tcSettings.SelectedIndex = 0;
            // 
            // tabUwpAll
            // 
            resources.ApplyResources(this.tabUwpAll, "t1");
            this.tabUwpAll.Controls.Add(this.checkHideRecycleBinOnDesktop);
            this.tabUwpAll.Controls.Add(this.lblHideRecycleBinOnDesktop);
            this.tabUwpAll.Controls.Add(this.checkRemoveril);
            this.tabUwpAll.Controls.Add(this.lblRemoveril);
            this.tabUwpAll.Controls.Add(this.checkHideRecyclebin);
            this.tabUwpAll.Controls.Add(this.lblHideRecyclebin);
            this.tabUwpAll.Controls.Add(this.btnOk);
            this.tabUwpAll.Controls.Add(this.grpOpenStore);
            this.tabUwpAll.Controls.Add(this.chshowStart);
            this.tabUwpAll.Controls.Add(this.chShowMetroStart);
            this.tabUwpAll.Name = "t1";
            this.tabUwpAll.UseVisualStyleBackColor = true;
            this.tabUwpAll.Click += new System.EventHandler(this.tabUwpAll_Click);
            // 
            // checkHideRecycleBinOnDesktop
            // 
            resources.ApplyResources(this.checkHideRecycleBinOnDesktop, "checkHideRecycleBinOnDesktop");
            this.checkHideRecycleBinOnDesktop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.checkHideRecycleBinOnDesktop.FormattingEnabled = true;
            this.checkHideRecycleBinOnDesktop.Items.AddRange(new object[] {
            resources.GetString("checkHideRecycleBinOnDesktop.Items"),
            resources.GetString("checkHideRecycleBinOnDesktop.Items1"),
            resources.GetString("checkHideRecycleBinOnDesktop.Items2"),
            resources.GetString("checkHideRecycleBinOnDesktop.Items3"),
            resources.GetString("checkHideRecycleBinOnDesktop.Items4"),
            resources.GetString("checkHideRecycleBinOnDesktop.Items5")});
            this.checkHideRecycleBinOnDesktop.Name = "checkHideRecycleBinOnDesktop";
            // 
            // lblHideRecycleBinOnDesktop
            // 
            resources.ApplyResources(this.lblHideRecycleBinOnDesktop, "lblHideRecycleBinOnDesktop");
            this.lblHideRecycleBinOnDesktop.Name = "lblHideRecycleBinOnDesktop";
            // 
            // checkRemoveril
            // 
            resources.ApplyResources(this.checkRemoveril, "checkRemoveril");
            this.checkRemoveril.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.checkRemoveril.FormattingEnabled = true;
            this.checkRemoveril.Items.AddRange(new object[] {
            resources.GetString("checkRemoveril.Items"),
            resources.GetString("checkRemoveril.Items1"),
            resources.GetString("checkRemoveril.Items2"),
            resources.GetString("checkRemoveril.Items3")});
            this.checkRemoveril.Name = "checkRemoveril";
            // 
            // lblRemoveril
            // 
            resources.ApplyResources(this.lblRemoveril, "lblRemoveril");
            this.lblRemoveril.Name = "lblRemoveril";
            // 
            // checkHideRecyclebin
            // 
            resources.ApplyResources(this.checkHideRecyclebin, "checkHideRecyclebin");
            this.checkHideRecyclebin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.checkHideRecyclebin.FormattingEnabled = true;
            this.checkHideRecyclebin.Items.AddRange(new object[] {
            resources.GetString("checkHideRecyclebin.Items"),
            resources.GetString("checkHideRecyclebin.Items1"),
            resources.GetString("checkHideRecyclebin.Items2")});
            this.checkHideRecyclebin.Name = "checkHideRecyclebin";
            // 
            // lblHideRecyclebin
            // 
            resources.ApplyResources(this.lblHideRecyclebin, "lblHideRecyclebin");
            this.lblHideRecyclebin.Name = "lblHideRecyclebin";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // grpOpenStore
            // 
            resources.ApplyResources(this.grpOpenStore, "grpOpenStore");
            this.grpOpenStore.Controls.Add(this.cmbOpenStore);
            this.grpOpenStore.Controls.Add(this.btnMetroSettings);
            this.grpOpenStore.Name = "grpOpenStore";
            this.grpOpenStore.TabStop = false;
            // 
            // cmbOpenStore
            // 
            resources.ApplyResources(this.cmbOpenStore, "cmbOpenStore");
            this.cmbOpenStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOpenStore.FormattingEnabled = true;
            this.cmbOpenStore.Items.AddRange(new object[] {
            resources.GetString("cmbOpenStore.Items"),
            resources.GetString("cmbOpenStore.Items1")});
            this.cmbOpenStore.Name = "cmbOpenStore";
            this.cmbOpenStore.SelectedIndexChanged += new System.EventHandler(this.cmbOpenStore_SelectedIndexChanged);
            // 
            // btnMetroSettings
            // 
            resources.ApplyResources(this.btnMetroSettings, "btnMetroSettings");
            this.btnMetroSettings.Name = "btnMetroSettings";
            this.btnMetroSettings.UseVisualStyleBackColor = true;
            this.btnMetroSettings.Click += new System.EventHandler(this.ShowMetroSettingsLink);
            // 
            // chshowStart
            // 
            resources.ApplyResources(this.chshowStart, "chshowStart");
            this.chshowStart.Name = "chshowStart";
            this.chshowStart.UseVisualStyleBackColor = true;
            // 
            // chShowMetroStart
            // 
            resources.ApplyResources(this.chShowMetroStart, "chShowMetroStart");
            this.chShowMetroStart.Name = "chShowMetroStart";
            this.chShowMetroStart.UseVisualStyleBackColor = true;
            // 
            // tabMetroBin
            // 
            resources.ApplyResources(this.tabMetroBin, "t2");
            this.tabMetroBin.Controls.Add(this.btnBack);
            this.tabMetroBin.Controls.Add(this.boxOpenStoreOnCollection);
            this.tabMetroBin.Name = "t2";
            this.tabMetroBin.UseVisualStyleBackColor = true;
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // boxOpenStoreOnCollection
            // 
            resources.ApplyResources(this.boxOpenStoreOnCollection, "boxOpenStoreOnCollection");
            this.boxOpenStoreOnCollection.Name = "boxOpenStoreOnCollection";
            this.boxOpenStoreOnCollection.UseVisualStyleBackColor = true;
            // 
            // SettingsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlSettings);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            this.pnlSettings.ResumeLayout(false);
            this.tcSettings.ResumeLayout(false);
            this.tabUwpAll.ResumeLayout(false);
            this.tabUwpAll.PerformLayout();
            this.grpOpenStore.ResumeLayout(false);
            this.tabMetroBin.ResumeLayout(false);
            this.tabMetroBin.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlSettings;
        private System.Windows.Forms.CheckBox chshowStart;
        private System.Windows.Forms.GroupBox grpOpenStore;
        private System.Windows.Forms.CheckBox chShowMetroStart;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TabControl tcSettings;
        private System.Windows.Forms.TabPage tabUwpAll;
        private System.Windows.Forms.TabPage tabMetroBin;
        private System.Windows.Forms.CheckBox boxOpenStoreOnCollection;
        private System.Windows.Forms.ComboBox checkHideRecyclebin;
        private System.Windows.Forms.Label lblHideRecyclebin;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnMetroSettings;
        private System.Windows.Forms.ComboBox checkRemoveril;
        private System.Windows.Forms.Label lblRemoveril;
        private System.Windows.Forms.ComboBox cmbOpenStore;
        private System.Windows.Forms.ComboBox checkHideRecycleBinOnDesktop;
        private System.Windows.Forms.Label lblHideRecycleBinOnDesktop;
    }
}
