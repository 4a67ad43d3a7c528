using System;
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
    static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
    readonly Process stub;
    readonly string file = Path.GetTempFileName();
    ListCheckSpec form;

    public ListCheckSpecTests()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        File.Delete(file);
        stub = Process.Start(new ProcessStartInfo("python3", $"\"{Root}/stubs/sqlserver.py\" {port} \"{file}\"") { UseShellExecute = false });
        for (int i = 0; Login.Conn == null || Login.Conn.State != ConnectionState.Open; i++)
        {
            try { Login.Conn = new SqlConnection($"Data Source=127.0.0.1,{port};User ID=itad;Password=itad;Pooling=false"); Login.Conn.Open(); }
            catch (SqlException) when (i < 50) { System.Threading.Thread.Sleep(100); }
        }
    }

    public void Dispose()
    {
        form?.Dispose();
        Login.Conn.Dispose();
        stub.Kill();
        stub.WaitForExit();
        File.Delete(file);
    }

    static DataTable Query(string sql, params object[] values)
    {
        var command = new SqlCommand(sql, Login.Conn);
        for (int i = 0; i < values.Length; i++)
            command.Parameters.AddWithValue("@p" + i, values[i]);
        var table = new DataTable();
        new SqlDataAdapter(command).Fill(table);
        return table;
    }

    void Open()
    {
        form = new ListCheckSpec();
        form.Show();
        Application.DoEvents();
    }

    T Find<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

    [Fact]
    public void OpensWithStoredWeighSlipsListed()
    {
        Query("INSERT INTO pdf (customer, pdf, date) VALUES (@p0, @p1, @p2)", "가나상사", new byte[] { 1 }, "2026-12-01 09:00:00");
        Open();
        var row = Find<DataGridView>("dGvWeightCert").Rows.Cast<DataGridViewRow>().Single();
        Assert.Equal("2026-12-01 09:00:00", row.Cells[0].FormattedValue);
        Assert.Equal("가나상사", row.Cells[1].FormattedValue);
    }

    [Fact]
    public void SaveCaseRecordsSpecAndStampsModel()
    {
        Query("INSERT INTO MODEL (name, process) VALUES (@p0, '')", "M-100");
        Open();
        Find<RadioButton>("rBtnCaseRecycle").Checked = true;
        Find<TextBox>("txtCaseModel").Text = "M-100";
        Find<TextBox>("txtCaseSize").Text = "ATX";
        Find<Button>("btnSaveCase").PerformClick();
        var spec = Query("SELECT model, size, product, workorder FROM spec").Rows.Cast<DataRow>().Single();
        Assert.Equal(new object[] { "M-100", "ATX", "CASE", "재활용" }, spec.ItemArray);
        Assert.Equal("재활용", Query("SELECT process FROM MODEL WHERE name = @p0", "M-100").Rows[0][0]);
    }

    [Fact]
    public void SaveCaseWithoutMethodAsksAndWritesNothing()
    {
        Open();
        Find<TextBox>("txtCaseModel").Text = "M-100";
        Find<Button>("btnSaveCase").PerformClick();
        Assert.Equal("CASE 처리 방법을 선택해 주세요.", Find<Label>("lblAlim2").Text);
        Assert.Equal("0", Query("SELECT COUNT(*) FROM spec").Rows[0][0]);
    }

    [Fact]
    public void InitWorkorderUnchecksMethodsAndClearsNotice()
    {
        Open();
        Find<Button>("btnSaveCase").PerformClick();
        Find<RadioButton>("rBtnCaseShred").Checked = true;
        Find<Button>("btnInitWorkorder").PerformClick();
        Assert.False(Find<RadioButton>("rBtnCaseShred").Checked || Find<RadioButton>("rBtnCaseRecycle").Checked);
        Assert.Equal("", Find<Label>("lblAlim2").Text);
    }
}
