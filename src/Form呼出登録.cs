/*
 * Shows a grid of requesters (three columns) or site managers (one column) from App.dt, with the
 * kind and the mode both taken from App.呼出code. In register modes 1 and 2 the grid is editable,
 * and 登録 writes the non-blank rows to the matching list file, rereads that list and refills the
 * grid. In call modes 3 and 4 the grid is read-only, and 選択 hands the chosen row back to the
 * caller through App.選択row and App.OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace 故障処理作業
{
    /// <summary>
    /// 依頼者・現場責任者の登録（App.呼出code 1, 2）と呼出（3, 4）
    /// </summary>
    public class Form呼出登録 : Form
    {
        private DataGridView dgv一覧 = new() { Location = new Point(8, 8), Size = new Size(520, 260), SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        private Button bt選択 = new() { Text = "選択", Location = new Point(290, 276) };
        private Button bt登録 = new() { Text = "登録", Location = new Point(372, 276) };
        private Button btキャンセル = new() { Text = "キャンセル", Location = new Point(454, 276) };

        /// <summary>
        /// Codes 1 and 3 give the requester list; codes 2 and 4, and any other code, give the
        /// site-manager list.
        /// </summary>
        bool 依頼者 => App.呼出code == 1 || App.呼出code == 3;
        bool 登録 => App.呼出code == 1 || App.呼出code == 2;

        public Form呼出登録()
        {
            // Reset first, so a caller sees OK false and 選択row -1 when the form is closed without
            // 選択.
            App.OK = false;
            App.選択row = -1;
            Text = (依頼者 ? "依頼者" : "現場責任者") + (登録 ? "登録" : "呼出");
            ClientSize = new Size(536, 308);
            StartPosition = FormStartPosition.CenterParent;
            foreach (string 名 in 依頼者 ? new[] { "依頼者1", "依頼者2", "依頼者連絡先" } : new[] { "現場責任者" })
            {
                dgv一覧.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = 名, Width = 160 });
            }
            dgv一覧.AllowUserToAddRows = dgv一覧.AllowUserToDeleteRows = 登録;
            dgv一覧.ReadOnly = !登録;
            bt登録.Visible = 登録;
            Controls.AddRange(new Control[] { dgv一覧, bt選択, bt登録, btキャンセル });
            一覧表示();
            bt選択.Click += bt選択_Click;
            bt登録.Click += bt登録_Click;
            btキャンセル.Click += (s, e) => Close();
        }

        private IEnumerable<string[]> 一覧()
        {
            return 依頼者
                ? App.dt.ks.inp.ir.C依頼者list.Select(r => new[] { r.依頼者1_手入力, r.依頼者2_手入力, r.依頼者連絡先_手入力 })
                : App.dt.ks.inp.gbs.C現場責任者list.Select(r => new[] { r.現場責任者_手入力 });
        }

        private void 一覧表示()
        {
            dgv一覧.Rows.Clear();
            foreach (string[] 列 in 一覧()) dgv一覧.Rows.Add(列);
        }

        private void bt登録_Click(object sender, EventArgs e)
        {
            // The new-row placeholder and rows whose cells are all empty are dropped; GetS turns
            // null cells into "".
            List<string[]> 行 = dgv一覧.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(sb.GetS).ToArray()).Where(列 => 列.Any(v => v != "")).ToList();
            C故障処理作業DT.一覧書込(依頼者 ? C故障処理作業DT.依頼者ファイル : C故障処理作業DT.現場責任者ファイル, 行);
            // Reread the list so that the refill below shows what was actually written.
            if (依頼者) App.dt.Read_ir();
            else App.dt.Read_gbs();
            一覧表示();
        }

        private void bt選択_Click(object sender, EventArgs e)
        {
            DataGridViewRow r = dgv一覧.CurrentRow;
            // The index must fall inside the stored list, so in register mode a row that was added
            // but not yet saved can't be chosen.
            if (r == null || r.IsNewRow || r.Index >= 一覧().Count()) return;
            App.選択row = r.Index;
            App.OK = true;
            Close();
        }
    }
}
