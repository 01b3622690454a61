/*
 * Runs a desktop SQL test console that sends database credentials and statements as query-string
 * parameters of HTTP GET requests to a configured script URL, and shows the XML it returns. On
 * load the form fills its fields from config.xml, creating that file with defaults when it is
 * missing. Connect asks the script for the database list, binds it to the name box, saves the
 * fields back to config.xml and enables the query controls. Execute (button or F5) sends the typed
 * statement. Create New DB chains an Exec call with a fresh Connect.
 */
using System; using System.Xml; using System.IO; using System.Text; using System.Drawing; using System.Collections.Generic; using System.ComponentModel; using System.Windows.Forms; using System.Data; using System.Xml.XPath; using System.Collections.ObjectModel; namespace UMS { 

#region "UMS/frmTest.cs"
public partial class frmTest : Form
{
	/// <summary>
	/// Holds the one-row Config table shared by GetConfig, which fills it, and WriteConfig, which
	/// writes it back to config.xml.
	/// </summary>
	System.Data.DataSet myConfigDS;
	
	public frmTest()
	{
		// The DataSet exists before any handler runs; its table is filled later by the Load
		// handler.
		myConfigDS = new System.Data.DataSet();
		InitializeComponent();
	}
	
	void BtnExecuteClick(object sender, EventArgs e)
	{
		rtbOutput.Clear();
		//query through HTTPHost
		byte[] byteDBHost = System.Text.Encoding.UTF8.GetBytes(txtDBHost.Text);
		byte[] byteDBLogin = System.Text.Encoding.UTF8.GetBytes(txtDBUserName.Text);
		byte[] byteDBPassword = System.Text.Encoding.UTF8.GetBytes(txtDBPassword.Text);
		// SelectedValue is null until Connect has bound a list, so this call needs the controls
		// Connect enables.
		byte[] byteDBName = System.Text.Encoding.UTF8.GetBytes(ddlDBName.SelectedValue.ToString());
		byte[] byteDBPort = System.Text.Encoding.UTF8.GetBytes(txtDBPort.Text);
		byte[] byteQuery = System.Text.Encoding.UTF8.GetBytes(txtInputQuery.Text);
		
		string queryString = txtHttpHost.Text + "?todo=" + ddlExecType.SelectedValue.ToString() + "&host=" + Uri.EscapeDataString(Convert.ToBase64String(byteDBHost)) + "&login=" + Uri.EscapeDataString(Convert.ToBase64String(byteDBLogin)) + "&pwd=" + Uri.EscapeDataString(Convert.ToBase64String(byteDBPassword))  + "&port=" + Uri.EscapeDataString(Convert.ToBase64String(byteDBPort)) + "&db=" + Uri.EscapeDataString(Convert.ToBase64String(byteDBName)) + "&query=" + Uri.EscapeDataString(Convert.ToBase64String(byteQuery)) + "&reccount=" + txtCount.Text;
		txtSentQuery.Text = queryString; //Get query for TEST
		
		XPathDocument doc;
		// XmlReader.Create fetches the URL itself. With DtdProcessing.Prohibit, a response that
		// contains a DOCTYPE throws instead of being parsed.
		using (XmlReader reader = XmlReader.Create(queryString, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
		{
			doc = new XPathDocument(reader);
		}
		// The XPathDocument holds the whole response in memory, so the navigator works after the
		// reader is disposed.
		XPathNavigator nav = doc.CreateNavigator();
		
		// InnerXml of the root navigator is the serialized document, which is shown as plain text.
		rtbOutput.AppendText(nav.InnerXml);
	}
	
	void GetConfig()
	{
		try
		{
			// XmlReadMode.Auto infers the columns from the file. Reading afterwards needs a Config
			// table with at least one row.
			myConfigDS.ReadXml("config.xml",XmlReadMode.Auto);
		}
		
		catch (FileNotFoundException) {
			// A missing file is replaced by a one-row table of defaults, which is then saved, so
			// the next start takes the read path.
			myConfigDS.Tables.Add("Config");
			myConfigDS.Tables["Config"].Columns.Add("HTTPHost");
			myConfigDS.Tables["Config"].Columns.Add("DBHost");
			myConfigDS.Tables["Config"].Columns.Add("DBPort");
			myConfigDS.Tables["Config"].Columns.Add("DBUser");
			myConfigDS.Tables["Config"].Columns.Add("DBPassword");
			System.Data.DataRow tempDR = myConfigDS.Tables["Config"].NewRow();
			tempDR["HTTPHost"] = "http://203.0.113.10/dbtest/query.php";
			tempDR["DBHost"] = "localhost";
			tempDR["DBPort"] = "3306";
			tempDR["DBUser"] = "root";
			tempDR["DBPassword"] = "root";
			myConfigDS.Tables["Config"].Rows.Add(tempDR);
			myConfigDS.WriteXml("config.xml");
		}
		
		txtHttpHost.Text = myConfigDS.Tables["Config"].Rows[0]["HTTPHost"].ToString();
		txtDBHost.Text = myConfigDS.Tables["Config"].Rows[0]["DBHost"].ToString();
		txtDBPort.Text = myConfigDS.Tables["Config"].Rows[0]["DBPort"].ToString();
		txtDBUserName.Text = myConfigDS.Tables["Config"].Rows[0]["DBUser"].ToString();
		txtDBPassword.Text = myConfigDS.Tables["Config"].Rows[0]["DBPassword"].ToString();
	}
	
	/// <summary>
	/// Overwrites row 0, which GetConfig guarantees exists once the form has loaded.
	/// </summary>
	void WriteConfig()
	{
		myConfigDS.Tables["Config"].Rows[0]["HTTPHost"] = txtHttpHost.Text;
		myConfigDS.Tables["Config"].Rows[0]["DBHost"] = txtDBHost.Text;
		myConfigDS.Tables["Config"].Rows[0]["DBPort"] = txtDBPort.Text;
		myConfigDS.Tables["Config"].Rows[0]["DBUser"] = txtDBUserName.Text;
		myConfigDS.Tables["Config"].Rows[0]["DBPassword"] = txtDBPassword.Text;
		
		myConfigDS.WriteXml("config.xml");
	}
	
	void BtnDBConnectClick(object sender, EventArgs e)
	{
		// Unlike the Execute request, these values are only URL escaped, not Base64 encoded, and
		// no port or database is sent.
		string requestDBs = txtHttpHost.Text + "?todo=dbs" + "&host=" + Uri.EscapeDataString(txtDBHost.Text) + "&login=" + Uri.EscapeDataString(txtDBUserName.Text) + "&pwd=" + Uri.EscapeDataString(txtDBPassword.Text);
		System.Xml.XPath.XPathDocument docDBs;
		using (XmlReader reader = XmlReader.Create(requestDBs, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
		{
			docDBs = new XPathDocument(reader);
		}
		
		// Each database element's name attribute becomes both the displayed text and the value.
		ddlDBName.DataSource = UMS.helpers.ListBoxItem.GetFromXMLDocument(docDBs,"/databases/database");
		ddlDBName.DisplayMember = "Text";
		ddlDBName.ValueMember = "Value";
		
		//Save as config
		WriteConfig();
		
		//Enable Stuffs
		ddlDBName.Enabled = true;
		// These controls start disabled, so querying is only possible after a successful Connect.
		txtCount.Enabled = true;
		txtInputQuery.Enabled = true;
		txtSentQuery.Enabled = true;
		rtbOutput.Enabled = true;
		ddlExecType.Enabled = true;
		btnNewDB.Enabled = true;
		btnExecute.Enabled = true;
	}
	
	void FrmTestLoad(object sender, EventArgs e)
	{
		// Fills the text boxes from config.xml, overriding the defaults set in the form layout.
		GetConfig();
		
		UMS.helpers.ListBoxCollection execType = new UMS.helpers.ListBoxCollection();
		execType.Add(new UMS.helpers.ListBoxItem("Query","query_base64"));
		execType.Add(new UMS.helpers.ListBoxItem("Exec","exec_base64"));
		ddlExecType.DataSource = execType;
		ddlExecType.DisplayMember = "Text";
		ddlExecType.ValueMember = "Value";
	}
	
	void FrmTestKeyDown(object sender, KeyEventArgs e)
	{
		switch(e.KeyCode)
		{
			case Keys.F5:
				// The form has KeyPreview set, so it sees F5 before the focused control does.
				// PerformClick has no effect while the button is disabled.
				btnExecute.PerformClick();
				break;
		}
	}
	void BtnNewDBClick(object sender, EventArgs e)
	{
		//querytest NEW DB
		frmCreateDB tempFrmCreateDB = new frmCreateDB();
		if(tempFrmCreateDB.ShowDialog() == DialogResult.OK)
		{
			// The order matters. The exec type must be set before Execute reads it. Connect then
			// fetches the list again so the new name can be selected. Finally the type is set back
			// to Query.
			txtInputQuery.Text = "CREATE DATABASE " + tempFrmCreateDB.DBname;
			ddlExecType.SelectedValue = "exec_base64";
			btnExecute.PerformClick();
			btnDBConnect.PerformClick();
			ddlExecType.SelectedValue = "query_base64";
			ddlDBName.SelectedValue = tempFrmCreateDB.DBname;
			txtInputQuery.Text = "";
		}
	}
}

#region "UMS/frmTest.Designer.cs"
partial class frmTest
{
	/// <summary>
	/// Designer variable used to keep track of non-visual components.
	/// </summary>
	private System.ComponentModel.IContainer components = null;
	
	/// <summary>
	/// Disposes resources used by the form.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing) {
			if (components != null) {
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}
	private System.Windows.Forms.Button btnExecute;
	private System.Windows.Forms.Panel pnlOutput;
	private System.Windows.Forms.TextBox txtInputQuery;
	private System.Windows.Forms.RichTextBox rtbOutput;
	private System.Windows.Forms.Label lblQuery;
	private System.Windows.Forms.Label lblHTTPHost;
	private System.Windows.Forms.TextBox txtHttpHost;
	private System.Windows.Forms.GroupBox grpDBLoginInformation;
	private System.Windows.Forms.TextBox txtDBHost;
	private System.Windows.Forms.Label lblDBHost;
	private System.Windows.Forms.Label lblDBPort;
	private System.Windows.Forms.TextBox txtDBPort;
	private System.Windows.Forms.TextBox txtDBUserName;
	private System.Windows.Forms.Label lblDBUsername;
	private System.Windows.Forms.Button btnNewDB;
	private System.Windows.Forms.ComboBox ddlDBName;
	private System.Windows.Forms.Label lblDBName;
	private System.Windows.Forms.Button btnDBConnect;
	private System.Windows.Forms.TextBox txtDBPassword;
	private System.Windows.Forms.Label lblDBPassword;
	private System.Windows.Forms.Label lblCount;
	private System.Windows.Forms.TextBox txtCount;
	private System.Windows.Forms.Label lblOutput;
	private System.Windows.Forms.TextBox txtSentQuery;
	private System.Windows.Forms.Label lblSent;
	private System.Windows.Forms.ComboBox ddlExecType;
	private System.Windows.Forms.Label lblExecType;
	
	/// <summary>
	/// This method is required for Windows Forms designer support.
	/// Do not change the method contents inside the source code editor. The Forms designer might
	/// not be able to load this method if it was changed manually.
	/// </summary>
	void InitializeComponent()
	{
		this.btnExecute = new System.Windows.Forms.Button();
		this.pnlOutput = new System.Windows.Forms.Panel();
		this.rtbOutput = new System.Windows.Forms.RichTextBox();
		this.txtInputQuery = new System.Windows.Forms.TextBox();
		this.lblQuery = new System.Windows.Forms.Label();
		this.lblHTTPHost = new System.Windows.Forms.Label();
		this.txtHttpHost = new System.Windows.Forms.TextBox();
		this.grpDBLoginInformation = new System.Windows.Forms.GroupBox();
		this.btnNewDB = new System.Windows.Forms.Button();
		this.ddlDBName = new System.Windows.Forms.ComboBox();
		this.lblDBName = new System.Windows.Forms.Label();
		this.btnDBConnect = new System.Windows.Forms.Button();
		this.txtDBPassword = new System.Windows.Forms.TextBox();
		this.lblDBPassword = new System.Windows.Forms.Label();
		this.txtDBUserName = new System.Windows.Forms.TextBox();
		this.lblDBUsername = new System.Windows.Forms.Label();
		this.txtDBPort = new System.Windows.Forms.TextBox();
		this.lblDBPort = new System.Windows.Forms.Label();
		this.txtDBHost = new System.Windows.Forms.TextBox();
		this.lblDBHost = new System.Windows.Forms.Label();
		this.lblCount = new System.Windows.Forms.Label();
		this.txtCount = new System.Windows.Forms.TextBox();
		this.lblOutput = new System.Windows.Forms.Label();
		this.txtSentQuery = new System.Windows.Forms.TextBox();
		this.lblSent = new System.Windows.Forms.Label();
		this.ddlExecType = new System.Windows.Forms.ComboBox();
		this.lblExecType = new System.Windows.Forms.Label();
		this.pnlOutput.SuspendLayout();
		this.grpDBLoginInformation.SuspendLayout();
		this.SuspendLayout();
		// 
		// btnExecute
		// 
		this.btnExecute.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.btnExecute.Enabled = false;
		this.btnExecute.Location = new System.Drawing.Point(863, 171);
		this.btnExecute.Name = "btnExecute";
		this.btnExecute.Size = new System.Drawing.Size(195, 50);
		this.btnExecute.TabIndex = 9;
		this.btnExecute.Text = "F5 - Execute";
		this.btnExecute.UseVisualStyleBackColor = true;
		this.btnExecute.Click += new System.EventHandler(this.BtnExecuteClick);
		// 
		// pnlOutput
		// 
		this.pnlOutput.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
					| System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.pnlOutput.Controls.Add(this.rtbOutput);
		this.pnlOutput.Location = new System.Drawing.Point(56, 294);
		this.pnlOutput.Name = "pnlOutput";
		this.pnlOutput.Size = new System.Drawing.Size(1002, 251);
		this.pnlOutput.TabIndex = 2;
		// 
		// rtbOutput
		// 
		this.rtbOutput.Dock = System.Windows.Forms.DockStyle.Fill;
		this.rtbOutput.Enabled = false;
		this.rtbOutput.Location = new System.Drawing.Point(0, 0);
		this.rtbOutput.Name = "rtbOutput";
		this.rtbOutput.Size = new System.Drawing.Size(1002, 251);
		this.rtbOutput.TabIndex = 0;
		this.rtbOutput.Text = "";
		// 
		// txtInputQuery
		// 
		this.txtInputQuery.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.txtInputQuery.Enabled = false;
		this.txtInputQuery.Location = new System.Drawing.Point(56, 118);
		this.txtInputQuery.Multiline = true;
		this.txtInputQuery.Name = "txtInputQuery";
		this.txtInputQuery.Size = new System.Drawing.Size(798, 103);
		this.txtInputQuery.TabIndex = 4;
		// 
		// lblQuery
		// 
		this.lblQuery.AutoSize = true;
		this.lblQuery.Location = new System.Drawing.Point(12, 121);
		this.lblQuery.Name = "lblQuery";
		this.lblQuery.Size = new System.Drawing.Size(38, 13);
		this.lblQuery.TabIndex = 3;
		this.lblQuery.Text = "Query:";
		// 
		// lblHTTPHost
		// 
		this.lblHTTPHost.AutoSize = true;
		this.lblHTTPHost.Location = new System.Drawing.Point(16, 13);
		this.lblHTTPHost.Name = "lblHTTPHost";
		this.lblHTTPHost.Size = new System.Drawing.Size(147, 13);
		this.lblHTTPHost.TabIndex = 0;
		this.lblHTTPHost.Text = "HTTP Host (with PHP Script):";
		// 
		// txtHttpHost
		// 
		this.txtHttpHost.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.txtHttpHost.Location = new System.Drawing.Point(169, 10);
		this.txtHttpHost.Name = "txtHttpHost";
		this.txtHttpHost.Size = new System.Drawing.Size(889, 20);
		this.txtHttpHost.TabIndex = 1;
		this.txtHttpHost.Text = "http://203.0.113.10/dbtest/query.php";
		// 
		// grpDBLoginInformation
		// 
		this.grpDBLoginInformation.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.grpDBLoginInformation.Controls.Add(this.btnNewDB);
		this.grpDBLoginInformation.Controls.Add(this.ddlDBName);
		this.grpDBLoginInformation.Controls.Add(this.lblDBName);
		this.grpDBLoginInformation.Controls.Add(this.btnDBConnect);
		this.grpDBLoginInformation.Controls.Add(this.txtDBPassword);
		this.grpDBLoginInformation.Controls.Add(this.lblDBPassword);
		this.grpDBLoginInformation.Controls.Add(this.txtDBUserName);
		this.grpDBLoginInformation.Controls.Add(this.lblDBUsername);
		this.grpDBLoginInformation.Controls.Add(this.txtDBPort);
		this.grpDBLoginInformation.Controls.Add(this.lblDBPort);
		this.grpDBLoginInformation.Controls.Add(this.txtDBHost);
		this.grpDBLoginInformation.Controls.Add(this.lblDBHost);
		this.grpDBLoginInformation.Location = new System.Drawing.Point(15, 36);
		this.grpDBLoginInformation.Name = "grpDBLoginInformation";
		this.grpDBLoginInformation.Size = new System.Drawing.Size(1043, 76);
		this.grpDBLoginInformation.TabIndex = 2;
		this.grpDBLoginInformation.TabStop = false;
		this.grpDBLoginInformation.Text = "DB Login Informations";
		// 
		// btnNewDB
		// 
		this.btnNewDB.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.btnNewDB.Enabled = false;
		this.btnNewDB.Location = new System.Drawing.Point(918, 44);
		this.btnNewDB.Name = "btnNewDB";
		this.btnNewDB.Size = new System.Drawing.Size(119, 23);
		this.btnNewDB.TabIndex = 11;
		this.btnNewDB.Text = "Create New DB...";
		this.btnNewDB.UseVisualStyleBackColor = true;
		this.btnNewDB.Click += new System.EventHandler(this.BtnNewDBClick);
		// 
		// ddlDBName
		// 
		this.ddlDBName.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.ddlDBName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.ddlDBName.Enabled = false;
		this.ddlDBName.FormattingEnabled = true;
		this.ddlDBName.Location = new System.Drawing.Point(68, 46);
		this.ddlDBName.Name = "ddlDBName";
		this.ddlDBName.Size = new System.Drawing.Size(844, 21);
		this.ddlDBName.TabIndex = 10;
		// 
		// lblDBName
		// 
		this.lblDBName.AutoSize = true;
		this.lblDBName.Location = new System.Drawing.Point(8, 49);
		this.lblDBName.Name = "lblDBName";
		this.lblDBName.Size = new System.Drawing.Size(54, 13);
		this.lblDBName.TabIndex = 9;
		this.lblDBName.Text = "DB name:";
		// 
		// btnDBConnect
		// 
		this.btnDBConnect.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.btnDBConnect.Location = new System.Drawing.Point(918, 18);
		this.btnDBConnect.Name = "btnDBConnect";
		this.btnDBConnect.Size = new System.Drawing.Size(119, 23);
		this.btnDBConnect.TabIndex = 8;
		this.btnDBConnect.Text = "Connect";
		this.btnDBConnect.UseVisualStyleBackColor = true;
		this.btnDBConnect.Click += new System.EventHandler(this.BtnDBConnectClick);
		// 
		// txtDBPassword
		// 
		this.txtDBPassword.Location = new System.Drawing.Point(796, 20);
		this.txtDBPassword.Name = "txtDBPassword";
		this.txtDBPassword.Size = new System.Drawing.Size(116, 20);
		this.txtDBPassword.TabIndex = 7;
		// 
		// lblDBPassword
		// 
		this.lblDBPassword.AutoSize = true;
		this.lblDBPassword.Location = new System.Drawing.Point(734, 23);
		this.lblDBPassword.Name = "lblDBPassword";
		this.lblDBPassword.Size = new System.Drawing.Size(56, 13);
		this.lblDBPassword.TabIndex = 6;
		this.lblDBPassword.Text = "Password:";
		// 
		// txtDBUserName
		// 
		this.txtDBUserName.Location = new System.Drawing.Point(612, 20);
		this.txtDBUserName.Name = "txtDBUserName";
		this.txtDBUserName.Size = new System.Drawing.Size(116, 20);
		this.txtDBUserName.TabIndex = 5;
		this.txtDBUserName.Text = "root";
		// 
		// lblDBUsername
		// 
		this.lblDBUsername.AutoSize = true;
		this.lblDBUsername.Location = new System.Drawing.Point(548, 23);
		this.lblDBUsername.Name = "lblDBUsername";
		this.lblDBUsername.Size = new System.Drawing.Size(58, 13);
		this.lblDBUsername.TabIndex = 4;
		this.lblDBUsername.Text = "Username:";
		// 
		// txtDBPort
		// 
		this.txtDBPort.Location = new System.Drawing.Point(426, 20);
		this.txtDBPort.Name = "txtDBPort";
		this.txtDBPort.Size = new System.Drawing.Size(116, 20);
		this.txtDBPort.TabIndex = 3;
		// 
		// lblDBPort
		// 
		this.lblDBPort.AutoSize = true;
		this.lblDBPort.Location = new System.Drawing.Point(252, 23);
		this.lblDBPort.Name = "lblDBPort";
		this.lblDBPort.Size = new System.Drawing.Size(168, 13);
		this.lblDBPort.TabIndex = 2;
		this.lblDBPort.Text = "DB Port (default 3306 for MySQL):";
		// 
		// txtDBHost
		// 
		this.txtDBHost.Location = new System.Drawing.Point(130, 20);
		this.txtDBHost.Name = "txtDBHost";
		this.txtDBHost.Size = new System.Drawing.Size(116, 20);
		this.txtDBHost.TabIndex = 1;
		this.txtDBHost.Text = "localhost";
		// 
		// lblDBHost
		// 
		this.lblDBHost.AutoSize = true;
		this.lblDBHost.Location = new System.Drawing.Point(8, 23);
		this.lblDBHost.Name = "lblDBHost";
		this.lblDBHost.Size = new System.Drawing.Size(116, 13);
		this.lblDBHost.TabIndex = 0;
		this.lblDBHost.Text = "DB host (i.e. localhost):";
		// 
		// lblCount
		// 
		this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.lblCount.AutoSize = true;
		this.lblCount.Location = new System.Drawing.Point(860, 121);
		this.lblCount.Name = "lblCount";
		this.lblCount.Size = new System.Drawing.Size(38, 13);
		this.lblCount.TabIndex = 5;
		this.lblCount.Text = "Count:";
		// 
		// txtCount
		// 
		this.txtCount.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.txtCount.Enabled = false;
		this.txtCount.Location = new System.Drawing.Point(933, 118);
		this.txtCount.Name = "txtCount";
		this.txtCount.Size = new System.Drawing.Size(124, 20);
		this.txtCount.TabIndex = 6;
		this.txtCount.Text = "10";
		// 
		// lblOutput
		// 
		this.lblOutput.AutoSize = true;
		this.lblOutput.Location = new System.Drawing.Point(8, 294);
		this.lblOutput.Name = "lblOutput";
		this.lblOutput.Size = new System.Drawing.Size(42, 13);
		this.lblOutput.TabIndex = 12;
		this.lblOutput.Text = "Output:";
		// 
		// txtSentQuery
		// 
		this.txtSentQuery.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.txtSentQuery.Enabled = false;
		this.txtSentQuery.Location = new System.Drawing.Point(56, 228);
		this.txtSentQuery.Multiline = true;
		this.txtSentQuery.Name = "txtSentQuery";
		this.txtSentQuery.Size = new System.Drawing.Size(1001, 60);
		this.txtSentQuery.TabIndex = 11;
		// 
		// lblSent
		// 
		this.lblSent.AutoSize = true;
		this.lblSent.Location = new System.Drawing.Point(8, 228);
		this.lblSent.Name = "lblSent";
		this.lblSent.Size = new System.Drawing.Size(32, 13);
		this.lblSent.TabIndex = 10;
		this.lblSent.Text = "Sent:";
		// 
		// ddlExecType
		// 
		this.ddlExecType.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.ddlExecType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.ddlExecType.Enabled = false;
		this.ddlExecType.FormattingEnabled = true;
		this.ddlExecType.Location = new System.Drawing.Point(933, 144);
		this.ddlExecType.Name = "ddlExecType";
		this.ddlExecType.Size = new System.Drawing.Size(125, 21);
		this.ddlExecType.TabIndex = 8;
		// 
		// lblExecType
		// 
		this.lblExecType.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.lblExecType.AutoSize = true;
		this.lblExecType.Location = new System.Drawing.Point(860, 147);
		this.lblExecType.Name = "lblExecType";
		this.lblExecType.Size = new System.Drawing.Size(65, 13);
		this.lblExecType.TabIndex = 7;
		this.lblExecType.Text = "EXEC Type:";
		// 
		// frmTest
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(1071, 557);
		this.Controls.Add(this.lblExecType);
		this.Controls.Add(this.ddlExecType);
		this.Controls.Add(this.lblSent);
		this.Controls.Add(this.txtSentQuery);
		this.Controls.Add(this.lblOutput);
		this.Controls.Add(this.txtCount);
		this.Controls.Add(this.lblCount);
		this.Controls.Add(this.grpDBLoginInformation);
		this.Controls.Add(this.txtHttpHost);
		this.Controls.Add(this.lblHTTPHost);
		this.Controls.Add(this.lblQuery);
		this.Controls.Add(this.txtInputQuery);
		this.Controls.Add(this.pnlOutput);
		this.Controls.Add(this.btnExecute);
		this.KeyPreview = true;
		this.Name = "frmTest";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "SQL Query Test";
		this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
		this.Load += new System.EventHandler(this.FrmTestLoad);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmTestKeyDown);
		this.pnlOutput.ResumeLayout(false);
		this.grpDBLoginInformation.ResumeLayout(false);
		this.grpDBLoginInformation.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
#endregion
#endregion

#region "helpers/ListBoxCollection.cs"
namespace helpers
{
	/// <summary>
	/// Description of ListBoxCollection.
	/// </summary>
	public class ListBoxCollection : Collection<ListBoxItem>
	{
		/// <summary>
		/// Used as a combo box data source bound through the Text and Value members of its items.
		/// </summary>
		public ListBoxCollection() : base()
		{
		}
	}
}
#endregion

#region "helpers/ListBoxItem.cs"
namespace helpers
{
	/// <summary>
	/// Description of ListBoxItem.
	/// </summary>
	public class ListBoxItem
	{
		/// <summary>
		/// Text and Value must stay public properties with these names, because the combo boxes
		/// bind to them by name.
		/// </summary>
		private object _text;
		private object _value;
	
		public object Text
		{
			get{ return _text; }
			set{ _text = value; }
		}
	
		public object Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		
		public ListBoxItem(object par_Text, object par_Value)
		{
			_text = par_Text;
			_value = par_Value;
		}
		
		/// <summary>
		/// Collects one item for each node matched by the XPath argument, or an empty collection if
		/// nothing matches. For example, a databases element containing database name="shop" yields
		/// one item whose text and value are both shop.
		/// </summary>
		public static ListBoxCollection GetFromXMLDocument(XPathDocument myDoc, string par_ElementsToFill)
		{
			ListBoxCollection tempCollection = new ListBoxCollection();
			
			XPathNavigator nav;
			XPathExpression expr;
			XPathNodeIterator iterator;
			
			nav = myDoc.CreateNavigator();
			
			// Compile a standard XPath expression
			expr = nav.Compile(par_ElementsToFill);
			iterator = nav.Select(expr);
			
			while (iterator.MoveNext())
			{
                // The iterator's Current navigator moves with the iterator, so it is cloned before
                // it is read.
                XPathNavigator nav2 = iterator.Current.Clone();
                
                // GetAttribute returns an empty string when the name attribute is absent, so such
                // nodes give items with empty text and value.
                tempCollection.Add(new ListBoxItem(nav2.GetAttribute("name",nav2.NamespaceURI),nav2.GetAttribute("name",nav2.NamespaceURI)));
            }
			
			return tempCollection;
		}
	}
}
#endregion
}
