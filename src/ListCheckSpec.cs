/*
 * Windows Forms screen that stores weighing-certificate PDFs in table pdf, stores disk-erasure
 * certificate PDFs in table diskpdf, and records disposed cases in spec. A disk certificate
 * belongs to the weighing certificate with the same customer and date, so selecting or changing a
 * weighing row reloads the disk grid for that pair. Each upload, update or delete handler reads
 * the selected grid row by column position and runs one parameterized command on the shared
 * Login.Conn. It then clears and refills both grids. saveCase inserts a spec row from the chosen
 * radio button and text boxes, then stamps MODEL rows with the same choice.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace ITAD
{
    public partial class ListCheckSpec : Form
    {
        /// <summary>
        /// Values written into the spec insert by saveCase; any that are null are sent as empty
        /// strings, and strProduct is overwritten with "CASE" on each save.
        /// </summary>
        string strUserNum, strUserName, strCmptCat, strProduct, gStrStockedDate, strPaletteLabel;

        public ListCheckSpec()
        {
            InitializeComponent();
            // The weighing grid is filled during construction, so Login.Conn must already exist
            // before this form is created.
            loadWeightCertList();
        }

        // 그룹박스 안에서 선택된 라디오버튼의 Text (선택 없으면 빈 문자열)
        private string GetRadioText(GroupBox gbx)
        {
            // Returns the first checked RadioButton in Controls order; other control types in the
            // group box are skipped.
            foreach (Control ctl in gbx.Controls)
            {
                RadioButton rBtn = ctl as RadioButton;
                if (rBtn != null && rBtn.Checked)
                    return rBtn.Text;
            }
            return string.Empty;
        }

        private void InitWeightCertList()
        {
            // Both grids are unbound, so the disk grid stays empty until a caller runs
            // loadDiskCertList again.
            dGvWeightCert.DataSource = null;
            dGvDiskCert.DataSource = null;
        }

        // 계근증 목록 (날짜, 입고처)
        private void loadWeightCertList()
        {
            // Column order matters: handlers read Cells[0] as date and Cells[1] as customer from
            // this grid.
            string strSql = "SELECT date, customer FROM pdf";
            DataTable dt = new DataTable();
            new SqlDataAdapter(new SqlCommand(strSql, Login.Conn)).Fill(dt);
            dGvWeightCert.DataSource = dt;
        }

        // 계근증(입고처, 날짜)에 딸린 디스크 삭제 인증서 목록 (등록일시, 입고처, 날짜)
        private void loadDiskCertList(string customer, string date)
        {
            // Selected columns map to Cells[0]=cdate, Cells[1]=customer, Cells[2]=date, which
            // btnUpdDIskCert_Click relies on.
            string strSql = "SELECT cdate, customer, date FROM diskpdf WHERE customer = @customer AND date = @date";
            SqlCommand command = new SqlCommand(strSql, Login.Conn);
            command.Parameters.AddWithValue("@customer", customer);
            command.Parameters.AddWithValue("@date", date);
            DataTable dt = new DataTable();
            new SqlDataAdapter(command).Fill(dt);
            dGvDiskCert.DataSource = dt;
        }

        // 처리 방법 선택 해제, bInit(작업자 초기화)이면 알림도 지운다
        private void initWorkOrder(bool bInit)
        {
            // Unchecking every radio makes GetRadioText return empty, so saveCase refuses to save
            // until a new method is picked.
            foreach (Control ctl in gBxCase.Controls)
            {
                RadioButton rBtn = ctl as RadioButton;
                if (rBtn != null)
                    rBtn.Checked = false;
            }
            if (bInit)
                lblAlim2.Text = string.Empty;
        }

        private void btnSaveCase_Click(object sender, EventArgs e)
        {
            // Only the case group is wired here; the registration time uses a 24-hour "yyyy-MM-dd
            // HH:mm:ss" string, the same format the certificate handlers use.
            saveCase(gBxCase, txtCaseModel, "CASE", string.Empty, txtCaseSize.Text, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        #region 계근증 DB 저장 등

        // 1) 계근증 Upload (PDF -> DB)
        private void btnRegWeigh_Click(object sender, EventArgs e)
        {
            string customer = txtCustCert.Text;
            DateTime rightNow = DateTime.Now;
            string cdate = rightNow.ToString("yyyy-MM-dd HH:mm:ss");
            string wdate = cdate; // 계근증 날짜 = 업로드 시각
            string strTableName = "pdf"; // 계근증 pdf 저장테이블 "pdf"

            // The customer comes from txtCustCert; a blank or whitespace-only value stops before
            // the file dialog opens.
            if (string.IsNullOrWhiteSpace(customer))
            {
                MessageBox.Show("입고처를 선택해주세요");
                return;
            }

            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // PDF 파일 읽기
                string strSql = string.Empty;

                // The table name is a local constant joined into the SQL; all values go in as
                // parameters.
                strSql = "insert into " + strTableName + " (customer, pdf, date) values(@customer, @pdf, @date);";

                FileStream fs = File.OpenRead(openFileDialog1.FileName);
                // The buffer is sized from the file length, and the length is cast to int for
                // Read.
                byte[] data = new byte[fs.Length];
                fs.Read(data, 0, (int)fs.Length);
                fs.Close();

                SqlCommand command = new SqlCommand(strSql, Login.Conn);
                command.Parameters.AddWithValue("@customer", customer);
                command.Parameters.AddWithValue("@date", wdate);
                command.Parameters.AddWithValue("@pdf", data);

                // ExecuteNonQuery needs Login.Conn to be open.
                command.ExecuteNonQuery();

                MessageBox.Show("PDF Uploaded!!");

                InitWeightCertList();
                loadWeightCertList();
                // The disk grid is reloaded for the new customer and wdate pair, which has no disk
                // certificates until one is uploaded against it.
                loadDiskCertList(customer, wdate);
            }
        }

        // 2) 계근증 Update (DB에 있는 pdf 파일 -> 파일첨부 방식으로 업데이트)
        private void btnUpdWeigh_Click(object sender, EventArgs e)
        {
            #region 계근증 업데이트

            string customer = string.Empty;
            string cdate = string.Empty;

            int index = -1;

            System.Windows.Forms.DataGridViewSelectedRowCollection dr
                = dGvWeightCert.SelectedRows;

            // index ends as the last row the loop visits, and stays -1 when nothing is selected.
            foreach (System.Windows.Forms.DataGridViewRow row in dr)
            {
                index = row.Index;
            }

            // //////////////////////
            // 계근증 선택 안됨 체크
            if (index == -1)
            {
                MessageBox.Show("계근증을 선택해주세요");
                return;
            }

            // Because loadWeightCertList selects date before customer, Cells[0] is the date and
            // Cells[1] the customer; their formatted text becomes the key.
            cdate = this.dGvWeightCert.Rows[index].Cells[0].FormattedValue.ToString();
            customer = this.dGvWeightCert.Rows[index].Cells[1].FormattedValue.ToString();
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // PDF 파일 읽기
                string strSql = string.Empty;

                // Every pdf row with this customer and date gets the new bytes; diskpdf rows are
                // not touched.
                strSql = "UPDATE [PDF] SET pdf = @pdf WHERE customer = @customer AND date = @date ;";

                FileStream fs = File.OpenRead(openFileDialog1.FileName);
                byte[] data = new byte[fs.Length];
                fs.Read(data, 0, (int)fs.Length);
                fs.Close();

                SqlCommand command = new SqlCommand(strSql, Login.Conn);
                command.Parameters.AddWithValue("@pdf", data);
                command.Parameters.AddWithValue("@customer", customer);
                command.Parameters.AddWithValue("@date", cdate);

                command.ExecuteNonQuery();

                MessageBox.Show("계근증이 수정되었습니다.!!!");

                InitWeightCertList();
                loadWeightCertList();
                loadDiskCertList(customer, cdate);
            }
            #endregion
        }

        // 3) 계근증 Delete
        private void btnDelWCert_Click(object sender, EventArgs e)
        {
            string customer = string.Empty;
            string cdate = string.Empty;

            int index = -1;

            System.Windows.Forms.DataGridViewSelectedRowCollection dr
                = dGvWeightCert.SelectedRows;

            foreach (System.Windows.Forms.DataGridViewRow row in dr)
            {
                index = row.Index;
            }

            // //////////////////////
            // 계근증 선택 안됨 체크
            if (index == -1)
            {
                MessageBox.Show("계근증을 선택해주세요");
                return;
            }

            cdate = this.dGvWeightCert.Rows[index].Cells[0].FormattedValue.ToString();
            customer = this.dGvWeightCert.Rows[index].Cells[1].FormattedValue.ToString();

            // Only the pdf row goes; diskpdf rows with the same customer and date stay, and the
            // reload below still lists them.
            string strSql = "DELETE FROM [PDF] WHERE customer = @customer AND date = @date ;";

            SqlCommand command = new SqlCommand(strSql, Login.Conn);
            command.Parameters.AddWithValue("@customer", customer);
            command.Parameters.AddWithValue("@date", cdate);

            command.ExecuteNonQuery();

            MessageBox.Show("계근증이 삭제되었습니다.!!!");

            InitWeightCertList();
            loadWeightCertList();
            loadDiskCertList(customer, cdate);
        }

        // 계근증 클릭 -> 그 계근증(입고처, 날짜)의 디스크 삭제 인증서 목록
        private void dGvWeightCert_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click reports RowIndex -1, which would fail as a Rows index.
            if (e.RowIndex < 0)
                return;

            // Cell 1 (customer) is passed first and cell 0 (date) second to match
            // loadDiskCertList's parameter order.
            loadDiskCertList(this.dGvWeightCert.Rows[e.RowIndex].Cells[1].FormattedValue.ToString(),
                this.dGvWeightCert.Rows[e.RowIndex].Cells[0].FormattedValue.ToString());
        }

        // 4) 디스크 삭제 처리 인증서 Upload (PDF -> DB)
        private void btnRegDisk_Click(object sender, EventArgs e)
        {
            string customer = txtCustCert.Text;
            DateTime rightNow = DateTime.Now;
            string cdate = rightNow.ToString("yyyy-MM-dd HH:mm:ss");
            // wdate is filled from the selected weighing row; that copied date is what ties the
            // disk certificate to its weighing certificate, while cdate records the upload time.
            string wdate = string.Empty;
            string strTableName = "diskpdf"; // 삭제인증 pdf 저장테이블 "diskpdf"

            int index = -1;

            System.Windows.Forms.DataGridViewSelectedRowCollection dr
                = dGvWeightCert.SelectedRows;

            foreach (System.Windows.Forms.DataGridViewRow row in dr)
            {
                index = row.Index;
            }

            // //////////////////////
            // 계근증 선택 안됨 체크
            if (index == -1)
            {
                MessageBox.Show("계근증을 선택해주세요");
                return;
            }

            // The customer read from the selected weighing row replaces the text-box value taken
            // above.
            wdate = this.dGvWeightCert.Rows[index].Cells[0].FormattedValue.ToString();
            customer = this.dGvWeightCert.Rows[index].Cells[1].FormattedValue.ToString();

            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // PDF 파일 읽기
                string strSql = string.Empty;

                // Several disk certificates may share one customer and date; cdate is what tells
                // them apart.
                strSql = "insert into " + strTableName + " (customer, pdf, date, cdate) values(@customer, @pdf, @date, @cdate);";

                FileStream fs = File.OpenRead(openFileDialog1.FileName);
                byte[] data = new byte[fs.Length];
                fs.Read(data, 0, (int)fs.Length);
                fs.Close();

                SqlCommand command = new SqlCommand(strSql, Login.Conn);
                command.Parameters.AddWithValue("@customer", customer);
                command.Parameters.AddWithValue("@date", wdate);
                command.Parameters.AddWithValue("@pdf", data);
                command.Parameters.AddWithValue("@cdate", cdate);
                command.ExecuteNonQuery();

                MessageBox.Show("디스크 삭제 인증 PDF Uploaded!!");

                InitWeightCertList();
                loadWeightCertList();
                loadDiskCertList(customer, wdate);
            }
        }

        // 5)  디스크 삭제 처리 인증서 Update (DB에 있는 pdf 파일 -> 파일첨부 방식으로 업데이트)
        private void btnUpdDIskCert_Click(object sender, EventArgs e)
        {
            string customer = string.Empty;
            string cdate = string.Empty;

            int index = -1;

            // Selection is read from the disk grid here, not the weighing grid.
            System.Windows.Forms.DataGridViewSelectedRowCollection dr
                = dGvDiskCert.SelectedRows;

            foreach (System.Windows.Forms.DataGridViewRow row in dr)
            {
                index = row.Index;
            }

            // //////////////////////
            // 디스크 인증서 선택 안됨
            if (index == -1)
            {
                MessageBox.Show("디스크 인증서를 선택해주세요");
                return;
            }

            cdate = this.dGvDiskCert.Rows[index].Cells[0].FormattedValue.ToString();
            customer = this.dGvDiskCert.Rows[index].Cells[1].FormattedValue.ToString();
            // wdate is used only to reload the disk list for the same weighing certificate after
            // the update.
            string wdate = this.dGvDiskCert.Rows[index].Cells[2].FormattedValue.ToString();

            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // PDF 파일 읽기
                string strSql = string.Empty;

                // Matching on customer plus cdate singles out one upload among several under the
                // same weighing certificate.
                strSql = "UPDATE [DISKPDF] SET pdf = @pdf WHERE customer = @customer AND cdate = @cdate ;";

                FileStream fs = File.OpenRead(openFileDialog1.FileName);
                byte[] data = new byte[fs.Length];
                fs.Read(data, 0, (int)fs.Length);
                fs.Close();

                SqlCommand command = new SqlCommand(strSql, Login.Conn);
                command.Parameters.AddWithValue("@pdf", data);
                command.Parameters.AddWithValue("@customer", customer);
                command.Parameters.AddWithValue("@cdate", cdate);

                command.ExecuteNonQuery();

                MessageBox.Show("디스크 삭제 인증서가 수정되었습니다.!!!");

                InitWeightCertList();
                loadWeightCertList();
                loadDiskCertList(customer, wdate);
            }
        }


        #endregion

        /// <summary>
        /// Records one disposed case into spec and, when that insert adds a row, stamps the chosen
        /// processing method on every MODEL row with the same name. whichRam only labels
        /// the prompt; Serial is not used.
        /// </summary>
        private void saveCase(GroupBox gbx, TextBox tBx, string whichRam, string Serial, string Size, string Date)
        {
            // With no method chosen, the label shows a prompt prefixed with whichRam (e.g. "CASE
            // …") and nothing is written.
            string option = GetRadioText(gbx);

            if (string.IsNullOrWhiteSpace(option))
            {
                lblAlim2.Text = whichRam + " 처리 방법을 선택해 주세요.";
                return;
            }

            string strModel = tBx.Text;
            Thread.Sleep(100); //Insert - Update 초점 맞추기 DELAY

            // Assigning the field rather than a local means strProduct keeps "CASE" after the
            // call.
            strProduct = "CASE";

            // 1. SPEC 테이블에 insert
            string strSql = "INSERT INTO spec(user_num, user_name, category ,product, maker, model, serial, size, storeddate, photoafter, processerase, regdate, workorder, palettelabel, bank,rack, seq) " +
                            "VALUES(@user_num, @user_name, @category, @product, '', @model, '', @size, " +
                            "@storeddate, '', '', @regdate, @workorder, @palettelabel, '','CASE','7');";
            // Fixed literals fill the other columns: maker, serial, photoafter, processerase and
            // bank are empty, rack is 'CASE' and seq is '7'.
            SqlCommand command = new SqlCommand(strSql, Login.Conn);
            // The ?? fallbacks keep AddWithValue from receiving null for fields that may never
            // have been set.
            command.Parameters.AddWithValue("@user_num", strUserNum ?? string.Empty);
            command.Parameters.AddWithValue("@user_name", strUserName ?? string.Empty);
            command.Parameters.AddWithValue("@category", strCmptCat ?? string.Empty);
            command.Parameters.AddWithValue("@product", strProduct);
            command.Parameters.AddWithValue("@model", strModel ?? string.Empty);
            command.Parameters.AddWithValue("@size", Size ?? string.Empty);
            command.Parameters.AddWithValue("@storeddate", gStrStockedDate ?? string.Empty);
            command.Parameters.AddWithValue("@regdate", Date ?? string.Empty);
            // The radio button's Text is stored verbatim, and the same string goes to
            // MODEL.process below.
            command.Parameters.AddWithValue("@workorder", option);
            command.Parameters.AddWithValue("@palettelabel", strPaletteLabel ?? string.Empty);

            // Update any records in MODEL table with processed type on model name.
            if (command.ExecuteNonQuery() > 0)
            {
                // Runs only when the insert reported at least one row. Every MODEL row whose name
                // equals the model text is updated, and a name with no matches simply updates zero
                // rows.
                strSql = "UPDATE MODEL SET process = @process WHERE name = @name";

                command = new SqlCommand(strSql, Login.Conn);
                command.Parameters.AddWithValue("@process", option);
                command.Parameters.AddWithValue("@name", strModel ?? string.Empty);
                command.ExecuteNonQuery();
            }
        }

        private void btnInitWorkorder_Click(object sender, EventArgs e)
        {
            // Passing true clears the method choice and also empties lblAlim2.
            initWorkOrder(true);
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created resources; base.Dispose then releases the form and
            // its controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
