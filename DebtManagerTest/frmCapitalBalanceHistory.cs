namespace DebtManagerTest
{
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// History form for a case's capital balance. The base form is told which column to show and
    /// what caption to give it.
    /// </summary>
    public class frmCapitalBalanceHistory : HistoryBaseForm
    {
        private OleDbDataAdapter daCapitalBalanceHistory;

        private OleDbCommand oleDbSelectCommand1;

        private OleDbCommand oleDbInsertCommand1;

        private OleDbCommand oleDbUpdateCommand1;

        private OleDbCommand oleDbDeleteCommand1;

        private dsCapitalBalanceHistory dsCapitalBalanceHistory1;

        private System.ComponentModel.IContainer components = null;

        public frmCapitalBalanceHistory() : base()
        {
            this.InitializeComponent();
            this.mDs = this.dsCapitalBalanceHistory1;
            this.mTableName = "CapitalBalanceHistory";
            this.mFieldCaption = "Capital Balance";
            this.mFieldName = "CapitalBalance";
            // This loads one row by ID, whereas the adapter's select loads every row of a case
            // ordered by AsAtDate. Its column list matches the table mapping.
            this.mSingleRowSQL = "SELECT AsAtDate, CapitalBalance, CaseID, Created, CreateUser, ID, LastUpdated, LastUser FROM CapitalBalanceHistory WHERE (ID = ?)";
            this.DA = this.daCapitalBalanceHistory;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.daCapitalBalanceHistory = new OleDbDataAdapter();
            this.oleDbDeleteCommand1 = new OleDbCommand();
            this.oleDbInsertCommand1 = new OleDbCommand();
            this.oleDbSelectCommand1 = new OleDbCommand();
            this.oleDbUpdateCommand1 = new OleDbCommand();
            this.dsCapitalBalanceHistory1 = new dsCapitalBalanceHistory();
            ((System.ComponentModel.ISupportInitialize)this.dsCapitalBalanceHistory1).BeginInit();
            this.SuspendLayout();
            //@daCapitalBalanceHistory
            this.daCapitalBalanceHistory.DeleteCommand = this.oleDbDeleteCommand1;
            this.daCapitalBalanceHistory.InsertCommand = this.oleDbInsertCommand1;
            this.daCapitalBalanceHistory.SelectCommand = this.oleDbSelectCommand1;
            var tableMappings = new System.Data.Common.DataTableMapping[1];
            var columnMappings = new System.Data.Common.DataColumnMapping[8];
            columnMappings[0] = new System.Data.Common.DataColumnMapping("AsAtDate", "AsAtDate");
            columnMappings[1] = new System.Data.Common.DataColumnMapping("CapitalBalance", "CapitalBalance");
            columnMappings[2] = new System.Data.Common.DataColumnMapping("CaseID", "CaseID");
            columnMappings[3] = new System.Data.Common.DataColumnMapping("Created", "Created");
            columnMappings[4] = new System.Data.Common.DataColumnMapping("CreateUser", "CreateUser");
            columnMappings[5] = new System.Data.Common.DataColumnMapping("ID", "ID");
            columnMappings[6] = new System.Data.Common.DataColumnMapping("LastUpdated", "LastUpdated");
            columnMappings[7] = new System.Data.Common.DataColumnMapping("LastUser", "LastUser");
            tableMappings[0] = new System.Data.Common.DataTableMapping("Table", "CapitalBalanceHistory", columnMappings);
            this.daCapitalBalanceHistory.TableMappings.AddRange(tableMappings);
            this.daCapitalBalanceHistory.UpdateCommand = this.oleDbUpdateCommand1;
            //@oleDbDeleteCommand1
            this.oleDbDeleteCommand1.CommandText = "DELETE FROM CapitalBalanceHistory WHERE (ID = ?) AND (LastUpdated = ? OR LastUpda" +
                "ted IS NULL AND ? IS NULL)";
            this.oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("ID", OleDbType.Integer, 0, ParameterDirection.Input, false, (byte)10, (byte)0, "ID", DataRowVersion.Original, null));
            this.oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("LastUpdated", OleDbType.Date, 0, ParameterDirection.Input, false, (byte)0, (byte)0, "LastUpdated", DataRowVersion.Original, null));
            this.oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Param3", OleDbType.Date, 0, ParameterDirection.Input, false, (byte)0, (byte)0, "LastUpdated", DataRowVersion.Original, null));
            //@oleDbInsertCommand1
            this.oleDbInsertCommand1.CommandText = "INSERT INTO CapitalBalanceHistory(AsAtDate, CapitalBalance, CaseID, Created, Crea" +
                "teUser, LastUpdated, LastUser) VALUES (?, ?, ?, ?, ?, ?, ?)";
            this.oleDbInsertCommand1.Parameters.Add(new OleDbParameter("AsAtDate", OleDbType.DBTimeStamp, 0, "AsAtDate"));
            this.oleDbInsertCommand1.Parameters.Add(new OleDbParameter("CapitalBalance", OleDbType.Currency, 0, ParameterDirection.Input, false, (byte)19, (byte)0, "CapitalBalance", DataRowVersion.Current, null));
            this.oleDbInsertCommand1.Parameters.Add(new OleDbParameter("CaseID", OleDbType.Integer, 0, ParameterDirection.Input, false, (byte)10, (byte)0, "CaseID", DataRowVersion.Current, null));
            this.oleDbInsertCommand1.Parameters.Add(new OleDbParameter("Created", OleDbType.DBTimeStamp, 0, "Created"));
            this.oleDbInsertCommand1.Parameters.Add(new OleDbParameter("CreateUser", OleDbType.VarWChar, 12, "CreateUser"));
            this.oleDbInsertCommand1.Parameters.Add(new OleDbParameter("LastUpdated", OleDbType.Date, 0, "LastUpdated"));
            this.oleDbInsertCommand1.Parameters.Add(new OleDbParameter("LastUser", OleDbType.VarWChar, 12, "LastUser"));
            //@oleDbSelectCommand1
            this.oleDbSelectCommand1.CommandText = "SELECT AsAtDate, CapitalBalance, CaseID, Created, CreateUser, ID, LastUpdated, La" +
                "stUser FROM CapitalBalanceHistory WHERE (CaseID = ?) ORDER BY AsAtDate";
            this.oleDbSelectCommand1.Parameters.Add(new OleDbParameter("CaseID", OleDbType.Integer, 0, ParameterDirection.Input, false, (byte)10, (byte)0, "CaseID", DataRowVersion.Current, null));
            //@oleDbUpdateCommand1
            this.oleDbUpdateCommand1.CommandText =
                "UPDATE CapitalBalanceHistory SET AsAtDate = ?, CapitalBalance = ?, CaseID = ?, C" +
                    "reated = ?, CreateUser = ?, LastUpdated = ?, LastUser = ? WHERE (ID = ?) AND (Las" +
                    "tUpdated = ? OR LastUpdated IS NULL AND ? IS NULL)";
            this.oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("AsAtDate", OleDbType.DBTimeStamp, 0, "AsAtDate"));
            this.oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("CapitalBalance", OleDbType.Currency, 0, ParameterDirection.Input, false, (byte)19, (byte)0, "CapitalBalance", DataRowVersion.Current, null));
            this.oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("CaseID", OleDbType.Integer, 0, ParameterDirection.Input, false, (byte)10, (byte)0, "CaseID", DataRowVersion.Current, null));
            this.oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Created", OleDbType.DBTimeStamp, 0, "Created"));
            this.oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("CreateUser", OleDbType.VarWChar, 12, "CreateUser"));
            this.oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("LastUpdated", OleDbType.Date, 0, "LastUpdated"));
            this.oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("LastUser", OleDbType.VarWChar, 12, "LastUser"));
            this.oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_ID", OleDbType.Integer, 0, ParameterDirection.Input, false, (byte)10, (byte)0, "ID", DataRowVersion.Original, null));
            this.oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_LastUpdated", OleDbType.Date, 0, ParameterDirection.Input, false, (byte)0, (byte)0, "LastUpdated", DataRowVersion.Original, null));
            this.oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Param50", OleDbType.Date, 0, ParameterDirection.Input, false, (byte)0, (byte)0, "LastUpdated", DataRowVersion.Original, null));
            //@dsCapitalBalanceHistory1
            this.dsCapitalBalanceHistory1.DataSetName = "dsCapitalBalanceHistory";
            this.dsCapitalBalanceHistory1.Locale = new System.Globalization.CultureInfo("en-GB");
            this.dsCapitalBalanceHistory1.Namespace = "http://www.tempuri.org/dsCapitalBalanceHistory.xsd";
            //@frmCapitalBalanceHistory
            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(291, 273);
            this.Name = "frmCapitalBalanceHistory";
            ((System.ComponentModel.ISupportInitialize)this.dsCapitalBalanceHistory1).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
