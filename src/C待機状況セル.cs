/*
 * Converts between the stored CODE and the shown NAME by scanning the rows of the cell's
 * DataSource table. Formatting finds the row whose ValueMember equals the value and returns its
 * DisplayMember; parsing does the reverse. Both fall back to the base behaviour when no row
 * matches or DataSource is not a DataTable.
 */
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace 故障処理作業
{
    /// <summary>
    /// 工事内容グリッドの待機状況セル：値は CODE、表示は NAME（セルの DataSource の表で引き当てる）。
    /// .NET の DataGridViewComboBoxCell はこれを自分で行うが、Mono のものは値をそのまま表示し、選んだ名前を値として戻そうとするため
    /// </summary>
    public class C待機状況セル : DataGridViewComboBoxCell
    {
        /// <summary>
        /// Equals compares boxed values, so the value's type must match the column's: a boxed int 1
        /// does not match a long 1.
        /// </summary>
        private DataRow 行(string 列, object 値) => (DataSource as DataTable)?.Rows.Cast<DataRow>().FirstOrDefault(r => Equals(r[列], 値));

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            return 行(ValueMember, value)?[DisplayMember] ?? base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            return 行(DisplayMember, formattedValue)?[ValueMember] ?? base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            ComboBox cb = (ComboBox)DataGridView.EditingControl;
            // FindStringExact gives -1 when no item matches, which leaves nothing selected.
            cb.SelectedIndex = cb.FindStringExact(initialFormattedValue as string);
        }
    }
}
