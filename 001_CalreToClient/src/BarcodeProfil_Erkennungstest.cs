/*
 * Shows barcode recognition results in a read-only grid and lets the user copy single text cells
 * to the clipboard. A right-click on a data row builds a one-item context menu whose Tag holds
 * that click's event args. The menu's click handler reads the row and column back from the Tag to
 * fetch the cell value. Closing the form, by button or otherwise, triggers a garbage-collection
 * call.
 */
using System;
using System.Windows.Forms;
using CalreTo.Shared;

namespace CalreTo.Client
{
  internal partial class BarcodeProfil_Erkennungstest : Form
  {
    internal BarcodeProfil_Erkennungstest()
    {
      InitializeComponent();
      Shared_Tools.SetFormVersionText(this);
    }

    private void ergebnis_dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
      // Row index -1 is the column header, so clicks on the header open no menu.
      if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
      {
        DataGridViewCell row_cell = ergebnis_dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
        System.Drawing.Rectangle positionRect = ergebnis_dataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
        // The click offsets are relative to the cell, so the cell's origin is added; a click at
        // (5, 3) in a cell at (140, 44) opens the menu at (145, 47).
        System.Drawing.Point menuPosition = new System.Drawing.Point(e.X + positionRect.X, e.Y + positionRect.Y);
        MenuItem kopieren_MenuItem = new MenuItem("Kopieren");
        // Only the three text columns can be copied; columns 2 and 3 hold check boxes.
        kopieren_MenuItem.Enabled = (e.ColumnIndex == 0 || e.ColumnIndex == 1 || e.ColumnIndex == 4);
        kopieren_MenuItem.Click += new EventHandler(kopieren_MenuItem_Click);
        kopieren_MenuItem.Tag = e;
        ContextMenu myContextMenu = new ContextMenu();
        myContextMenu.MenuItems.Add(kopieren_MenuItem);
        myContextMenu.Show((Control)sender, menuPosition);
      }
    }

    private void kopieren_MenuItem_Click(System.Object sender, System.EventArgs e)
    {
      if (sender != null && sender.GetType() == typeof(MenuItem))
      {
        MenuItem menuItem = (MenuItem)sender;
        if (menuItem.Tag != null && menuItem.Tag.GetType() == typeof(DataGridViewCellMouseEventArgs))
        {
          try
          {
            DataGridViewCellMouseEventArgs mouseEventArgs = (DataGridViewCellMouseEventArgs)menuItem.Tag;
            // A null cell value throws here and ends in the error dialog below.
            Tools.Clipboard_SetText(ergebnis_dataGridView.Rows[mouseEventArgs.RowIndex].Cells[mouseEventArgs.ColumnIndex].Value.ToString());
          }
          catch (Exception)
          {
            MessageBox.Show(@"Der Wert konnte nicht in die Zwischenablage geschrieben werden.", @"ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
      }
    }

    private void BarcodeProfil_Erkennungstest_FormClosed(object sender, FormClosedEventArgs e)
    {
      Shared_Tools.RunGC();
    }

    private void close_button_Click(object sender, EventArgs e)
    {
      Close();
    }
  }
}
