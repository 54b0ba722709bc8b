namespace ModBusClient
{
    partial class MainForm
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
            this.pnlTop = new System.Windows.Forms.Panel();
            this.cbPort = new System.Windows.Forms.ComboBox();
            this.nudSlave = new System.Windows.Forms.NumericUpDown();
            this.cbModel = new System.Windows.Forms.ComboBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnCalibrate = new System.Windows.Forms.Button();
            this.btnResetCalibration = new System.Windows.Forms.Button();
            this.pnlTiles = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSlave)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.cbPort);
            this.pnlTop.Controls.Add(this.nudSlave);
            this.pnlTop.Controls.Add(this.cbModel);
            this.pnlTop.Controls.Add(this.btnConnect);
            this.pnlTop.Controls.Add(this.btnRefresh);
            this.pnlTop.Controls.Add(this.btnCalibrate);
            this.pnlTop.Controls.Add(this.btnResetCalibration);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(900, 42);
            this.pnlTop.TabIndex = 0;
            // 
            // cbPort
            // 
            this.cbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPort.Location = new System.Drawing.Point(7, 9);
            this.cbPort.Name = "cbPort";
            this.cbPort.Size = new System.Drawing.Size(90, 24);
            this.cbPort.TabIndex = 0;
            // 
            // nudSlave
            // 
            this.nudSlave.Location = new System.Drawing.Point(103, 9);
            this.nudSlave.Maximum = new decimal(new int[] { 247, 0, 0, 0 });
            this.nudSlave.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudSlave.Name = "nudSlave";
            this.nudSlave.Size = new System.Drawing.Size(55, 23);
            this.nudSlave.TabIndex = 1;
            this.nudSlave.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // cbModel
            // 
            this.cbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModel.Location = new System.Drawing.Point(164, 9);
            this.cbModel.Name = "cbModel";
            this.cbModel.Size = new System.Drawing.Size(150, 24);
            this.cbModel.TabIndex = 2;
            this.cbModel.SelectedIndexChanged += new System.EventHandler(this.cbModel_SelectedIndexChanged);
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(320, 7);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(110, 28);
            this.btnConnect.TabIndex = 3;
            this.btnConnect.Text = "Подключить";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(436, 7);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 28);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "Обновить";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnCalibrate
            // 
            this.btnCalibrate.Location = new System.Drawing.Point(542, 7);
            this.btnCalibrate.Name = "btnCalibrate";
            this.btnCalibrate.Size = new System.Drawing.Size(110, 28);
            this.btnCalibrate.TabIndex = 5;
            this.btnCalibrate.Text = "Калибровка";
            this.btnCalibrate.UseVisualStyleBackColor = true;
            this.btnCalibrate.Click += new System.EventHandler(this.btnCalibrate_Click);
            // 
            // btnResetCalibration
            // 
            this.btnResetCalibration.Location = new System.Drawing.Point(658, 7);
            this.btnResetCalibration.Name = "btnResetCalibration";
            this.btnResetCalibration.Size = new System.Drawing.Size(160, 28);
            this.btnResetCalibration.TabIndex = 6;
            this.btnResetCalibration.Text = "Сброс калибровки";
            this.btnResetCalibration.UseVisualStyleBackColor = true;
            this.btnResetCalibration.Click += new System.EventHandler(this.btnCalibrate_Click);
            // 
            // pnlTiles
            // 
            this.pnlTiles.AutoScroll = true;
            this.pnlTiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTiles.Name = "pnlTiles";
            this.pnlTiles.TabIndex = 1;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.pnlTiles);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "MainForm";
            this.Text = "ModBus-клиент";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudSlave)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.ComboBox cbPort;
        private System.Windows.Forms.NumericUpDown nudSlave;
        private System.Windows.Forms.ComboBox cbModel;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnCalibrate;
        private System.Windows.Forms.Button btnResetCalibration;
        private System.Windows.Forms.FlowLayoutPanel pnlTiles;
    }
}
