using System.Drawing;
using System.Windows.Forms;

namespace ITAD
{
    partial class ListCheckSpec
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.gBxCert = new GroupBox();
            this.txtCustCert = new TextBox();
            this.btnRegWeigh = new Button();
            this.btnUpdWeigh = new Button();
            this.btnDelWCert = new Button();
            this.dGvWeightCert = new DataGridView();
            this.btnRegDisk = new Button();
            this.btnUpdDIskCert = new Button();
            this.dGvDiskCert = new DataGridView();
            this.gBxCase = new GroupBox();
            this.rBtnCaseShred = new RadioButton();
            this.rBtnCaseRecycle = new RadioButton();
            this.txtCaseModel = new TextBox();
            this.txtCaseSize = new TextBox();
            this.btnSaveCase = new Button();
            this.btnInitWorkorder = new Button();
            this.lblAlim2 = new Label();
            this.gBxCert.Controls.AddRange(new Control[] { this.txtCustCert, this.btnRegWeigh, this.btnUpdWeigh, this.btnDelWCert, this.dGvWeightCert,
                this.btnRegDisk, this.btnUpdDIskCert, this.dGvDiskCert });
            this.gBxCert.Location = new Point(12, 12);
            this.gBxCert.Name = "gBxCert";
            this.gBxCert.Size = new Size(600, 400);
            this.gBxCert.Text = "계근증 / 디스크 삭제 인증서";
            this.txtCustCert.Location = new Point(15, 25);
            this.txtCustCert.Name = "txtCustCert";
            this.txtCustCert.Size = new Size(200, 21);
            this.btnRegWeigh.Location = new Point(225, 23);
            this.btnRegWeigh.Name = "btnRegWeigh";
            this.btnRegWeigh.Size = new Size(110, 25);
            this.btnRegWeigh.Text = "계근증 등록";
            this.btnRegWeigh.Click += new System.EventHandler(this.btnRegWeigh_Click);
            this.btnUpdWeigh.Location = new Point(340, 23);
            this.btnUpdWeigh.Name = "btnUpdWeigh";
            this.btnUpdWeigh.Size = new Size(110, 25);
            this.btnUpdWeigh.Text = "계근증 수정";
            this.btnUpdWeigh.Click += new System.EventHandler(this.btnUpdWeigh_Click);
            this.btnDelWCert.Location = new Point(455, 23);
            this.btnDelWCert.Name = "btnDelWCert";
            this.btnDelWCert.Size = new Size(110, 25);
            this.btnDelWCert.Text = "계근증 삭제";
            this.btnDelWCert.Click += new System.EventHandler(this.btnDelWCert_Click);
            this.dGvWeightCert.AllowUserToAddRows = false;
            this.dGvWeightCert.Location = new Point(15, 55);
            this.dGvWeightCert.Name = "dGvWeightCert";
            this.dGvWeightCert.ReadOnly = true;
            this.dGvWeightCert.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dGvWeightCert.Size = new Size(570, 150);
            this.dGvWeightCert.CellClick += new DataGridViewCellEventHandler(this.dGvWeightCert_CellClick);
            this.btnRegDisk.Location = new Point(15, 213);
            this.btnRegDisk.Name = "btnRegDisk";
            this.btnRegDisk.Size = new Size(150, 25);
            this.btnRegDisk.Text = "삭제 인증서 등록";
            this.btnRegDisk.Click += new System.EventHandler(this.btnRegDisk_Click);
            this.btnUpdDIskCert.Location = new Point(170, 213);
            this.btnUpdDIskCert.Name = "btnUpdDIskCert";
            this.btnUpdDIskCert.Size = new Size(150, 25);
            this.btnUpdDIskCert.Text = "삭제 인증서 수정";
            this.btnUpdDIskCert.Click += new System.EventHandler(this.btnUpdDIskCert_Click);
            this.dGvDiskCert.AllowUserToAddRows = false;
            this.dGvDiskCert.Location = new Point(15, 245);
            this.dGvDiskCert.Name = "dGvDiskCert";
            this.dGvDiskCert.ReadOnly = true;
            this.dGvDiskCert.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dGvDiskCert.Size = new Size(570, 140);
            this.gBxCase.Controls.AddRange(new Control[] { this.rBtnCaseShred, this.rBtnCaseRecycle, this.txtCaseModel, this.txtCaseSize, this.btnSaveCase });
            this.gBxCase.Location = new Point(620, 12);
            this.gBxCase.Name = "gBxCase";
            this.gBxCase.Size = new Size(220, 150);
            this.gBxCase.Text = "CASE 처리 방법 / 모델 / 크기";
            this.rBtnCaseShred.Location = new Point(15, 22);
            this.rBtnCaseShred.Name = "rBtnCaseShred";
            this.rBtnCaseShred.Size = new Size(90, 20);
            this.rBtnCaseShred.Text = "파쇄";
            this.rBtnCaseRecycle.Location = new Point(110, 22);
            this.rBtnCaseRecycle.Name = "rBtnCaseRecycle";
            this.rBtnCaseRecycle.Size = new Size(90, 20);
            this.rBtnCaseRecycle.Text = "재활용";
            this.txtCaseModel.Location = new Point(15, 50);
            this.txtCaseModel.Name = "txtCaseModel";
            this.txtCaseModel.Size = new Size(190, 21);
            this.txtCaseSize.Location = new Point(15, 80);
            this.txtCaseSize.Name = "txtCaseSize";
            this.txtCaseSize.Size = new Size(190, 21);
            this.btnSaveCase.Location = new Point(15, 110);
            this.btnSaveCase.Name = "btnSaveCase";
            this.btnSaveCase.Size = new Size(190, 25);
            this.btnSaveCase.Text = "CASE 저장";
            this.btnSaveCase.Click += new System.EventHandler(this.btnSaveCase_Click);
            this.btnInitWorkorder.Location = new Point(620, 170);
            this.btnInitWorkorder.Name = "btnInitWorkorder";
            this.btnInitWorkorder.Size = new Size(220, 25);
            this.btnInitWorkorder.Text = "작업지시 초기화";
            this.btnInitWorkorder.Click += new System.EventHandler(this.btnInitWorkorder_Click);
            this.lblAlim2.Location = new Point(620, 205);
            this.lblAlim2.Name = "lblAlim2";
            this.lblAlim2.Size = new Size(220, 40);
            this.ClientSize = new Size(852, 424);
            this.Controls.AddRange(new Control[] { this.gBxCert, this.gBxCase, this.btnInitWorkorder, this.lblAlim2 });
            this.Name = "ListCheckSpec";
            this.Text = "계근증 / 디스크 삭제 인증서 관리";
        }

        #endregion

        private GroupBox gBxCert;
        private TextBox txtCustCert;
        private Button btnRegWeigh;
        private Button btnUpdWeigh;
        private Button btnDelWCert;
        private DataGridView dGvWeightCert;
        private Button btnRegDisk;
        private Button btnUpdDIskCert;
        private DataGridView dGvDiskCert;
        private GroupBox gBxCase;
        private RadioButton rBtnCaseShred;
        private RadioButton rBtnCaseRecycle;
        private TextBox txtCaseModel;
        private TextBox txtCaseSize;
        private Button btnSaveCase;
        private Button btnInitWorkorder;
        private Label lblAlim2;
    }
}
