/*
 * Shows a two-level category list and lets the user add, rename and delete entries at the lower
 * level. DataLoad fills the left grid through XProc with SP_BASIC_SEL. Clicking a left row copies
 * its BAS_CODE and BAS_MAIN into text boxes, and SubDataLoad then fills the right grid through
 * SP_LEVEL_SEL for that code. Clicking a right row copies LEV_SUB and LEV_CODE into Tbx2 and Tbx8.
 * Add and Save both call SP_LEVEL_UP and Delete calls SP_LEVEL_DEL, and each reloads through
 * DataLoad afterwards. The sub flag carries state between these calls.
 */
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DXApplication3.LIB;
using DXApplication3.SP;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DXApplication3
{
    public class Basic : XtraUserControl
    {
        /// <summary>
        /// True only after SubDataLoad has bound a non-empty list. SubViewChange checks it so that
        /// it never reads cells from an empty or unbound sub grid, where GetRowCellValue would give
        /// null and ToString would throw.
        /// </summary>
        private bool sub = false;
        private System.ComponentModel.IContainer components = null;
        private SimpleButton BtnSearch;
        private PanelControl panelControl4;
        private SimpleButton simpleButton2;
        private TextBox Tbx8;
        private SimpleButton simpleButton9;
        private TextBox Tbx6;
        private SimpleButton simpleButton8;
        private TextBox Tbx4;
        private SimpleButton simpleButton7;
        private TextBox Tbx2;
        private SimpleButton simpleButton6;
        private TextBox Tbx7;
        private SimpleButton simpleButton5;
        private TextBox Tbx5;
        private SimpleButton simpleButton4;
        private TextBox Tbx3;
        private SimpleButton simpleButton3;
        private TextBox Tbx1;
        private SimpleButton BtnDelete;
        private Panel panel1;
        private SimpleButton BtnSave;
        private SimpleButton BtnAdd;
        private Label label1;
        private DateTimePicker Dtp2;
        private DateTimePicker Dtp1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private PanelControl panelControl3;
        private TablePanel tablePanel1;
        private GridControl MainControl;
        private GridView MainView;
        private GridColumn gridColumn1;
        private GridColumn gridColumn4;
        private GridView gridView2;
        private GridControl SubControl;
        private GridView SubView;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private PanelControl panelControl2;
        private SimpleButton simpleButton1;

        public Basic()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because DataLoad writes to the grids it creates.
            DataLoad();
        }

        private void DataLoad()
        {
            try
            {
                SP_BASIC Msp = new SP_BASIC();
                // A null list is treated as a connection or configuration failure and only
                // reported, so both grids keep their previous contents.
                List<SP_BASIC> lst = XProc.GetProc<SP_BASIC>(eSP.SP_BASIC_SEL, Msp);

                if (lst == null)
                {
                    MessageBox.Show("데이터베이스 정보가 입력되어있지 않거나 네트워크 상태가 원활하지 않습니다.\n관리자에게 문의하세요.", "알림");
                    return;
                }
                else
                if (lst.Count == 0)
                {
                    // An empty list is still bound so the grid shows no rows, and Clear blanks
                    // every text box, including the selected codes.
                    MainControl.DataSource = lst;
                    Clear();
                }
                else
                {
                    MainControl.DataSource = lst;
                    // SubDataLoad looks up Tbx7.Text, which holds the last clicked BAS_CODE. After
                    // a save, the right grid is therefore refreshed for the same top-level entry.
                    if (MainView.RowCount > 0)
                        SubDataLoad();
                    else
                    {
                        SubControl.DataSource = null;
                        sub = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void SubDataLoad()
        {
            try
            {
                SP_LEVEL Msp = new SP_LEVEL();
                // Tbx7 is hidden and read-only and is filled only by MainView_RowClick. On the
                // first load it is empty.
                Msp.BAS_CODE = Tbx7.Text;
                List<SP_LEVEL> lst = XProc.GetProc<SP_LEVEL>(eSP.SP_LEVEL_SEL, Msp);

                if (lst == null)
                {
                    sub = false;
                    MessageBox.Show("데이터베이스 정보가 입력되어있지 않거나 네트워크 상태가 원활하지 않습니다.\n관리자에게 문의하세요.", "알림");
                    return;
                }
                else
                if (lst.Count == 0)
                {
                    // Blanking Tbx2 and Tbx8 stops Add and Save from acting on a sub-entry left
                    // over from an earlier selection.
                    sub = false;
                    SubControl.DataSource = null;
                    Tbx2.Text = "";
                    Tbx8.Text = "";
                }
                else
                {
                    SubControl.DataSource = lst;
                    sub = true;
                }
            }
            catch (Exception ex)
            {
                sub = false;
                MessageBox.Show(ex.Message);
            }
        }

        private void Clear()
        {
            Tbx1.Text = "";
            Tbx2.Text = "";
            Tbx3.Text = "";
            Tbx4.Text = "";
            Tbx5.Text = "";
            Tbx6.Text = "";
            Tbx7.Text = "";
            Tbx8.Text = "";
        }

        private void SubViewChange()
        {
            if (sub)
            {
                Tbx2.Text = SubView.GetRowCellValue(SubView.FocusedRowHandle, "LEV_SUB").ToString().Trim();
                Tbx8.Text = SubView.GetRowCellValue(SubView.FocusedRowHandle, "LEV_CODE").ToString().Trim();
            }
        }

        private void MainView_RowClick(object sender, RowClickEventArgs e)
        {
            // BAS_CODE comes from gridColumn1, which is hidden but still bound. Tbx7 must be set
            // before SubDataLoad, because that method reads it.
            Tbx7.Text = MainView.GetRowCellValue(MainView.FocusedRowHandle, "BAS_CODE").ToString().Trim();
            Tbx1.Text = MainView.GetRowCellValue(MainView.FocusedRowHandle, "BAS_MAIN").ToString().Trim();

            SubDataLoad();
            SubViewChange();
        }

        private bool Spacecheck(string str)
        {
            // Only the exact empty string fails. For example, "  " returns true and passes
            // validation.
            if (str.Equals(""))
                return false;
            return true;
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            if (!Spacecheck(Tbx7.Text))
            {
                MessageBox.Show("대분류를 선택해주세요");
            }
            else if (!Spacecheck(Tbx2.Text))
            {
                MessageBox.Show("소분류 내용을 입력해주세요");
            }
            else
            {
                SP_LEVEL Msp = new SP_LEVEL();
                Msp.BAS_CODE = Tbx7.Text;
                Msp.LEV_SUB = Tbx2.Text;

                // LEV_CODE is not set here, unlike in BtnSave_Click. A result of 0 counts as
                // failure and any other value as success, and the data is reloaded either way.
                int result = XProc.SetProc<SP_LEVEL>(eSP.SP_LEVEL_UP, Msp);

                if (result == 0)
                {
                    MessageBox.Show("데이터 추가에 실패했습니다.[CODE:0001]\n다시 시도하세요.\n문제가 지속되면 관리자에게 문의하세요.");
                }
                else
                {
                    MessageBox.Show("저장되었습니다.");
                }
                DataLoad();
            }
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (!Spacecheck(Tbx7.Text))
            {
                MessageBox.Show("대분류를 선택해주세요");
            }
            else if (!Spacecheck(Tbx2.Text))
            {
                MessageBox.Show("소분류 내용을 입력해주세요");
            }
            else
            {
                SP_LEVEL Msp = new SP_LEVEL();
                Msp.BAS_CODE = Tbx7.Text;
                Msp.LEV_SUB = Tbx2.Text;
                // Tbx8 is hidden and read-only and is filled only by SubViewChange. It therefore
                // holds the code of the last clicked sub row, or stays empty if none was clicked.
                Msp.LEV_CODE = Tbx8.Text;

                int result = XProc.SetProc<SP_LEVEL>(eSP.SP_LEVEL_UP, Msp);

                if (result == 0)
                {
                    MessageBox.Show("데이터 저장에 실패했습니다.\n다시 시도하세요.\n문제가 지속되면 관리자에게 문의하세요.");
                }
                else
                {
                    MessageBox.Show("저장되었습니다");
                }
                DataLoad();
            }
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            int rnum = MainView.FocusedRowHandle;
            MainView.FocusedRowHandle = rnum;
            MainView.SelectRow(rnum);
            MainView.Focus();

            int num = SubView.FocusedRowHandle;
            SubView.FocusedRowHandle = num;
            SubView.SelectRow(num);
            SubView.Focus();

            // A negative handle means no data row is focused, for example when a grid is empty.
            // Nothing is deleted in that case, and no message is shown.
            if (num < 0 || rnum < 0)
            {
                return;
            }
            SP_LEVEL Msp = new SP_LEVEL();
            // The code to delete is read from the focused sub-grid row, not from Tbx8.
            Msp.LEV_CODE = SubView.GetRowCellValue(num, "LEV_CODE").ToString().Trim();

            int result = XProc.SetProc<SP_LEVEL>(eSP.SP_LEVEL_DEL, Msp);

            if (result == 0)
            {
                MessageBox.Show("데이터 삭제에 실패했습니다.\n다시 시도하세요.\n문제가 지속되면 관리자에게 문의하세요.");
            }
            else
            {
                MessageBox.Show("삭제되었습니다");
            }

            DataLoad();
        }

        private void Info_Click(object sender, EventArgs e)
        {
            // Takes the control off screen by removing it from its parent's collection. This needs
            // Parent to be non-null.
            Parent.Controls.Remove(this);
        }

        private void SubView_RowClick(object sender, RowClickEventArgs e)
        {
            SubViewChange();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a four-row table: a top bar with the delete button, the two grids side by side,
        /// the text-box form, and the add and save buttons. Both grid views are read-only, so all
        /// edits go through the text boxes. The grids and buttons reach the logic above only
        /// through the Click and RowClick subscriptions made here.
        /// </summary>
        private void InitializeComponent()
        {
            this.BtnSearch = new SimpleButton();
            this.panelControl4 = new PanelControl();
            this.simpleButton2 = new SimpleButton();
            this.Tbx8 = new TextBox();
            this.simpleButton9 = new SimpleButton();
            this.Tbx6 = new TextBox();
            this.simpleButton8 = new SimpleButton();
            this.Tbx4 = new TextBox();
            this.simpleButton7 = new SimpleButton();
            this.Tbx2 = new TextBox();
            this.simpleButton6 = new SimpleButton();
            this.Tbx7 = new TextBox();
            this.simpleButton5 = new SimpleButton();
            this.Tbx5 = new TextBox();
            this.simpleButton4 = new SimpleButton();
            this.Tbx3 = new TextBox();
            this.simpleButton3 = new SimpleButton();
            this.Tbx1 = new TextBox();
            this.BtnDelete = new SimpleButton();
            this.panel1 = new Panel();
            this.BtnSave = new SimpleButton();
            this.BtnAdd = new SimpleButton();
            this.label1 = new Label();
            this.Dtp2 = new DateTimePicker();
            this.Dtp1 = new DateTimePicker();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelControl3 = new PanelControl();
            this.tablePanel1 = new TablePanel();
            this.MainControl = new GridControl();
            this.MainView = new GridView();
            this.gridColumn1 = new GridColumn();
            this.gridColumn4 = new GridColumn();
            this.gridView2 = new GridView();
            this.SubControl = new GridControl();
            this.SubView = new GridView();
            this.gridColumn5 = new GridColumn();
            this.gridColumn6 = new GridColumn();
            this.gridColumn7 = new GridColumn();
            this.gridColumn8 = new GridColumn();
            this.panelControl2 = new PanelControl();
            this.simpleButton1 = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnSearch
            // 
            this.BtnSearch.Appearance.Font = new Font("맑은 고딕", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.BtnSearch.Appearance.Options.UseFont = true;
            this.BtnSearch.Location = new Point(274, 0);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.Size = new Size(114, 29);
            this.BtnSearch.TabIndex = 10;
            this.BtnSearch.Text = "조회";
            this.BtnSearch.Visible = false;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.simpleButton2);
            this.panelControl4.Controls.Add(this.Tbx8);
            this.panelControl4.Controls.Add(this.simpleButton9);
            this.panelControl4.Controls.Add(this.Tbx6);
            this.panelControl4.Controls.Add(this.simpleButton8);
            this.panelControl4.Controls.Add(this.Tbx4);
            this.panelControl4.Controls.Add(this.simpleButton7);
            this.panelControl4.Controls.Add(this.Tbx2);
            this.panelControl4.Controls.Add(this.simpleButton6);
            this.panelControl4.Controls.Add(this.Tbx7);
            this.panelControl4.Controls.Add(this.simpleButton5);
            this.panelControl4.Controls.Add(this.Tbx5);
            this.panelControl4.Controls.Add(this.simpleButton4);
            this.panelControl4.Controls.Add(this.Tbx3);
            this.panelControl4.Controls.Add(this.simpleButton3);
            this.panelControl4.Controls.Add(this.Tbx1);
            this.panelControl4.Dock = DockStyle.Fill;
            this.panelControl4.Location = new Point(3, 409);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new Size(894, 161);
            this.panelControl4.TabIndex = 3;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Appearance.Font = new Font("맑은 고딕", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton2.Appearance.Options.UseFont = true;
            this.simpleButton2.Location = new Point(394, 111);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new Size(114, 29);
            this.simpleButton2.TabIndex = 29;
            this.simpleButton2.Text = "소분류코드";
            this.simpleButton2.Visible = false;
            // 
            // Tbx8
            // 
            this.Tbx8.Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.Tbx8.Location = new Point(514, 110);
            this.Tbx8.Name = "Tbx8";
            this.Tbx8.ReadOnly = true;
            this.Tbx8.Size = new Size(255, 29);
            this.Tbx8.TabIndex = 28;
            this.Tbx8.Visible = false;
            // 
            // simpleButton9
            // 
            this.simpleButton9.Appearance.Font = new Font("맑은 고딕", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton9.Appearance.Options.UseFont = true;
            this.simpleButton9.Location = new Point(394, 76);
            this.simpleButton9.Name = "simpleButton9";
            this.simpleButton9.Size = new Size(114, 29);
            this.simpleButton9.TabIndex = 27;
            this.simpleButton9.Text = "팩스";
            this.simpleButton9.Visible = false;
            // 
            // Tbx6
            // 
            this.Tbx6.Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.Tbx6.Location = new Point(514, 75);
            this.Tbx6.Name = "Tbx6";
            this.Tbx6.Size = new Size(255, 29);
            this.Tbx6.TabIndex = 26;
            this.Tbx6.Visible = false;
            // 
            // simpleButton8
            // 
            this.simpleButton8.Appearance.Font = new Font("맑은 고딕", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton8.Appearance.Options.UseFont = true;
            this.simpleButton8.Location = new Point(394, 42);
            this.simpleButton8.Name = "simpleButton8";
            this.simpleButton8.Size = new Size(114, 29);
            this.simpleButton8.TabIndex = 25;
            this.simpleButton8.Text = "주소";
            this.simpleButton8.Visible = false;
            // 
            // Tbx4
            // 
            this.Tbx4.Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.Tbx4.Location = new Point(514, 41);
            this.Tbx4.Name = "Tbx4";
            this.Tbx4.Size = new Size(375, 29);
            this.Tbx4.TabIndex = 24;
            this.Tbx4.Visible = false;
            // 
            // simpleButton7
            // 
            this.simpleButton7.Appearance.Font = new Font("맑은 고딕", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton7.Appearance.Options.UseFont = true;
            this.simpleButton7.Location = new Point(394, 6);
            this.simpleButton7.Name = "simpleButton7";
            this.simpleButton7.Size = new Size(114, 29);
            this.simpleButton7.TabIndex = 23;
            this.simpleButton7.Text = "소분류";
            // 
            // Tbx2
            // 
            this.Tbx2.Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.Tbx2.Location = new Point(514, 5);
            this.Tbx2.Name = "Tbx2";
            this.Tbx2.Size = new Size(255, 29);
            this.Tbx2.TabIndex = 22;
            // 
            // simpleButton6
            // 
            this.simpleButton6.Appearance.Font = new Font("맑은 고딕", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton6.Appearance.Options.UseFont = true;
            this.simpleButton6.Location = new Point(5, 112);
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Size = new Size(114, 29);
            this.simpleButton6.TabIndex = 21;
            this.simpleButton6.Text = "대분류코드";
            this.simpleButton6.Visible = false;
            // 
            // Tbx7
            // 
            this.Tbx7.Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.Tbx7.Location = new Point(125, 111);
            this.Tbx7.Name = "Tbx7";
            this.Tbx7.ReadOnly = true;
            this.Tbx7.Size = new Size(255, 29);
            this.Tbx7.TabIndex = 20;
            this.Tbx7.Visible = false;
            // 
            // simpleButton5
            // 
            this.simpleButton5.Appearance.Font = new Font("맑은 고딕", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton5.Appearance.Options.UseFont = true;
            this.simpleButton5.Location = new Point(5, 77);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new Size(114, 29);
            this.simpleButton5.TabIndex = 19;
            this.simpleButton5.Text = "전화번호";
            this.simpleButton5.Visible = false;
            // 
            // Tbx5
            // 
            this.Tbx5.Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.Tbx5.Location = new Point(125, 76);
            this.Tbx5.Name = "Tbx5";
            this.Tbx5.Size = new Size(255, 29);
            this.Tbx5.TabIndex = 18;
            this.Tbx5.Visible = false;
            // 
            // simpleButton4
            // 
            this.simpleButton4.Appearance.Font = new Font("맑은 고딕", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton4.Appearance.Options.UseFont = true;
            this.simpleButton4.Location = new Point(5, 41);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new Size(114, 29);
            this.simpleButton4.TabIndex = 17;
            this.simpleButton4.Text = "사업자번호";
            this.simpleButton4.Visible = false;
            // 
            // Tbx3
            // 
            this.Tbx3.Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.Tbx3.Location = new Point(125, 40);
            this.Tbx3.Name = "Tbx3";
            this.Tbx3.Size = new Size(255, 29);
            this.Tbx3.TabIndex = 16;
            this.Tbx3.Visible = false;
            // 
            // simpleButton3
            // 
            this.simpleButton3.Appearance.Font = new Font("맑은 고딕", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton3.Appearance.Options.UseFont = true;
            this.simpleButton3.Location = new Point(5, 6);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new Size(114, 29);
            this.simpleButton3.TabIndex = 15;
            this.simpleButton3.Text = "대분류";
            // 
            // Tbx1
            // 
            this.Tbx1.Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.Tbx1.Location = new Point(125, 5);
            this.Tbx1.Name = "Tbx1";
            this.Tbx1.ReadOnly = true;
            this.Tbx1.Size = new Size(255, 29);
            this.Tbx1.TabIndex = 14;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Appearance.Font = new Font("맑은 고딕", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.BtnDelete.Appearance.Options.UseFont = true;
            this.BtnDelete.Dock = DockStyle.Right;
            this.BtnDelete.Location = new Point(778, 2);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new Size(114, 28);
            this.BtnDelete.TabIndex = 11;
            this.BtnDelete.Text = "삭제";
            this.BtnDelete.Click += new EventHandler(this.BtnDelete_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BtnSave);
            this.panel1.Controls.Add(this.BtnAdd);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(3, 576);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(894, 31);
            this.panel1.TabIndex = 4;
            // 
            // BtnSave
            // 
            this.BtnSave.Appearance.Font = new Font("맑은 고딕", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.BtnSave.Appearance.Options.UseFont = true;
            this.BtnSave.Location = new Point(775, 0);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new Size(114, 27);
            this.BtnSave.TabIndex = 13;
            this.BtnSave.Text = "저장";
            this.BtnSave.Click += new EventHandler(this.BtnSave_Click);
            // 
            // BtnAdd
            // 
            this.BtnAdd.Appearance.Font = new Font("맑은 고딕", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.BtnAdd.Appearance.Options.UseFont = true;
            this.BtnAdd.Location = new Point(655, 0);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new Size(114, 27);
            this.BtnAdd.TabIndex = 12;
            this.BtnAdd.Text = "추가";
            this.BtnAdd.Click += new EventHandler(this.BtnAdd_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(638, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(11, 14);
            this.label1.TabIndex = 4;
            this.label1.Text = "-";
            this.label1.Visible = false;
            // 
            // Dtp2
            // 
            this.Dtp2.CalendarFont = new Font("Tahoma", 12F);
            this.Dtp2.Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Dtp2.Format = DateTimePickerFormat.Short;
            this.Dtp2.Location = new Point(655, 0);
            this.Dtp2.Name = "Dtp2";
            this.Dtp2.Size = new Size(114, 29);
            this.Dtp2.TabIndex = 3;
            this.Dtp2.Visible = false;
            // 
            // Dtp1
            // 
            this.Dtp1.CalendarFont = new Font("Tahoma", 12F);
            this.Dtp1.Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Dtp1.Format = DateTimePickerFormat.Short;
            this.Dtp1.Location = new Point(514, 0);
            this.Dtp1.Name = "Dtp1";
            this.Dtp1.Size = new Size(118, 29);
            this.Dtp1.TabIndex = 2;
            this.Dtp1.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panelControl3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelControl2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelControl4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 3);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 6.229508F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 60.32787F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 27.37567F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 5.88379F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(900, 610);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.tablePanel1);
            this.panelControl3.Dock = DockStyle.Fill;
            this.panelControl3.Location = new Point(3, 41);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new Size(894, 362);
            this.panelControl3.TabIndex = 2;
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new TablePanelColumn[] {
            new TablePanelColumn(TablePanelEntityStyle.Relative, 29.64F),
            new TablePanelColumn(TablePanelEntityStyle.Relative, 30.36F)});
            this.tablePanel1.Controls.Add(this.MainControl);
            this.tablePanel1.Controls.Add(this.SubControl);
            this.tablePanel1.Dock = DockStyle.Fill;
            this.tablePanel1.Location = new Point(2, 2);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new TablePanelRow[] {
            new TablePanelRow(TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel1.Size = new Size(890, 358);
            this.tablePanel1.TabIndex = 2;
            // 
            // MainControl
            // 
            this.tablePanel1.SetColumn(this.MainControl, 0);
            this.MainControl.Dock = DockStyle.Fill;
            this.MainControl.Location = new Point(3, 3);
            this.MainControl.MainView = this.MainView;
            this.MainControl.Name = "MainControl";
            this.tablePanel1.SetRow(this.MainControl, 0);
            this.MainControl.Size = new Size(434, 352);
            this.MainControl.TabIndex = 0;
            this.MainControl.ViewCollection.AddRange(new BaseView[] {
            this.MainView,
            this.gridView2});
            // 
            // MainView
            // 
            this.MainView.Columns.AddRange(new GridColumn[] {
            this.gridColumn1,
            this.gridColumn4});
            this.MainView.GridControl = this.MainControl;
            this.MainView.Name = "MainView";
            this.MainView.OptionsBehavior.ReadOnly = true;
            this.MainView.OptionsView.ShowGroupPanel = false;
            this.MainView.RowClick += new RowClickEventHandler(this.MainView_RowClick);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "대분류코드";
            this.gridColumn1.FieldName = "BAS_CODE";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "대분류";
            this.gridColumn4.FieldName = "BAS_MAIN";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.MainControl;
            this.gridView2.Name = "gridView2";
            // 
            // SubControl
            // 
            this.tablePanel1.SetColumn(this.SubControl, 1);
            this.SubControl.Dock = DockStyle.Fill;
            this.SubControl.Location = new Point(443, 3);
            this.SubControl.MainView = this.SubView;
            this.SubControl.Name = "SubControl";
            this.tablePanel1.SetRow(this.SubControl, 0);
            this.SubControl.Size = new Size(444, 352);
            this.SubControl.TabIndex = 1;
            this.SubControl.ViewCollection.AddRange(new BaseView[] {
            this.SubView});
            // 
            // SubView
            // 
            this.SubView.Columns.AddRange(new GridColumn[] {
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8});
            this.SubView.GridControl = this.SubControl;
            this.SubView.Name = "SubView";
            this.SubView.OptionsBehavior.ReadOnly = true;
            this.SubView.OptionsView.ShowGroupPanel = false;
            this.SubView.RowClick += new RowClickEventHandler(this.SubView_RowClick);
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "대분류코드";
            this.gridColumn5.FieldName = "BAS_CODE";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "대분류";
            this.gridColumn6.FieldName = "BAS_NAME";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "소분류코드";
            this.gridColumn7.FieldName = "LEV_CODE";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "소분류";
            this.gridColumn8.FieldName = "LEV_SUB";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 0;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.BtnDelete);
            this.panelControl2.Controls.Add(this.BtnSearch);
            this.panelControl2.Controls.Add(this.label1);
            this.panelControl2.Controls.Add(this.Dtp2);
            this.panelControl2.Controls.Add(this.simpleButton1);
            this.panelControl2.Controls.Add(this.Dtp1);
            this.panelControl2.Dock = DockStyle.Fill;
            this.panelControl2.Location = new Point(3, 3);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new Size(894, 32);
            this.panelControl2.TabIndex = 1;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Appearance.Font = new Font("맑은 고딕", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton1.Appearance.Options.UseFont = true;
            this.simpleButton1.Location = new Point(394, 0);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new Size(114, 29);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "검색기간";
            this.simpleButton1.Visible = false;
            // 
            // Basic
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Basic";
            this.Size = new Size(900, 610);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            this.ResumeLayout(false);
        }
    } // class : Basic
} // namespace : DXApplication3
