using System.Data;
using System.Windows.Forms;
using Xunit;

namespace 故障処理作業.Tests
{
    public class 起動Tests
    {
        [Fact]
        public void 起動すると単価とコンボが読まれる()
        {
            using 画面 g = new();
            Assert.Equal("故障処理作業システム ： 新規作成", g.form.Text);
            Assert.Equal(166, App.ds単価DB.Tables["単価_DATA"].Rows.Count);
            ComboBox 出張所 = g.部品<ComboBox>("cb出張所");
            Assert.Equal(23, ((DataTable)出張所.DataSource).Rows.Count);
            Assert.Equal(0, g.部品<ComboBox>("cbx出動形態_西新宿対応").SelectedValue);
            DataGridViewComboBoxCell c = (DataGridViewComboBoxCell)g.部品<DataGridView>("dgv工事内容1")[1, 99];
            Assert.Equal("M_CB_01_待機状況_100", ((DataTable)c.DataSource).TableName);
        }
    }
}
