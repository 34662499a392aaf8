using System;
using System.Data;
using System.Windows.Forms;

namespace ATG429TX
{
    /// <summary>
    /// The grid of both transmitter panes. Mono adds a pending row to the bound list whenever the
    /// current cell lands on the new-entry row; here no row is added then, and a plain table row
    /// is added when an edit begins on the new-entry row, the edit going to it.
    /// </summary>
    internal class TxGrid : DataGridView
    {
        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
        }

        public override bool BeginEdit(bool selectAll)
        {
            if (CurrentCell != null && CurrentCell.RowIndex == NewRowIndex)
            {
                int column = CurrentCell.ColumnIndex;
                DataTable table = (DataTable)((BindingSource)DataSource).DataSource;
                table.Rows.Add(table.NewRow());
                CurrentCell = Rows[NewRowIndex - 1].Cells[column];
            }
            return base.BeginEdit(selectAll);
        }

        /// <summary>
        /// Mono's Delete key removes the selected rows without raising UserDeletingRow and
        /// UserDeletedRow, so a row is removed here only when UserDeletingRow lets it. After the
        /// last one the row in its place (or above) is selected, as the host expects of a
        /// finished deletion.
        /// </summary>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete || !AllowUserToDeleteRows) return base.ProcessDataGridViewKey(e);
            for (int i = SelectedRows.Count - 1; i >= 0; i--)
            {
                DataGridViewRow row = SelectedRows[i];
                int index = row.Index;
                DataGridViewRowCancelEventArgs deleting = new DataGridViewRowCancelEventArgs(row);
                if (row.IsNewRow) continue;
                OnUserDeletingRow(deleting);
                if (deleting.Cancel) continue;
                ((BindingSource)DataSource).RemoveAt(index);
                if (i == 0 && NewRowIndex > 0) Rows[Math.Min(index, NewRowIndex - 1)].Selected = true;
                OnUserDeletedRow(new DataGridViewRowEventArgs(row));
            }
            return true;
        }
    }
}
