/*
 * Integration tests that drive frmTest through its named controls, the way a user would, and check
 * the config.xml file it reads and writes. The constructor gives each test its own empty working
 * folder, so config.xml starts absent. Open either leaves that folder empty or copies in
 * config.xml and resets the database, then shows the form. The Find, Connect, Execute and Items
 * helpers let each test click buttons, set fields and parse the XML output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace UMS.Tests
{
	// Drives the real frmTest, shown as Program.Main shows it, in a new working folder each test.
	// The tests past the start run against stubs/query.php and MariaDB, started by stubs/start.
	public class FrmTestTests : IDisposable
	{
		/// <summary>
		/// Drops both test databases, then builds umstest with an items table of five rows (1 'a'
		/// through 5 'e') for the queries below.
		/// </summary>
		const string Mysql = "-uroot -proot -e \"DROP DATABASE IF EXISTS umstest; DROP DATABASE IF EXISTS umstest_new; CREATE DATABASE umstest;"
			+ " CREATE TABLE umstest.items (id INT PRIMARY KEY, name VARCHAR(20)); INSERT INTO umstest.items VALUES (1,'a'),(2,'b'),(3,'c'),(4,'d'),(5,'e')\"";
		frmTest form;

		public FrmTestTests()
		{
			// xUnit builds a new instance for each test, so every test gets a fresh GUID-named
			// temp folder as its current directory.
			Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName);
		}

		public void Dispose()
		{
			// form stays null if a test fails before Open.
			if (form != null) form.Dispose();
		}

		/// <summary>
		/// With standInConfig set, the mysql client must exit with 0, or the test fails before the
		/// form is created.
		/// </summary>
		void Open(bool standInConfig)
		{
			if (standInConfig) {
				File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.xml"), "config.xml");
				using (Process mysql = Process.Start(new ProcessStartInfo("mysql", Mysql) { UseShellExecute = false })) {
					mysql.WaitForExit();
					Assert.Equal(0, mysql.ExitCode);
				}
			}
			form = new frmTest();
			form.Show();
			// Processes queued window messages before the test reads any controls.
			Application.DoEvents();
		}

		T Find<T>(Form owner, string name) where T : Control
		{
			// Searches nested containers too, and Single throws if the name matches zero controls
			// or more than one.
			return (T)owner.Controls.Find(name, true).Single();
		}

		void Connect()
		{
			// The database list is filled by the connect click, so the selection has to come after
			// it.
			Find<Button>(form, "btnDBConnect").PerformClick();
			Find<ComboBox>(form, "ddlDBName").SelectedValue = "umstest";
		}

		XElement Execute(string execType, string query)
		{
			Find<ComboBox>(form, "ddlExecType").SelectedValue = execType;
			Find<TextBox>(form, "txtInputQuery").Text = query;
			Find<Button>(form, "btnExecute").PerformClick();
			// Parse throws if the output box does not hold well-formed XML.
			return XElement.Parse(Find<RichTextBox>(form, "rtbOutput").Text);
		}

		static string[] Items(ComboBox box)
		{
			// GetItemText returns each item's displayed text rather than the item object.
			return box.Items.Cast<object>().Select(box.GetItemText).ToArray();
		}

		[Fact]
		public void StartWithoutConfigWritesTheDefaultsAndListsTheExecTypes()
		{
			Open(false);

			// The file's root wraps a single Config element, as in the file written below.
			XElement config = XElement.Load("config.xml").Element("Config");
			Assert.Equal("localhost", (string)config.Element("DBHost"));
			Assert.Equal("3306", (string)config.Element("DBPort"));
			Assert.Equal("root", (string)config.Element("DBUser"));
			Assert.Equal("root", (string)config.Element("DBPassword"));
			Assert.Equal((string)config.Element("HTTPHost"), Find<TextBox>(form, "txtHttpHost").Text);
			Assert.Equal(new[] { "Query", "Exec" }, Items(Find<ComboBox>(form, "ddlExecType")));
		}

		[Fact]
		public void StartWithConfigShowsItsValues()
		{
			// Written before Open, so the form must load these values instead of writing defaults.
			File.WriteAllText("config.xml", "<NewDataSet><Config><HTTPHost>http://127.0.0.1:1/q.php</HTTPHost><DBHost>db</DBHost>"
				+ "<DBPort>3307</DBPort><DBUser>me</DBUser><DBPassword>secret</DBPassword></Config></NewDataSet>");
			Open(false);

			Assert.Equal(new[] { "http://127.0.0.1:1/q.php", "db", "3307", "me", "secret" },
				new[] { "txtHttpHost", "txtDBHost", "txtDBPort", "txtDBUserName", "txtDBPassword" }.Select(name => Find<TextBox>(form, name).Text));
		}

		[Fact]
		public void ConnectListsTheDatabasesSavesTheSettingsAndEnablesTheQuery()
		{
			Open(true);
			Find<TextBox>(form, "txtHttpHost").Text = "http://localhost:8080/query.php";
			// 3307 differs from the default 3306, so the saved file can only hold it if Connect
			// saved the edited field.
			Find<TextBox>(form, "txtDBPort").Text = "3307";

			Connect();

			Assert.Contains("umstest", Items(Find<ComboBox>(form, "ddlDBName")));
			XElement config = XElement.Load("config.xml").Element("Config");
			Assert.Equal("http://localhost:8080/query.php", (string)config.Element("HTTPHost"));
			Assert.Equal("3307", (string)config.Element("DBPort"));
			Assert.True(Find<Button>(form, "btnExecute").Enabled);
			Assert.True(Find<TextBox>(form, "txtInputQuery").Enabled);
			Assert.True(Find<Button>(form, "btnNewDB").Enabled);
		}

		[Fact]
		public void F5RunsTheQueryAndShowsCountRowsAndTheUrlSent()
		{
			Open(true);
			Connect();
			Find<TextBox>(form, "txtCount").Text = "3";
			Find<TextBox>(form, "txtInputQuery").Text = "SELECT name FROM items ORDER BY id";

			// OnKeyDown is protected, so it is called through reflection to deliver F5 without
			// real keyboard input.
			typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.Invoke(form, new object[] { new KeyEventArgs(Keys.F5) });

			XElement output = XElement.Parse(Find<RichTextBox>(form, "rtbOutput").Text);
			Assert.Equal(new[] { "a", "b", "c" }, output.Descendants("field").Select(field => (string)field.Attribute("value")));
			string sent = Find<TextBox>(form, "txtSentQuery").Text;
			// This test types no host, so the URL uses the host from the copied config.xml;
			// reccount=3 comes from txtCount, which is why only 'a', 'b', 'c' of the five rows
			// come back.
			Assert.StartsWith("http://127.0.0.1:8080/query.php?todo=query_base64&", sent);
			Assert.EndsWith("&reccount=3", sent);
		}

		[Fact]
		public void ExecChangesTheDatabase()
		{
			Open(true);
			Connect();

			// The accented value checks that non-ASCII text survives the round trip, and id is a
			// primary key, so exactly one row changes.
			Assert.Equal("1", (string)Execute("exec_base64", "UPDATE items SET name = 'changé' WHERE id = 2").Attribute("affected_rows"));

			XElement output = Execute("query_base64", "SELECT name FROM items WHERE id = 2");
			Assert.Equal("changé", (string)output.Descendants("field").Single().Attribute("value"));
		}

		[Fact]
		public void CreateNewDBCreatesTheDatabaseAndSelectsIt()
		{
			Open(true);
			Connect();
			// The click below blocks while the dialog is open, so this timer keeps ticking in the
			// dialog's message loop. It polls every 100 ms, returns until the dialog exists, then
			// stops itself so it answers only once.
			Timer answer = new Timer { Interval = 100 };
			answer.Tick += delegate {
				frmCreateDB dialog = Application.OpenForms.OfType<frmCreateDB>().FirstOrDefault();
				if (dialog == null) return;
				answer.Stop();
				Find<TextBox>(dialog, "txtDBName").Text = "umstest_new";
				Find<Button>(dialog, "btnOK").PerformClick();
			};
			answer.Start();

			Find<Button>(form, "btnNewDB").PerformClick();

			ComboBox dbName = Find<ComboBox>(form, "ddlDBName");
			Assert.Contains("umstest_new", Items(dbName));
			Assert.Equal("umstest_new", dbName.SelectedValue);
			Assert.Equal("query_base64", Find<ComboBox>(form, "ddlExecType").SelectedValue);
		}

		[Fact]
		public void ARefusedStatementShowsTheServersError()
		{
			Open(true);
			Connect();

			XElement output = Execute("exec_base64", "DELETE FROM no_such_table");

			Assert.Equal("error", output.Name.LocalName);
			Assert.Equal("Table 'umstest.no_such_table' doesn't exist", output.Value);
		}
	}
}
