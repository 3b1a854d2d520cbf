namespace QuadaLio
{
    partial class FrmPageView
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Pages");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPageView));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewPage = new System.Windows.Forms.TreeView();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btnPostExcel = new System.Windows.Forms.Button();
            this.listBoxTemplate = new System.Windows.Forms.ListBox();
            this.labelTemplate = new System.Windows.Forms.Label();
            this.listBoxAlias = new System.Windows.Forms.ListBox();
            this.labelAlias = new System.Windows.Forms.Label();
            this.listBoxPages = new System.Windows.Forms.ListBox();
            this.labelPage = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeViewPage);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.listBox1);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox);
            this.splitContainer1.Panel2.Controls.Add(this.listBoxTemplate);
            this.splitContainer1.Panel2.Controls.Add(this.labelTemplate);
            this.splitContainer1.Panel2.Controls.Add(this.listBoxAlias);
            this.splitContainer1.Panel2.Controls.Add(this.labelAlias);
            this.splitContainer1.Panel2.Controls.Add(this.listBoxPages);
            this.splitContainer1.Panel2.Controls.Add(this.labelPage);
            this.splitContainer1.Size = new System.Drawing.Size(489, 298);
            this.splitContainer1.SplitterDistance = 149;
            this.splitContainer1.TabIndex = 1;
            // 
            // treeViewPage
            // 
            this.treeViewPage.CheckBoxes = true;
            this.treeViewPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewPage.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewPage.Location = new System.Drawing.Point(0, 0);
            this.treeViewPage.Name = "treeViewPage";
            treeNode1.Name = "Pages";
            treeNode1.Tag = "PagesRoot";
            treeNode1.Text = "Pages";
            this.treeViewPage.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeViewPage.Size = new System.Drawing.Size(149, 298);
            this.treeViewPage.TabIndex = 1;
            // 
            // listBox1
            // 
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 15;
            this.listBox1.Location = new System.Drawing.Point(0, 249);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(336, 49);
            this.listBox1.TabIndex = 9;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // groupBox
            // 
            this.groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox.Controls.Add(this.checkBox1);
            this.groupBox.Controls.Add(this.btnPostExcel);
            this.groupBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox.Location = new System.Drawing.Point(38, 123);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(276, 107);
            this.groupBox.TabIndex = 8;
            this.groupBox.TabStop = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox1.Location = new System.Drawing.Point(51, 69);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(103, 20);
            this.checkBox1.TabIndex = 6;
            this.checkBox1.Text = "Post Source";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // btnPostExcel
            // 
            this.btnPostExcel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPostExcel.Location = new System.Drawing.Point(30, 28);
            this.btnPostExcel.Name = "btnPostExcel";
            this.btnPostExcel.Size = new System.Drawing.Size(147, 25);
            this.btnPostExcel.TabIndex = 5;
            this.btnPostExcel.Text = "Post";
            this.btnPostExcel.UseVisualStyleBackColor = true;
            this.btnPostExcel.Click += new System.EventHandler(this.btnPostExcel_Click);
            // 
            // listBoxTemplate
            // 
            this.listBoxTemplate.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxTemplate.FormattingEnabled = true;
            this.listBoxTemplate.ItemHeight = 17;
            this.listBoxTemplate.Location = new System.Drawing.Point(80, 93);
            this.listBoxTemplate.Name = "listBoxTemplate";
            this.listBoxTemplate.Size = new System.Drawing.Size(152, 21);
            this.listBoxTemplate.TabIndex = 7;
            // 
            // labelTemplate
            // 
            this.labelTemplate.AutoSize = true;
            this.labelTemplate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTemplate.Location = new System.Drawing.Point(7, 98);
            this.labelTemplate.Name = "labelTemplate";
            this.labelTemplate.Size = new System.Drawing.Size(71, 16);
            this.labelTemplate.TabIndex = 6;
            this.labelTemplate.Text = "Template:";
            // 
            // listBoxAlias
            // 
            this.listBoxAlias.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxAlias.FormattingEnabled = true;
            this.listBoxAlias.ItemHeight = 17;
            this.listBoxAlias.Location = new System.Drawing.Point(80, 57);
            this.listBoxAlias.Name = "listBoxAlias";
            this.listBoxAlias.Size = new System.Drawing.Size(152, 21);
            this.listBoxAlias.TabIndex = 3;
            this.listBoxAlias.SelectedIndexChanged += new System.EventHandler(this.listBoxAlias_SelectedIndexChanged);
            // 
            // labelAlias
            // 
            this.labelAlias.AutoSize = true;
            this.labelAlias.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAlias.Location = new System.Drawing.Point(35, 62);
            this.labelAlias.Name = "labelAlias";
            this.labelAlias.Size = new System.Drawing.Size(43, 16);
            this.labelAlias.TabIndex = 2;
            this.labelAlias.Text = "Alias:";
            // 
            // listBoxPages
            // 
            this.listBoxPages.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxPages.FormattingEnabled = true;
            this.listBoxPages.ItemHeight = 17;
            this.listBoxPages.Location = new System.Drawing.Point(80, 21);
            this.listBoxPages.Name = "listBoxPages";
            this.listBoxPages.Size = new System.Drawing.Size(152, 21);
            this.listBoxPages.TabIndex = 1;
            this.listBoxPages.Visible = false;
            // 
            // labelPage
            // 
            this.labelPage.AutoSize = true;
            this.labelPage.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPage.Location = new System.Drawing.Point(29, 26);
            this.labelPage.Name = "labelPage";
            this.labelPage.Size = new System.Drawing.Size(45, 16);
            this.labelPage.TabIndex = 0;
            this.labelPage.Text = "Page:";
            this.labelPage.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmPageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(489, 298);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(418, 336);
            this.Name = "FrmPageView";
            this.Text = "Pages";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPageView_FormClosed);
            this.Shown += new System.EventHandler(this.FrmPageView_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeViewPage;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button btnPostExcel;
        private System.Windows.Forms.ListBox listBoxTemplate;
        private System.Windows.Forms.Label labelTemplate;
        private System.Windows.Forms.ListBox listBoxAlias;
        private System.Windows.Forms.Label labelAlias;
        private System.Windows.Forms.ListBox listBoxPages;
        private System.Windows.Forms.Label labelPage;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ListBox listBox1;
    }
}
