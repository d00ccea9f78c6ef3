namespace UvVisualizer
{
    partial class FrmTest
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpCommand;
        private System.Windows.Forms.Button btnHostname;
        private System.Windows.Forms.Button btnResponse;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.TextBox txtMsg;
        private System.Windows.Forms.Button btnGetList;
        private System.Windows.Forms.Button btnDICT;
        private System.Windows.Forms.ColumnHeader colID;
        private System.Windows.Forms.ColumnHeader colField;
        private System.Windows.Forms.ListView lvwDict;
        private System.Windows.Forms.TextBox txtInput;
        private System.Windows.Forms.Button btnSearchFile;
        private System.Windows.Forms.Button btnSampleData;
        private System.Windows.Forms.Button btnFormat;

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
            this.grpCommand = new System.Windows.Forms.GroupBox();
            this.btnGetList = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnResponse = new System.Windows.Forms.Button();
            this.btnHostname = new System.Windows.Forms.Button();
            this.txtMsg = new System.Windows.Forms.TextBox();
            this.btnDICT = new System.Windows.Forms.Button();
            this.lvwDict = new System.Windows.Forms.ListView();
            this.colID = new System.Windows.Forms.ColumnHeader();
            this.colField = new System.Windows.Forms.ColumnHeader();
            this.txtInput = new System.Windows.Forms.TextBox();
            this.btnSearchFile = new System.Windows.Forms.Button();
            this.btnSampleData = new System.Windows.Forms.Button();
            this.btnFormat = new System.Windows.Forms.Button();
            this.grpCommand.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCommand
            // 
            this.grpCommand.Controls.Add(this.btnFormat);
            this.grpCommand.Controls.Add(this.btnSampleData);
            this.grpCommand.Controls.Add(this.btnSearchFile);
            this.grpCommand.Controls.Add(this.txtInput);
            this.grpCommand.Controls.Add(this.btnDICT);
            this.grpCommand.Controls.Add(this.btnGetList);
            this.grpCommand.Controls.Add(this.btnConnect);
            this.grpCommand.Controls.Add(this.btnResponse);
            this.grpCommand.Controls.Add(this.btnHostname);
            this.grpCommand.Location = new System.Drawing.Point(12, 12);
            this.grpCommand.Name = "grpCommand";
            this.grpCommand.Size = new System.Drawing.Size(153, 425);
            this.grpCommand.TabIndex = 0;
            this.grpCommand.TabStop = false;
            this.grpCommand.Text = "Command";
            // 
            // btnGetList
            // 
            this.btnGetList.Location = new System.Drawing.Point(25, 115);
            this.btnGetList.Name = "btnGetList";
            this.btnGetList.Size = new System.Drawing.Size(105, 23);
            this.btnGetList.TabIndex = 3;
            this.btnGetList.Text = "Get List";
            this.btnGetList.UseVisualStyleBackColor = true;
            this.btnGetList.Click += new System.EventHandler(this.btnGetList_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(25, 57);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(105, 23);
            this.btnConnect.TabIndex = 2;
            this.btnConnect.Text = "Uv Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnResponse
            // 
            this.btnResponse.Location = new System.Drawing.Point(25, 86);
            this.btnResponse.Name = "btnResponse";
            this.btnResponse.Size = new System.Drawing.Size(105, 23);
            this.btnResponse.TabIndex = 1;
            this.btnResponse.Text = "Cmd Response";
            this.btnResponse.UseVisualStyleBackColor = true;
            this.btnResponse.Click += new System.EventHandler(this.btnResponse_Click);
            // 
            // btnHostname
            // 
            this.btnHostname.Location = new System.Drawing.Point(25, 28);
            this.btnHostname.Name = "btnHostname";
            this.btnHostname.Size = new System.Drawing.Size(105, 23);
            this.btnHostname.TabIndex = 0;
            this.btnHostname.Text = "Hostname";
            this.btnHostname.UseVisualStyleBackColor = true;
            this.btnHostname.Click += new System.EventHandler(this.btnHostname_Click);
            // 
            // txtMsg
            // 
            this.txtMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMsg.Location = new System.Drawing.Point(171, 292);
            this.txtMsg.Multiline = true;
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMsg.Size = new System.Drawing.Size(698, 145);
            this.txtMsg.TabIndex = 1;
            // 
            // btnDICT
            // 
            this.btnDICT.Location = new System.Drawing.Point(25, 144);
            this.btnDICT.Name = "btnDICT";
            this.btnDICT.Size = new System.Drawing.Size(105, 23);
            this.btnDICT.TabIndex = 4;
            this.btnDICT.Text = "DICT";
            this.btnDICT.UseVisualStyleBackColor = true;
            this.btnDICT.Click += new System.EventHandler(this.btnDICT_Click);
            // 
            // txtInput
            // 
            this.txtInput.Location = new System.Drawing.Point(25, 173);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(105, 21);
            this.txtInput.TabIndex = 5;
            // 
            // btnSearchFile
            // 
            this.btnSearchFile.Location = new System.Drawing.Point(25, 200);
            this.btnSearchFile.Name = "btnSearchFile";
            this.btnSearchFile.Size = new System.Drawing.Size(105, 23);
            this.btnSearchFile.TabIndex = 6;
            this.btnSearchFile.Text = "Search File";
            this.btnSearchFile.UseVisualStyleBackColor = true;
            this.btnSearchFile.Click += new System.EventHandler(this.btnSearchFile_Click);
            // 
            // btnSampleData
            // 
            this.btnSampleData.Location = new System.Drawing.Point(25, 229);
            this.btnSampleData.Name = "btnSampleData";
            this.btnSampleData.Size = new System.Drawing.Size(105, 23);
            this.btnSampleData.TabIndex = 7;
            this.btnSampleData.Text = "Sample Data";
            this.btnSampleData.UseVisualStyleBackColor = true;
            this.btnSampleData.Click += new System.EventHandler(this.btnSampleData_Click);
            // 
            // btnFormat
            // 
            this.btnFormat.Location = new System.Drawing.Point(25, 258);
            this.btnFormat.Name = "btnFormat";
            this.btnFormat.Size = new System.Drawing.Size(105, 23);
            this.btnFormat.TabIndex = 8;
            this.btnFormat.Text = "Format";
            this.btnFormat.UseVisualStyleBackColor = true;
            this.btnFormat.Click += new System.EventHandler(this.btnFormat_Click);
            // 
            // lvwDict
            // 
            this.lvwDict.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwDict.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colID,
            this.colField});
            this.lvwDict.GridLines = true;
            this.lvwDict.HideSelection = false;
            this.lvwDict.Location = new System.Drawing.Point(171, 20);
            this.lvwDict.MultiSelect = false;
            this.lvwDict.Name = "lvwDict";
            this.lvwDict.Size = new System.Drawing.Size(698, 266);
            this.lvwDict.TabIndex = 2;
            this.lvwDict.UseCompatibleStateImageBehavior = false;
            this.lvwDict.View = System.Windows.Forms.View.Details;
            // 
            // colID
            // 
            this.colID.Text = "ID";
            this.colID.Width = 200;
            // 
            // colField
            // 
            this.colField.Text = "Field No";
            this.colField.Width = 100;
            // 
            // FrmTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(881, 449);
            this.Controls.Add(this.lvwDict);
            this.Controls.Add(this.txtMsg);
            this.Controls.Add(this.grpCommand);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmTest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmTest";
            this.grpCommand.ResumeLayout(false);
            this.grpCommand.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
