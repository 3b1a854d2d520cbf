namespace QuadaLio
{
    partial class FrmMarketView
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Markets");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMarketView));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewMarket = new System.Windows.Forms.TreeView();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btnRequestMarket = new System.Windows.Forms.Button();
            this.btnPostExcel = new System.Windows.Forms.Button();
            this.listBoxTemplate = new System.Windows.Forms.ListBox();
            this.labelTemplate = new System.Windows.Forms.Label();
            this.listBoxAlias = new System.Windows.Forms.ListBox();
            this.labelAlias = new System.Windows.Forms.Label();
            this.listBoxMarkets = new System.Windows.Forms.ListBox();
            this.labelMarket = new System.Windows.Forms.Label();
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
            this.splitContainer1.Panel1.Controls.Add(this.treeViewMarket);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.listBox1);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox);
            this.splitContainer1.Panel2.Controls.Add(this.listBoxTemplate);
            this.splitContainer1.Panel2.Controls.Add(this.labelTemplate);
            this.splitContainer1.Panel2.Controls.Add(this.listBoxAlias);
            this.splitContainer1.Panel2.Controls.Add(this.labelAlias);
            this.splitContainer1.Panel2.Controls.Add(this.listBoxMarkets);
            this.splitContainer1.Panel2.Controls.Add(this.labelMarket);
            this.splitContainer1.Size = new System.Drawing.Size(522, 281);
            this.splitContainer1.SplitterDistance = 218;
            this.splitContainer1.TabIndex = 0;
            // 
            // treeViewMarket
            // 
            this.treeViewMarket.CheckBoxes = true;
            this.treeViewMarket.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewMarket.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewMarket.Location = new System.Drawing.Point(0, 0);
            this.treeViewMarket.Name = "treeViewMarket";
            treeNode1.Name = "Markets";
            treeNode1.Tag = "MarketsRoot";
            treeNode1.Text = "Markets";
            this.treeViewMarket.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeViewMarket.Size = new System.Drawing.Size(218, 281);
            this.treeViewMarket.TabIndex = 1;
            this.treeViewMarket.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewMarket_NodeMouseClick);
            // 
            // listBox1
            // 
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 15;
            this.listBox1.Location = new System.Drawing.Point(0, 247);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(300, 34);
            this.listBox1.TabIndex = 9;
            // 
            // groupBox
            // 
            this.groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox.Controls.Add(this.checkBox1);
            this.groupBox.Controls.Add(this.btnRequestMarket);
            this.groupBox.Controls.Add(this.btnPostExcel);
            this.groupBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox.Location = new System.Drawing.Point(55, 126);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(206, 107);
            this.groupBox.TabIndex = 8;
            this.groupBox.TabStop = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox1.Location = new System.Drawing.Point(40, 82);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(103, 20);
            this.checkBox1.TabIndex = 6;
            this.checkBox1.Text = "Post Source";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // btnRequestMarket
            // 
            this.btnRequestMarket.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRequestMarket.Location = new System.Drawing.Point(28, 19);
            this.btnRequestMarket.Name = "btnRequestMarket";
            this.btnRequestMarket.Size = new System.Drawing.Size(149, 26);
            this.btnRequestMarket.TabIndex = 4;
            this.btnRequestMarket.Text = "Request Market";
            this.btnRequestMarket.UseVisualStyleBackColor = true;
            this.btnRequestMarket.Click += new System.EventHandler(this.btnRequestMarket_Click);
            // 
            // btnPostExcel
            // 
            this.btnPostExcel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPostExcel.Location = new System.Drawing.Point(30, 51);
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
            this.listBoxAlias.SelectedValueChanged += new System.EventHandler(this.listBoxAlias_SelectedValueChanged);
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
            // listBoxMarkets
            // 
            this.listBoxMarkets.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxMarkets.FormattingEnabled = true;
            this.listBoxMarkets.ItemHeight = 17;
            this.listBoxMarkets.Location = new System.Drawing.Point(80, 21);
            this.listBoxMarkets.Name = "listBoxMarkets";
            this.listBoxMarkets.Size = new System.Drawing.Size(152, 21);
            this.listBoxMarkets.TabIndex = 1;
            // 
            // labelMarket
            // 
            this.labelMarket.AutoSize = true;
            this.labelMarket.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMarket.Location = new System.Drawing.Point(23, 26);
            this.labelMarket.Name = "labelMarket";
            this.labelMarket.Size = new System.Drawing.Size(55, 16);
            this.labelMarket.TabIndex = 0;
            this.labelMarket.Text = "Market:";
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmMarketView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 281);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(538, 319);
            this.Name = "FrmMarketView";
            this.Text = "Market Selection";
            this.Activated += new System.EventHandler(this.FrmMarketView_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMarketView_FormClosing);
            this.Shown += new System.EventHandler(this.FrmMarketView_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeViewMarket;
        private System.Windows.Forms.ListBox listBoxMarkets;
        private System.Windows.Forms.Label labelMarket;
        private System.Windows.Forms.ListBox listBoxAlias;
        private System.Windows.Forms.Label labelAlias;
        private System.Windows.Forms.Button btnRequestMarket;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnPostExcel;
        private System.Windows.Forms.ListBox listBoxTemplate;
        private System.Windows.Forms.Label labelTemplate;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.ListBox listBox1;
    }
}
