/*
 * Backs an ODBC connection dialog: the constructor lists the machine's system DSNs in the DSN box
 * and selects the table query type, and the type box's handler then switches the SQL query and
 * condition boxes between editable and read-only.
 */
using System;
using System.ComponentModel;
using System.Data.Odbc;
using System.Windows.Forms;

namespace CalreTo.Data.AutoIndex.ODBC
{
    internal partial class DataSource_Form : Form
    {
        internal DataSource_Form()
        {
            this.InitializeComponent();

            foreach (string dsn in Tools.GetSystemOdbcDataSources())
            {
                this.dsn_comboBox.Items.Add(dsn);
            }

            // Setting the index raises SelectedIndexChanged, so the text boxes get their initial
            // state from the handler.
            this.abfrage_typ_comboBox.SelectedIndex = (int)DataSource.AbfrageTyp.Tabelle;
        }

        private void abfrage_typ_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enum values are compared with item positions, so they must follow the item order;
            // both branches clear both boxes, and any other index leaves them untouched.
            switch (this.abfrage_typ_comboBox.SelectedIndex)
            {
                case (int)DataSource.AbfrageTyp.Tabelle:
                    this.sql_abfrage_textBox.ReadOnly = true;
                    this.bedingung_textBox.ReadOnly = true;
                    this.sql_abfrage_textBox.Text = "";
                    this.bedingung_textBox.Text = "";
                    break;
                case (int)DataSource.AbfrageTyp.SQL_Abfrage:
                    this.sql_abfrage_textBox.ReadOnly = false;
                    this.bedingung_textBox.ReadOnly = false;
                    this.sql_abfrage_textBox.Text = "";
                    this.bedingung_textBox.Text = "";
                    break;
            }
        }
    }
}
