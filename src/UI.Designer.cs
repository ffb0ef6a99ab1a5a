namespace SNet_V2._0
{
    partial class UI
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
            this.labelPhenotype1 = new System.Windows.Forms.Label();
            this.labelPhenotype2 = new System.Windows.Forms.Label();
            this.labelAlpha = new System.Windows.Forms.Label();
            this.labelAlpha2 = new System.Windows.Forms.Label();
            this.labelBeta = new System.Windows.Forms.Label();
            this.labelSampleStart = new System.Windows.Forms.Label();
            this.labelGamma = new System.Windows.Forms.Label();
            this.labelDirectory = new System.Windows.Forms.Label();
            this.textPhenotype1 = new System.Windows.Forms.TextBox();
            this.textPhenotype2 = new System.Windows.Forms.TextBox();
            this.textAlpha = new System.Windows.Forms.TextBox();
            this.textAlpha2 = new System.Windows.Forms.TextBox();
            this.textBeta = new System.Windows.Forms.TextBox();
            this.textSampleStart = new System.Windows.Forms.TextBox();
            this.textGamma = new System.Windows.Forms.TextBox();
            this.textDirectory = new System.Windows.Forms.TextBox();
            this.buttonRun = new System.Windows.Forms.Button();
            this.buttonExtend = new System.Windows.Forms.Button();
            this.buttonMerge = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCompare = new System.Windows.Forms.Button();
            this.buttonDistribution = new System.Windows.Forms.Button();
            this.buttonTestDatabase = new System.Windows.Forms.Button();
            this.textResults = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelPhenotype1
            // 
            this.labelPhenotype1.AutoSize = true;
            this.labelPhenotype1.Location = new System.Drawing.Point(12, 15);
            this.labelPhenotype1.Name = "labelPhenotype1";
            this.labelPhenotype1.TabIndex = 0;
            this.labelPhenotype1.Text = "Phenotype 1 table";
            // 
            // textPhenotype1
            // 
            this.textPhenotype1.Location = new System.Drawing.Point(150, 12);
            this.textPhenotype1.Name = "textPhenotype1";
            this.textPhenotype1.Size = new System.Drawing.Size(200, 20);
            this.textPhenotype1.TabIndex = 1;
            this.textPhenotype1.Text = "genechip_disease";
            // 
            // labelPhenotype2
            // 
            this.labelPhenotype2.AutoSize = true;
            this.labelPhenotype2.Location = new System.Drawing.Point(12, 43);
            this.labelPhenotype2.Name = "labelPhenotype2";
            this.labelPhenotype2.TabIndex = 2;
            this.labelPhenotype2.Text = "Phenotype 2 table";
            // 
            // textPhenotype2
            // 
            this.textPhenotype2.Location = new System.Drawing.Point(150, 40);
            this.textPhenotype2.Name = "textPhenotype2";
            this.textPhenotype2.Size = new System.Drawing.Size(200, 20);
            this.textPhenotype2.TabIndex = 3;
            this.textPhenotype2.Text = "genechip_normal";
            // 
            // labelAlpha
            // 
            this.labelAlpha.AutoSize = true;
            this.labelAlpha.Location = new System.Drawing.Point(12, 71);
            this.labelAlpha.Name = "labelAlpha";
            this.labelAlpha.TabIndex = 4;
            this.labelAlpha.Text = "Alpha";
            // 
            // textAlpha
            // 
            this.textAlpha.Location = new System.Drawing.Point(150, 68);
            this.textAlpha.Name = "textAlpha";
            this.textAlpha.Size = new System.Drawing.Size(200, 20);
            this.textAlpha.TabIndex = 5;
            this.textAlpha.Text = "15";
            // 
            // labelAlpha2
            // 
            this.labelAlpha2.AutoSize = true;
            this.labelAlpha2.Location = new System.Drawing.Point(12, 99);
            this.labelAlpha2.Name = "labelAlpha2";
            this.labelAlpha2.TabIndex = 6;
            this.labelAlpha2.Text = "Alpha 2";
            // 
            // textAlpha2
            // 
            this.textAlpha2.Location = new System.Drawing.Point(150, 96);
            this.textAlpha2.Name = "textAlpha2";
            this.textAlpha2.Size = new System.Drawing.Size(200, 20);
            this.textAlpha2.TabIndex = 7;
            this.textAlpha2.Text = "20";
            // 
            // labelBeta
            // 
            this.labelBeta.AutoSize = true;
            this.labelBeta.Location = new System.Drawing.Point(12, 127);
            this.labelBeta.Name = "labelBeta";
            this.labelBeta.TabIndex = 8;
            this.labelBeta.Text = "Beta";
            // 
            // textBeta
            // 
            this.textBeta.Location = new System.Drawing.Point(150, 124);
            this.textBeta.Name = "textBeta";
            this.textBeta.Size = new System.Drawing.Size(200, 20);
            this.textBeta.TabIndex = 9;
            this.textBeta.Text = "0.5";
            // 
            // labelSampleStart
            // 
            this.labelSampleStart.AutoSize = true;
            this.labelSampleStart.Location = new System.Drawing.Point(12, 155);
            this.labelSampleStart.Name = "labelSampleStart";
            this.labelSampleStart.TabIndex = 10;
            this.labelSampleStart.Text = "Sample start column";
            // 
            // textSampleStart
            // 
            this.textSampleStart.Location = new System.Drawing.Point(150, 152);
            this.textSampleStart.Name = "textSampleStart";
            this.textSampleStart.Size = new System.Drawing.Size(200, 20);
            this.textSampleStart.TabIndex = 11;
            this.textSampleStart.Text = "3";
            // 
            // labelGamma
            // 
            this.labelGamma.AutoSize = true;
            this.labelGamma.Location = new System.Drawing.Point(12, 183);
            this.labelGamma.Name = "labelGamma";
            this.labelGamma.TabIndex = 12;
            this.labelGamma.Text = "Gamma";
            // 
            // textGamma
            // 
            this.textGamma.Location = new System.Drawing.Point(150, 180);
            this.textGamma.Name = "textGamma";
            this.textGamma.Size = new System.Drawing.Size(200, 20);
            this.textGamma.TabIndex = 13;
            this.textGamma.Text = "0.5";
            // 
            // labelDirectory
            // 
            this.labelDirectory.AutoSize = true;
            this.labelDirectory.Location = new System.Drawing.Point(12, 211);
            this.labelDirectory.Name = "labelDirectory";
            this.labelDirectory.TabIndex = 14;
            this.labelDirectory.Text = "Output directory";
            // 
            // textDirectory
            // 
            this.textDirectory.Location = new System.Drawing.Point(150, 208);
            this.textDirectory.Name = "textDirectory";
            this.textDirectory.Size = new System.Drawing.Size(420, 20);
            this.textDirectory.TabIndex = 15;
            // 
            // buttonRun
            // 
            this.buttonRun.Location = new System.Drawing.Point(12, 240);
            this.buttonRun.Name = "buttonRun";
            this.buttonRun.Size = new System.Drawing.Size(100, 25);
            this.buttonRun.TabIndex = 16;
            this.buttonRun.Text = "Run";
            this.buttonRun.UseVisualStyleBackColor = true;
            this.buttonRun.Click += new System.EventHandler(this.buttonRun_Click);
            // 
            // buttonExtend
            // 
            this.buttonExtend.Location = new System.Drawing.Point(118, 240);
            this.buttonExtend.Name = "buttonExtend";
            this.buttonExtend.Size = new System.Drawing.Size(100, 25);
            this.buttonExtend.TabIndex = 17;
            this.buttonExtend.Text = "Extend";
            this.buttonExtend.Enabled = false;
            this.buttonExtend.UseVisualStyleBackColor = true;
            this.buttonExtend.Click += new System.EventHandler(this.buttonExtend_Click);
            // 
            // buttonMerge
            // 
            this.buttonMerge.Location = new System.Drawing.Point(224, 240);
            this.buttonMerge.Name = "buttonMerge";
            this.buttonMerge.Size = new System.Drawing.Size(100, 25);
            this.buttonMerge.TabIndex = 18;
            this.buttonMerge.Text = "Merge";
            this.buttonMerge.Enabled = false;
            this.buttonMerge.UseVisualStyleBackColor = true;
            this.buttonMerge.Click += new System.EventHandler(this.buttonMerge_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(330, 240);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(100, 25);
            this.buttonSave.TabIndex = 19;
            this.buttonSave.Text = "Save";
            this.buttonSave.Enabled = false;
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCompare
            // 
            this.buttonCompare.Location = new System.Drawing.Point(436, 240);
            this.buttonCompare.Name = "buttonCompare";
            this.buttonCompare.Size = new System.Drawing.Size(100, 25);
            this.buttonCompare.TabIndex = 20;
            this.buttonCompare.Text = "Compare";
            this.buttonCompare.Enabled = false;
            this.buttonCompare.UseVisualStyleBackColor = true;
            this.buttonCompare.Click += new System.EventHandler(this.buttonCompare_Click);
            // 
            // buttonDistribution
            // 
            this.buttonDistribution.Location = new System.Drawing.Point(542, 240);
            this.buttonDistribution.Name = "buttonDistribution";
            this.buttonDistribution.Size = new System.Drawing.Size(100, 25);
            this.buttonDistribution.TabIndex = 21;
            this.buttonDistribution.Text = "Distribution";
            this.buttonDistribution.Enabled = false;
            this.buttonDistribution.UseVisualStyleBackColor = true;
            this.buttonDistribution.Click += new System.EventHandler(this.buttonDistribution_Click);
            // 
            // buttonTestDatabase
            // 
            this.buttonTestDatabase.Location = new System.Drawing.Point(648, 240);
            this.buttonTestDatabase.Name = "buttonTestDatabase";
            this.buttonTestDatabase.Size = new System.Drawing.Size(100, 25);
            this.buttonTestDatabase.TabIndex = 22;
            this.buttonTestDatabase.Text = "Test database";
            this.buttonTestDatabase.UseVisualStyleBackColor = true;
            this.buttonTestDatabase.Click += new System.EventHandler(this.buttonTestDatabase_Click);
            // 
            // textResults
            // 
            this.textResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textResults.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            this.textResults.Location = new System.Drawing.Point(12, 275);
            this.textResults.Multiline = true;
            this.textResults.Name = "textResults";
            this.textResults.ReadOnly = true;
            this.textResults.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textResults.Size = new System.Drawing.Size(736, 325);
            this.textResults.TabIndex = 23;
            this.textResults.WordWrap = false;
            // 
            // UI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 612);
            this.Controls.Add(this.textResults);
            this.Controls.Add(this.buttonTestDatabase);
            this.Controls.Add(this.buttonDistribution);
            this.Controls.Add(this.buttonCompare);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonMerge);
            this.Controls.Add(this.buttonExtend);
            this.Controls.Add(this.buttonRun);
            this.Controls.Add(this.textDirectory);
            this.Controls.Add(this.textGamma);
            this.Controls.Add(this.textSampleStart);
            this.Controls.Add(this.textBeta);
            this.Controls.Add(this.textAlpha2);
            this.Controls.Add(this.textAlpha);
            this.Controls.Add(this.textPhenotype2);
            this.Controls.Add(this.textPhenotype1);
            this.Controls.Add(this.labelDirectory);
            this.Controls.Add(this.labelGamma);
            this.Controls.Add(this.labelSampleStart);
            this.Controls.Add(this.labelBeta);
            this.Controls.Add(this.labelAlpha2);
            this.Controls.Add(this.labelAlpha);
            this.Controls.Add(this.labelPhenotype2);
            this.Controls.Add(this.labelPhenotype1);
            this.Name = "UI";
            this.Text = "SNet V2.0";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelPhenotype1;
        private System.Windows.Forms.Label labelPhenotype2;
        private System.Windows.Forms.Label labelAlpha;
        private System.Windows.Forms.Label labelAlpha2;
        private System.Windows.Forms.Label labelBeta;
        private System.Windows.Forms.Label labelSampleStart;
        private System.Windows.Forms.Label labelGamma;
        private System.Windows.Forms.Label labelDirectory;
        private System.Windows.Forms.TextBox textPhenotype1;
        private System.Windows.Forms.TextBox textPhenotype2;
        private System.Windows.Forms.TextBox textAlpha;
        private System.Windows.Forms.TextBox textAlpha2;
        private System.Windows.Forms.TextBox textBeta;
        private System.Windows.Forms.TextBox textSampleStart;
        private System.Windows.Forms.TextBox textGamma;
        private System.Windows.Forms.TextBox textDirectory;
        private System.Windows.Forms.Button buttonRun;
        private System.Windows.Forms.Button buttonExtend;
        private System.Windows.Forms.Button buttonMerge;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCompare;
        private System.Windows.Forms.Button buttonDistribution;
        private System.Windows.Forms.Button buttonTestDatabase;
        private System.Windows.Forms.TextBox textResults;
    }
}
