/*
 * Tests that seed rows with Query, open the real form, drive its controls by name and check both
 * the grids and the stored tables. The constructor assigns the same static Login.Conn that
 * Program.Main sets. Modal dialogs block PerformClick, so Click answers them from a UI-thread
 * timer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ITAD;
using Xunit;

// The real ListCheckSpec, shown, on stubs/sqlserver.py with a new SQLite file for each test.
public class ListCheckSpecTests : IDisposable
{
    const string Day = "2026-12-01 09:00:00", Customer = "가나상사";
    readonly string file = Path.GetTempFileName();
    readonly Process stub;
    ListCheckSpec form;

    public ListCheckSpecTests()
    {
        // Binding to port 0 lets the OS choose a free port, which is released again so the stub
        // can listen on it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        // GetTempFileName creates an empty file, so it is deleted here and the stub starts from a
        // path with no file.
        File.Delete(file);
        stub = Process.Start(new ProcessStartInfo("python3", $"../../../../stubs/sqlserver.py {port} {file}") { UseShellExecute = false });
        // Retries every 100 ms while the stub starts up; once 50 attempts have failed, the
        // exception filter no longer matches and the SqlException ends the test.
        for (int i = 0; Login.Conn?.State != ConnectionState.Open; i++)
        {
            // Pooling=false means disposing this connection closes its socket instead of returning
            // it to a pool.
            try { Login.Conn = new SqlConnection($"Data Source=127.0.0.1,{port};User ID=itad;Password=itad;Pooling=false"); Login.Conn.Open(); }
            catch (SqlException) when (i < 50) { System.Threading.Thread.Sleep(100); }
        }
    }

    public void Dispose()
    {
        // form stays null in a test that never calls Open.
        form?.Dispose();
        Login.Conn.Dispose();
        stub.Kill();
        File.Delete(file);
    }

    static List<object[]> Query(string sql, params object[] values)
    {
        var command = new SqlCommand(sql, Login.Conn);
        for (int i = 0; i < values.Length; i++)
            command.Parameters.AddWithValue("@p" + i, values[i]);
        var table = new DataTable();
        new SqlDataAdapter(command).Fill(table);
        return table.Rows.Cast<DataRow>().Select(row => row.ItemArray).ToList();
    }

    /// <summary>
    /// Stores a one-byte PDF so tests can tell rows apart by that byte, as in the ORDER BY pdf
    /// check.
    /// </summary>
    static void WeighSlip(string date, byte pdf) => Query("INSERT INTO pdf (customer, pdf, date) VALUES (@p0, @p1, @p2)", Customer, new[] { pdf }, date);

    void Open()
    {
        form = new ListCheckSpec();
        form.Show();
    }

    /// <summary>
    /// Searches nested controls, so controls inside group boxes are found; Single throws if the
    /// name is missing or repeated.
    /// </summary>
    T Find<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

    object[] Listed(string grid) => Find<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].FormattedValue).ToArray();

    /// <summary>
    /// Clearing first leaves exactly one selected row.
    /// </summary>
    void Select(string grid, int row)
    {
        Find<DataGridView>(grid).ClearSelection();
        Find<DataGridView>(grid).Rows[row].Selected = true;
    }

    // Clicks the button while a timer answers what it opens: the file dialog gets a PDF of these bytes, each message box is closed and counted.
    int Click(string button, params byte[] pdf)
    {
        // With no bytes given, the file is empty.
        string path = Path.GetTempFileName();
        File.WriteAllBytes(path, pdf);
        int boxes = 0;
        // A WinForms timer ticks on the UI thread, so it still runs while a modal dialog pumps
        // messages inside PerformClick.
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToList())
            {
                // An editable combo box marks the file dialog's name field; any other form counts
                // as a message box.
                var combo = Descendants(dialog).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                if (combo == null) { dialog.Close(); boxes++; continue; }
                combo.Text = path;
                // Depends on the dialog's button reading "Open".
                Descendants(dialog).OfType<Button>().First(b => b.Text == "Open").PerformClick();
            }
        };
        timer.Start();
        Find<Button>(button).PerformClick();
        timer.Dispose();
        return boxes;
    }

    /// <summary>
    /// Pre-order walk: each control comes before its own children.
    /// </summary>
    static IEnumerable<Control> Descendants(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => Descendants(c).Prepend(c));

    [Fact]
    public void OpensWithStoredWeighSlipsListed()
    {
        WeighSlip(Day, 1);
        Open();
        Assert.Equal(new object[] { Day }, Listed("dGvWeightCert"));
        Assert.Equal(Customer, Find<DataGridView>("dGvWeightCert").Rows[0].Cells[1].FormattedValue);
    }

    [Fact]
    public void SaveCaseRecordsSpecAndStampsModel()
    {
        Query("INSERT INTO MODEL (name, process) VALUES ('M-100', '')");
        Open();
        Find<RadioButton>("rBtnCaseRecycle").Checked = true;
        Find<TextBox>("txtCaseModel").Text = "M-100";
        Find<TextBox>("txtCaseSize").Text = "ATX";
        Find<Button>("btnSaveCase").PerformClick();
        Assert.Equal(new object[] { "M-100", "ATX", "CASE", "재활용" }, Query("SELECT model, size, product, workorder FROM spec").Single());
        Assert.Equal("재활용", Query("SELECT process FROM MODEL").Single()[0]);
    }

    [Fact]
    public void SaveCaseWithoutMethodAsksAndWritesNothing()
    {
        Open();
        Find<Button>("btnSaveCase").PerformClick();
        Assert.Equal("CASE 처리 방법을 선택해 주세요.", Find<Label>("lblAlim2").Text);
        Assert.Empty(Query("SELECT * FROM spec"));
    }

    [Fact]
    public void InitWorkorderUnchecksMethodsAndClearsNotice()
    {
        Open();
        // The first click leaves the "choose a method" notice, so the reset has text to clear.
        Find<Button>("btnSaveCase").PerformClick();
        Find<RadioButton>("rBtnCaseShred").Checked = true;
        Find<Button>("btnInitWorkorder").PerformClick();
        Assert.False(Find<RadioButton>("rBtnCaseShred").Checked);
        Assert.Equal("", Find<Label>("lblAlim2").Text);
    }

    [Fact]
    public void UploadsWeighSlipWithItsDate()
    {
        Open();
        Find<TextBox>("txtCustCert").Text = Customer;
        // Exactly one message box should appear after the file dialog is answered.
        Assert.Equal(1, Click("btnRegWeigh", 37, 80));
        var date = Query("SELECT date FROM pdf WHERE customer = @p0 AND pdf = @p1", Customer, new byte[] { 37, 80 }).Single()[0];
        Assert.NotEqual("", date);
        Assert.Equal(new[] { date }, Listed("dGvWeightCert"));
    }

    [Fact]
    public void UpdatesAndDeletesOnlyTheSelectedWeighSlip()
    {
        WeighSlip(Day, 1);
        WeighSlip("2026-12-02 09:00:00", 1);
        Open();
        Select("dGvWeightCert", 1);
        // Row 1 gets PDF byte 2. Ordering by pdf then yields Day (byte 1) before the second date,
        // which shows that row 0 kept its PDF.
        Assert.Equal(1, Click("btnUpdWeigh", 2));
        Assert.Equal(new object[] { Day, "2026-12-02 09:00:00" }, Query("SELECT date FROM pdf ORDER BY pdf").Select(row => row[0]));
        Select("dGvWeightCert", 0);
        Assert.Equal(1, Click("btnDelWCert"));
        Assert.Equal(new object[] { "2026-12-02 09:00:00" }, Listed("dGvWeightCert"));
        Assert.Single(Query("SELECT * FROM pdf"));
    }

    [Fact]
    public void UploadsDiskCertificateForSelectedWeighSlip()
    {
        WeighSlip(Day, 1);
        Open();
        Select("dGvWeightCert", 0);
        // The certificate should take the customer and date of the selected weigh slip.
        Assert.Equal(1, Click("btnRegDisk", 3));
        var cert = Query("SELECT customer, date, cdate FROM diskpdf WHERE pdf = @p0", new byte[] { 3 }).Single();
        Assert.Equal(new object[] { Customer, Day }, cert.Take(2));
        Assert.Equal(new[] { cert[2] }, Listed("dGvDiskCert"));
    }

    [Fact]
    public void ClickedWeighSlipListsItsCertificateToUpdate()
    {
        WeighSlip(Day, 1);
        Query("INSERT INTO diskpdf (customer, pdf, date, cdate) VALUES (@p0, @p1, @p2, '2026-12-01 10:00:00')", Customer, new byte[] { 3 }, Day);
        Open();
        Assert.Empty(Listed("dGvDiskCert"));
        // OnCellClick is protected, so reflection raises CellClick for cell (0, 0) as a user click
        // would.
        typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(Find<DataGridView>("dGvWeightCert"), new object[] { new DataGridViewCellEventArgs(0, 0) });
        Assert.Equal(new object[] { "2026-12-01 10:00:00" }, Listed("dGvDiskCert"));
        Assert.Equal(1, Click("btnUpdDIskCert", 4));
        // Updating replaces the PDF bytes but keeps the stored cdate.
        Assert.Equal("2026-12-01 10:00:00", Query("SELECT cdate FROM diskpdf WHERE pdf = @p0", new byte[] { 4 }).Single()[0]);
    }

    [Fact]
    public void WithoutCustomerOrSelectedWeighSlipOnlyWarns()
    {
        Open();
        // With no customer text and an empty grid, each button should only show one warning box.
        foreach (var button in new[] { "btnRegWeigh", "btnUpdWeigh", "btnDelWCert", "btnRegDisk", "btnUpdDIskCert" })
            Assert.Equal(1, Click(button));
        Assert.Empty(Query("SELECT * FROM pdf"));
        Assert.Empty(Query("SELECT * FROM diskpdf"));
    }
}
