namespace ITAD
{
    partial class ListCheckSpec
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.gBxCert = new System.Windows.Forms.GroupBox();
            this.txtCustCert = new System.Windows.Forms.TextBox();
            this.btnRegWeigh = new System.Windows.Forms.Button();
            this.btnUpdWeigh = new System.Windows.Forms.Button();
            this.btnDelWCert = new System.Windows.Forms.Button();
            this.dGvWeightCert = new System.Windows.Forms.DataGridView();
            this.btnRegDisk = new System.Windows.Forms.Button();
            this.btnUpdDIskCert = new System.Windows.Forms.Button();
            this.dGvDiskCert = new System.Windows.Forms.DataGridView();
            this.gBxCase = new System.Windows.Forms.GroupBox();
            this.rBtnCaseShred = new System.Windows.Forms.RadioButton();
            this.rBtnCaseRecycle = new System.Windows.Forms.RadioButton();
            this.txtCaseModel = new System.Windows.Forms.TextBox();
            this.txtCaseSize = new System.Windows.Forms.TextBox();
            this.btnSaveCase = new System.Windows.Forms.Button();
            this.btnInitWorkorder = new System.Windows.Forms.Button();
            this.lblAlim2 = new System.Windows.Forms.Label();
            this.gBxCert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGvWeightCert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvDiskCert)).BeginInit();
            this.gBxCase.SuspendLayout();
            this.SuspendLayout();
            // 
            // gBxCert
            // 
            this.gBxCert.Controls.Add(this.txtCustCert);
            this.gBxCert.Controls.Add(this.btnRegWeigh);
            this.gBxCert.Controls.Add(this.btnUpdWeigh);
            this.gBxCert.Controls.Add(this.btnDelWCert);
            this.gBxCert.Controls.Add(this.dGvWeightCert);
            this.gBxCert.Controls.Add(this.btnRegDisk);
            this.gBxCert.Controls.Add(this.btnUpdDIskCert);
            this.gBxCert.Controls.Add(this.dGvDiskCert);
            this.gBxCert.Location = new System.Drawing.Point(12, 12);
            this.gBxCert.Name = "gBxCert";
            this.gBxCert.Size = new System.Drawing.Size(600, 400);
            this.gBxCert.Text = "계근증 / 디스크 삭제 인증서";
            // 
            // txtCustCert
            // 
            this.txtCustCert.Location = new System.Drawing.Point(15, 25);
            this.txtCustCert.Name = "txtCustCert";
            this.txtCustCert.Size = new System.Drawing.Size(200, 21);
            // 
            // btnRegWeigh
            // 
            this.btnRegWeigh.Location = new System.Drawing.Point(225, 23);
            this.btnRegWeigh.Name = "btnRegWeigh";
            this.btnRegWeigh.Size = new System.Drawing.Size(110, 25);
            this.btnRegWeigh.Text = "계근증 등록";
            this.btnRegWeigh.Click += new System.EventHandler(this.btnRegWeigh_Click);
            // 
            // btnUpdWeigh
            // 
            this.btnUpdWeigh.Location = new System.Drawing.Point(340, 23);
            this.btnUpdWeigh.Name = "btnUpdWeigh";
            this.btnUpdWeigh.Size = new System.Drawing.Size(110, 25);
            this.btnUpdWeigh.Text = "계근증 수정";
            this.btnUpdWeigh.Click += new System.EventHandler(this.btnUpdWeigh_Click);
            // 
            // btnDelWCert
            // 
            this.btnDelWCert.Location = new System.Drawing.Point(455, 23);
            this.btnDelWCert.Name = "btnDelWCert";
            this.btnDelWCert.Size = new System.Drawing.Size(110, 25);
            this.btnDelWCert.Text = "계근증 삭제";
            this.btnDelWCert.Click += new System.EventHandler(this.btnDelWCert_Click);
            // 
            // dGvWeightCert
            // 
            this.dGvWeightCert.AllowUserToAddRows = false;
            this.dGvWeightCert.Location = new System.Drawing.Point(15, 55);
            this.dGvWeightCert.Name = "dGvWeightCert";
            this.dGvWeightCert.ReadOnly = true;
            this.dGvWeightCert.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvWeightCert.Size = new System.Drawing.Size(570, 150);
            // 
            // btnRegDisk
            // 
            this.btnRegDisk.Location = new System.Drawing.Point(15, 213);
            this.btnRegDisk.Name = "btnRegDisk";
            this.btnRegDisk.Size = new System.Drawing.Size(150, 25);
            this.btnRegDisk.Text = "삭제 인증서 등록";
            this.btnRegDisk.Click += new System.EventHandler(this.btnRegDisk_Click);
            // 
            // btnUpdDIskCert
            // 
            this.btnUpdDIskCert.Location = new System.Drawing.Point(170, 213);
            this.btnUpdDIskCert.Name = "btnUpdDIskCert";
            this.btnUpdDIskCert.Size = new System.Drawing.Size(150, 25);
            this.btnUpdDIskCert.Text = "삭제 인증서 수정";
            this.btnUpdDIskCert.Click += new System.EventHandler(this.btnUpdDIskCert_Click);
            // 
            // dGvDiskCert
            // 
            this.dGvDiskCert.AllowUserToAddRows = false;
            this.dGvDiskCert.Location = new System.Drawing.Point(15, 245);
            this.dGvDiskCert.Name = "dGvDiskCert";
            this.dGvDiskCert.ReadOnly = true;
            this.dGvDiskCert.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvDiskCert.Size = new System.Drawing.Size(570, 140);
            // 
            // gBxCase
            // 
            this.gBxCase.Controls.Add(this.rBtnCaseShred);
            this.gBxCase.Controls.Add(this.rBtnCaseRecycle);
            this.gBxCase.Controls.Add(this.txtCaseModel);
            this.gBxCase.Controls.Add(this.txtCaseSize);
            this.gBxCase.Controls.Add(this.btnSaveCase);
            this.gBxCase.Location = new System.Drawing.Point(620, 12);
            this.gBxCase.Name = "gBxCase";
            this.gBxCase.Size = new System.Drawing.Size(220, 150);
            this.gBxCase.Text = "CASE 처리 방법 / 모델 / 크기";
            // 
            // rBtnCaseShred
            // 
            this.rBtnCaseShred.Location = new System.Drawing.Point(15, 22);
            this.rBtnCaseShred.Name = "rBtnCaseShred";
            this.rBtnCaseShred.Size = new System.Drawing.Size(90, 20);
            this.rBtnCaseShred.Text = "파쇄";
            // 
            // rBtnCaseRecycle
            // 
            this.rBtnCaseRecycle.Location = new System.Drawing.Point(110, 22);
            this.rBtnCaseRecycle.Name = "rBtnCaseRecycle";
            this.rBtnCaseRecycle.Size = new System.Drawing.Size(90, 20);
            this.rBtnCaseRecycle.Text = "재활용";
            // 
            // txtCaseModel
            // 
            this.txtCaseModel.Location = new System.Drawing.Point(15, 50);
            this.txtCaseModel.Name = "txtCaseModel";
            this.txtCaseModel.Size = new System.Drawing.Size(190, 21);
            // 
            // txtCaseSize
            // 
            this.txtCaseSize.Location = new System.Drawing.Point(15, 80);
            this.txtCaseSize.Name = "txtCaseSize";
            this.txtCaseSize.Size = new System.Drawing.Size(190, 21);
            // 
            // btnSaveCase
            // 
            this.btnSaveCase.Location = new System.Drawing.Point(15, 110);
            this.btnSaveCase.Name = "btnSaveCase";
            this.btnSaveCase.Size = new System.Drawing.Size(190, 25);
            this.btnSaveCase.Text = "CASE 저장";
            this.btnSaveCase.Click += new System.EventHandler(this.btnSaveCase_Click);
            // 
            // btnInitWorkorder
            // 
            this.btnInitWorkorder.Location = new System.Drawing.Point(620, 170);
            this.btnInitWorkorder.Name = "btnInitWorkorder";
            this.btnInitWorkorder.Size = new System.Drawing.Size(220, 25);
            this.btnInitWorkorder.Text = "작업지시 초기화";
            this.btnInitWorkorder.Click += new System.EventHandler(this.btnInitWorkorder_Click);
            // 
            // lblAlim2
            // 
            this.lblAlim2.Location = new System.Drawing.Point(620, 205);
            this.lblAlim2.Name = "lblAlim2";
            this.lblAlim2.Size = new System.Drawing.Size(220, 40);
            // 
            // ListCheckSpec
            // 
            this.ClientSize = new System.Drawing.Size(852, 424);
            this.Controls.Add(this.gBxCert);
            this.Controls.Add(this.gBxCase);
            this.Controls.Add(this.btnInitWorkorder);
            this.Controls.Add(this.lblAlim2);
            this.Name = "ListCheckSpec";
            this.Text = "계근증 / 디스크 삭제 인증서 관리";
            this.gBxCert.ResumeLayout(false);
            this.gBxCert.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGvWeightCert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvDiskCert)).EndInit();
            this.gBxCase.ResumeLayout(false);
            this.gBxCase.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gBxCert;
        private System.Windows.Forms.TextBox txtCustCert;
        private System.Windows.Forms.Button btnRegWeigh;
        private System.Windows.Forms.Button btnUpdWeigh;
        private System.Windows.Forms.Button btnDelWCert;
        private System.Windows.Forms.DataGridView dGvWeightCert;
        private System.Windows.Forms.Button btnRegDisk;
        private System.Windows.Forms.Button btnUpdDIskCert;
        private System.Windows.Forms.DataGridView dGvDiskCert;
        private System.Windows.Forms.GroupBox gBxCase;
        private System.Windows.Forms.RadioButton rBtnCaseShred;
        private System.Windows.Forms.RadioButton rBtnCaseRecycle;
        private System.Windows.Forms.TextBox txtCaseModel;
        private System.Windows.Forms.TextBox txtCaseSize;
        private System.Windows.Forms.Button btnSaveCase;
        private System.Windows.Forms.Button btnInitWorkorder;
        private System.Windows.Forms.Label lblAlim2;
    }
}
