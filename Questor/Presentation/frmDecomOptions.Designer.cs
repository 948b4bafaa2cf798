namespace RalnoTo.Questor.Presentation
{
    partial class frmDecomOptions
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer1 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer1 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer2 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer2 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer4 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer4 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer3 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer3 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer5 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer5 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer6 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer6 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer7 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer7 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer8 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer8 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer9 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer9 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer10 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer10 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer11 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer11 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer12 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer12 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer13 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer13 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer14 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer14 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer15 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer15 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer16 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer16 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer17 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer17 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer18 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer18 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer19 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer19 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer20 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer20 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer21 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer21 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer22 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer22 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDecomOptions));
            this.lblMonths = new System.Windows.Forms.Label();
            this.lblScenarioName = new System.Windows.Forms.Label();
            this.txtScenarioName = new System.Windows.Forms.TextBox();
            this.lblScheduleDuration = new System.Windows.Forms.Label();
            this.txtScheduleDuration = new System.Windows.Forms.TextBox();
            this.tbrMain = new System.Windows.Forms.ToolBar();
            this.tbnMainSep1 = new System.Windows.Forms.ToolBarButton();
            this.tbnMainProjectNewOffshore = new System.Windows.Forms.ToolBarButton();
            this.tbnMainProjectOpen = new System.Windows.Forms.ToolBarButton();
            this.tbnMainProjectSave = new System.Windows.Forms.ToolBarButton();
            this.tbnFileDelete = new System.Windows.Forms.ToolBarButton();
            this.tbnMainSep2 = new System.Windows.Forms.ToolBarButton();
            this.tbnMainPrint = new System.Windows.Forms.ToolBarButton();
            this.tbnMainPrintPreview = new System.Windows.Forms.ToolBarButton();
            this.tbnMainExportExcel = new System.Windows.Forms.ToolBarButton();
            this.imlMainToolbar = new System.Windows.Forms.ImageList(this.components);
            this.lblTopBorder = new System.Windows.Forms.Label();
            this.lblLeftBorder = new System.Windows.Forms.Label();
            this.hlpProvider = new System.Windows.Forms.HelpProvider();
            this.txtDelayDuration = new System.Windows.Forms.TextBox();
            this.lblDelayText = new System.Windows.Forms.Label();
            this.lblDelayMonths = new System.Windows.Forms.Label();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            //
            //pnlButtons
            //
            this.pnlButtons.Location = new System.Drawing.Point(0, 340);
            this.pnlButtons.Size = new System.Drawing.Size(996, 38);
            //
            //cmdOK
            //
            this.cmdOK.Location = new System.Drawing.Point(11979, 8);
            //
            //cmdCancel
            //
            this.cmdCancel.Location = new System.Drawing.Point(12058, 8);
            //
            //columnHeaderRenderer1
            //
            columnHeaderRenderer1.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            columnHeaderRenderer1.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer1.Name = "columnHeaderRenderer1";
            columnHeaderRenderer1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer1.TextRotationAngle = 0;
            //
            //rowHeaderRenderer1
            //
            rowHeaderRenderer1.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            rowHeaderRenderer1.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer1.Name = "rowHeaderRenderer1";
            rowHeaderRenderer1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer1.TextRotationAngle = 0;
            //
            //columnHeaderRenderer2
            //
            columnHeaderRenderer2.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            columnHeaderRenderer2.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer2.Name = "columnHeaderRenderer2";
            columnHeaderRenderer2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer2.TextRotationAngle = 0;
            //
            //rowHeaderRenderer2
            //
            rowHeaderRenderer2.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            rowHeaderRenderer2.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer2.Name = "rowHeaderRenderer2";
            rowHeaderRenderer2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer2.TextRotationAngle = 0;
            //
            //columnHeaderRenderer4
            //
            columnHeaderRenderer4.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            columnHeaderRenderer4.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer4.Name = "columnHeaderRenderer4";
            columnHeaderRenderer4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer4.TextRotationAngle = 0;
            //
            //rowHeaderRenderer4
            //
            rowHeaderRenderer4.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            rowHeaderRenderer4.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer4.Name = "rowHeaderRenderer4";
            rowHeaderRenderer4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer4.TextRotationAngle = 0;
            //
            //columnHeaderRenderer3
            //
            columnHeaderRenderer3.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            columnHeaderRenderer3.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer3.Name = "columnHeaderRenderer3";
            columnHeaderRenderer3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer3.TextRotationAngle = 0;
            //
            //rowHeaderRenderer3
            //
            rowHeaderRenderer3.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            rowHeaderRenderer3.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer3.Name = "rowHeaderRenderer3";
            rowHeaderRenderer3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer3.TextRotationAngle = 0;
            //
            //columnHeaderRenderer5
            //
            columnHeaderRenderer5.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            columnHeaderRenderer5.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer5.Name = "columnHeaderRenderer5";
            columnHeaderRenderer5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer5.TextRotationAngle = 0;
            //
            //rowHeaderRenderer5
            //
            rowHeaderRenderer5.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            rowHeaderRenderer5.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer5.Name = "rowHeaderRenderer5";
            rowHeaderRenderer5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer5.TextRotationAngle = 0;
            //
            //columnHeaderRenderer6
            //
            columnHeaderRenderer6.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            columnHeaderRenderer6.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer6.Name = "columnHeaderRenderer6";
            columnHeaderRenderer6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer6.TextRotationAngle = 0;
            //
            //rowHeaderRenderer6
            //
            rowHeaderRenderer6.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            rowHeaderRenderer6.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer6.Name = "rowHeaderRenderer6";
            rowHeaderRenderer6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer6.TextRotationAngle = 0;
            //
            //columnHeaderRenderer7
            //
            columnHeaderRenderer7.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            columnHeaderRenderer7.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer7.Name = "columnHeaderRenderer7";
            columnHeaderRenderer7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer7.TextRotationAngle = 0;
            //
            //rowHeaderRenderer7
            //
            rowHeaderRenderer7.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            rowHeaderRenderer7.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer7.Name = "rowHeaderRenderer7";
            rowHeaderRenderer7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer7.TextRotationAngle = 0;
            //
            //columnHeaderRenderer8
            //
            columnHeaderRenderer8.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            columnHeaderRenderer8.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer8.Name = "columnHeaderRenderer8";
            columnHeaderRenderer8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer8.TextRotationAngle = 0;
            //
            //rowHeaderRenderer8
            //
            rowHeaderRenderer8.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            rowHeaderRenderer8.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer8.Name = "rowHeaderRenderer8";
            rowHeaderRenderer8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer8.TextRotationAngle = 0;
            //
            //columnHeaderRenderer9
            //
            columnHeaderRenderer9.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            columnHeaderRenderer9.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer9.Name = "columnHeaderRenderer9";
            columnHeaderRenderer9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer9.TextRotationAngle = 0;
            //
            //rowHeaderRenderer9
            //
            rowHeaderRenderer9.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            rowHeaderRenderer9.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer9.Name = "rowHeaderRenderer9";
            rowHeaderRenderer9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer9.TextRotationAngle = 0;
            //
            //columnHeaderRenderer10
            //
            columnHeaderRenderer10.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            columnHeaderRenderer10.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer10.Name = "columnHeaderRenderer10";
            columnHeaderRenderer10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer10.TextRotationAngle = 0;
            //
            //rowHeaderRenderer10
            //
            rowHeaderRenderer10.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            rowHeaderRenderer10.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer10.Name = "rowHeaderRenderer10";
            rowHeaderRenderer10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer10.TextRotationAngle = 0;
            //
            //columnHeaderRenderer11
            //
            columnHeaderRenderer11.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            columnHeaderRenderer11.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer11.Name = "columnHeaderRenderer11";
            columnHeaderRenderer11.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer11.TextRotationAngle = 0;
            //
            //rowHeaderRenderer11
            //
            rowHeaderRenderer11.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            rowHeaderRenderer11.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer11.Name = "rowHeaderRenderer11";
            rowHeaderRenderer11.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer11.TextRotationAngle = 0;
            //
            //columnHeaderRenderer12
            //
            columnHeaderRenderer12.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            columnHeaderRenderer12.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer12.Name = "columnHeaderRenderer12";
            columnHeaderRenderer12.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer12.TextRotationAngle = 0;
            //
            //rowHeaderRenderer12
            //
            rowHeaderRenderer12.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            rowHeaderRenderer12.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer12.Name = "rowHeaderRenderer12";
            rowHeaderRenderer12.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer12.TextRotationAngle = 0;
            //
            //columnHeaderRenderer13
            //
            columnHeaderRenderer13.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            columnHeaderRenderer13.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer13.Name = "columnHeaderRenderer13";
            columnHeaderRenderer13.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer13.TextRotationAngle = 0;
            //
            //rowHeaderRenderer13
            //
            rowHeaderRenderer13.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            rowHeaderRenderer13.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer13.Name = "rowHeaderRenderer13";
            rowHeaderRenderer13.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer13.TextRotationAngle = 0;
            //
            //columnHeaderRenderer14
            //
            columnHeaderRenderer14.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            columnHeaderRenderer14.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer14.Name = "columnHeaderRenderer14";
            columnHeaderRenderer14.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer14.TextRotationAngle = 0;
            //
            //rowHeaderRenderer14
            //
            rowHeaderRenderer14.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            rowHeaderRenderer14.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer14.Name = "rowHeaderRenderer14";
            rowHeaderRenderer14.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer14.TextRotationAngle = 0;
            //
            //columnHeaderRenderer15
            //
            columnHeaderRenderer15.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            columnHeaderRenderer15.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer15.Name = "columnHeaderRenderer15";
            columnHeaderRenderer15.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer15.TextRotationAngle = 0;
            //
            //rowHeaderRenderer15
            //
            rowHeaderRenderer15.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            rowHeaderRenderer15.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer15.Name = "rowHeaderRenderer15";
            rowHeaderRenderer15.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer15.TextRotationAngle = 0;
            //
            //columnHeaderRenderer16
            //
            columnHeaderRenderer16.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            columnHeaderRenderer16.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer16.Name = "columnHeaderRenderer16";
            columnHeaderRenderer16.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer16.TextRotationAngle = 0;
            //
            //rowHeaderRenderer16
            //
            rowHeaderRenderer16.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            rowHeaderRenderer16.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer16.Name = "rowHeaderRenderer16";
            rowHeaderRenderer16.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer16.TextRotationAngle = 0;
            //
            //columnHeaderRenderer17
            //
            columnHeaderRenderer17.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            columnHeaderRenderer17.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer17.Name = "columnHeaderRenderer17";
            columnHeaderRenderer17.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer17.TextRotationAngle = 0;
            //
            //rowHeaderRenderer17
            //
            rowHeaderRenderer17.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            rowHeaderRenderer17.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer17.Name = "rowHeaderRenderer17";
            rowHeaderRenderer17.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer17.TextRotationAngle = 0;
            //
            //columnHeaderRenderer18
            //
            columnHeaderRenderer18.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            columnHeaderRenderer18.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer18.Name = "columnHeaderRenderer18";
            columnHeaderRenderer18.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer18.TextRotationAngle = 0;
            //
            //rowHeaderRenderer18
            //
            rowHeaderRenderer18.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            rowHeaderRenderer18.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer18.Name = "rowHeaderRenderer18";
            rowHeaderRenderer18.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer18.TextRotationAngle = 0;
            //
            //columnHeaderRenderer19
            //
            columnHeaderRenderer19.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            columnHeaderRenderer19.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer19.Name = "columnHeaderRenderer19";
            columnHeaderRenderer19.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer19.TextRotationAngle = 0;
            //
            //rowHeaderRenderer19
            //
            rowHeaderRenderer19.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            rowHeaderRenderer19.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer19.Name = "rowHeaderRenderer19";
            rowHeaderRenderer19.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer19.TextRotationAngle = 0;
            //
            //columnHeaderRenderer20
            //
            columnHeaderRenderer20.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            columnHeaderRenderer20.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer20.Name = "columnHeaderRenderer20";
            columnHeaderRenderer20.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer20.TextRotationAngle = 0;
            //
            //rowHeaderRenderer20
            //
            rowHeaderRenderer20.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            rowHeaderRenderer20.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer20.Name = "rowHeaderRenderer20";
            rowHeaderRenderer20.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer20.TextRotationAngle = 0;
            //
            //columnHeaderRenderer21
            //
            columnHeaderRenderer21.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            columnHeaderRenderer21.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer21.Name = "columnHeaderRenderer21";
            columnHeaderRenderer21.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer21.TextRotationAngle = 0;
            //
            //rowHeaderRenderer21
            //
            rowHeaderRenderer21.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            rowHeaderRenderer21.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer21.Name = "rowHeaderRenderer21";
            rowHeaderRenderer21.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer21.TextRotationAngle = 0;
            //
            //columnHeaderRenderer22
            //
            columnHeaderRenderer22.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            columnHeaderRenderer22.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer22.Name = "columnHeaderRenderer22";
            columnHeaderRenderer22.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer22.TextRotationAngle = 0;
            //
            //rowHeaderRenderer22
            //
            rowHeaderRenderer22.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            rowHeaderRenderer22.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer22.Name = "rowHeaderRenderer22";
            rowHeaderRenderer22.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer22.TextRotationAngle = 0;
            //
            //lblMonths
            //
            this.lblMonths.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMonths.AutoSize = true;
            this.lblMonths.Location = new System.Drawing.Point(203, 317);
            this.lblMonths.Name = "lblMonths";
            this.lblMonths.Size = new System.Drawing.Size(41, 13);
            this.lblMonths.TabIndex = 6;
            this.lblMonths.Text = "months";
            //
            //lblScenarioName
            //
            this.lblScenarioName.AutoSize = true;
            this.lblScenarioName.Location = new System.Drawing.Point(12, 41);
            this.lblScenarioName.Name = "lblScenarioName";
            this.lblScenarioName.Size = new System.Drawing.Size(161, 13);
            this.lblScenarioName.TabIndex = 1;
            this.lblScenarioName.Text = "Decommissioning scenario name";
            //
            //txtScenarioName
            //
            this.txtScenarioName.Location = new System.Drawing.Point(179, 38);
            this.txtScenarioName.Name = "txtScenarioName";
            this.txtScenarioName.Size = new System.Drawing.Size(308, 20);
            this.txtScenarioName.TabIndex = 2;
            //
            //lblScheduleDuration
            //
            this.lblScheduleDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblScheduleDuration.AutoSize = true;
            this.lblScheduleDuration.Location = new System.Drawing.Point(12, 317);
            this.lblScheduleDuration.Name = "lblScheduleDuration";
            this.lblScheduleDuration.Size = new System.Drawing.Size(130, 13);
            this.lblScheduleDuration.TabIndex = 4;
            this.lblScheduleDuration.Text = "Decommissioning duration";
            //
            //txtScheduleDuration
            //
            this.txtScheduleDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtScheduleDuration.BackColor = System.Drawing.Color.White;
            this.txtScheduleDuration.ForeColor = System.Drawing.Color.Blue;
            this.txtScheduleDuration.Location = new System.Drawing.Point(144, 314);
            this.txtScheduleDuration.Name = "txtScheduleDuration";
            this.txtScheduleDuration.Size = new System.Drawing.Size(33, 20);
            this.txtScheduleDuration.TabIndex = 5;
            //
            //tbrMain
            //
            this.tbrMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbrMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {this.tbnMainSep1, this.tbnMainProjectNewOffshore, this.tbnMainProjectOpen, this.tbnMainProjectSave, this.tbnFileDelete, this.tbnMainSep2, this.tbnMainPrint, this.tbnMainPrintPreview, this.tbnMainExportExcel});
            this.tbrMain.ButtonSize = new System.Drawing.Size(16, 16);
            this.tbrMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.tbrMain.DropDownArrows = true;
            this.tbrMain.ImageList = this.imlMainToolbar;
            this.tbrMain.Location = new System.Drawing.Point(0, 0);
            this.tbrMain.Name = "tbrMain";
            this.tbrMain.ShowToolTips = true;
            this.tbrMain.Size = new System.Drawing.Size(996, 29);
            this.tbrMain.TabIndex = 23;
            this.tbrMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbrMain_ButtonClick);
            //
            //tbnMainSep1
            //
            this.tbnMainSep1.Name = "tbnMainSep1";
            this.tbnMainSep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            //
            //tbnMainProjectNewOffshore
            //
            this.tbnMainProjectNewOffshore.ImageKey = "New";
            this.tbnMainProjectNewOffshore.Name = "tbnMainProjectNewOffshore";
            this.tbnMainProjectNewOffshore.Tag = "New";
            this.tbnMainProjectNewOffshore.ToolTipText = "Create new scenario";
            //
            //tbnMainProjectOpen
            //
            this.tbnMainProjectOpen.ImageKey = "Open";
            this.tbnMainProjectOpen.Name = "tbnMainProjectOpen";
            this.tbnMainProjectOpen.Tag = "Open";
            this.tbnMainProjectOpen.ToolTipText = "Open existing scenario";
            //
            //tbnMainProjectSave
            //
            this.tbnMainProjectSave.ImageKey = "Save";
            this.tbnMainProjectSave.Name = "tbnMainProjectSave";
            this.tbnMainProjectSave.Tag = "Save";
            this.tbnMainProjectSave.ToolTipText = "Save scenario";
            //
            //tbnFileDelete
            //
            this.tbnFileDelete.ImageKey = "Delete";
            this.tbnFileDelete.Name = "tbnFileDelete";
            this.tbnFileDelete.Tag = "Delete";
            this.tbnFileDelete.ToolTipText = "Delete selected scenario";
            //
            //tbnMainSep2
            //
            this.tbnMainSep2.Name = "tbnMainSep2";
            this.tbnMainSep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            //
            //tbnMainPrint
            //
            this.tbnMainPrint.ImageKey = "Print";
            this.tbnMainPrint.Name = "tbnMainPrint";
            this.tbnMainPrint.Tag = "Print";
            this.tbnMainPrint.ToolTipText = "Print directly to printer";
            //
            //tbnMainPrintPreview
            //
            this.tbnMainPrintPreview.ImageKey = "PrintPreview";
            this.tbnMainPrintPreview.Name = "tbnMainPrintPreview";
            this.tbnMainPrintPreview.Tag = "PrintPreview";
            this.tbnMainPrintPreview.ToolTipText = "Print preview";
            //
            //tbnMainExportExcel
            //
            this.tbnMainExportExcel.ImageKey = "ExportToExcel";
            this.tbnMainExportExcel.Name = "tbnMainExportExcel";
            this.tbnMainExportExcel.Tag = "ExportExcel";
            this.tbnMainExportExcel.ToolTipText = "Export to Excel workbook";
            //
            //imlMainToolbar
            //
            this.imlMainToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlMainToolbar.ImageStream")));
            this.imlMainToolbar.TransparentColor = System.Drawing.Color.Magenta;
            this.imlMainToolbar.Images.SetKeyName(0, "New");
            this.imlMainToolbar.Images.SetKeyName(1, "Open");
            this.imlMainToolbar.Images.SetKeyName(2, "Save");
            this.imlMainToolbar.Images.SetKeyName(3, "Delete");
            this.imlMainToolbar.Images.SetKeyName(4, "Print");
            this.imlMainToolbar.Images.SetKeyName(5, "PrintPreview");
            this.imlMainToolbar.Images.SetKeyName(6, "ExportToExcel");
            //
            //lblTopBorder
            //
            this.lblTopBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTopBorder.Location = new System.Drawing.Point(160, 66);
            this.lblTopBorder.Name = "lblTopBorder";
            this.lblTopBorder.Size = new System.Drawing.Size(82, 19);
            this.lblTopBorder.TabIndex = 24;
            //
            //lblLeftBorder
            //
            this.lblLeftBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLeftBorder.Location = new System.Drawing.Point(14, 174);
            this.lblLeftBorder.Name = "lblLeftBorder";
            this.lblLeftBorder.Size = new System.Drawing.Size(82, 19);
            this.lblLeftBorder.TabIndex = 25;
            //
            //txtDelayDuration
            //
            this.txtDelayDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtDelayDuration.BackColor = System.Drawing.Color.White;
            this.txtDelayDuration.ForeColor = System.Drawing.Color.Blue;
            this.txtDelayDuration.Location = new System.Drawing.Point(409, 314);
            this.txtDelayDuration.Name = "txtDelayDuration";
            this.txtDelayDuration.Size = new System.Drawing.Size(33, 20);
            this.txtDelayDuration.TabIndex = 27;
            //
            //lblDelayText
            //
            this.lblDelayText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDelayText.AutoSize = true;
            this.lblDelayText.Location = new System.Drawing.Point(277, 317);
            this.lblDelayText.Name = "lblDelayText";
            this.lblDelayText.Size = new System.Drawing.Size(129, 13);
            this.lblDelayText.TabIndex = 26;
            this.lblDelayText.Text = "Delay after end of field life";
            //
            //lblDelayMonths
            //
            this.lblDelayMonths.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDelayMonths.AutoSize = true;
            this.lblDelayMonths.Location = new System.Drawing.Point(468, 317);
            this.lblDelayMonths.Name = "lblDelayMonths";
            this.lblDelayMonths.Size = new System.Drawing.Size(41, 13);
            this.lblDelayMonths.TabIndex = 28;
            this.lblDelayMonths.Text = "months";
            //
            //frmDecomOptions
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(996, 378);
            this.ControlBox = false;
            this.Controls.Add(this.txtDelayDuration);
            this.Controls.Add(this.lblDelayText);
            this.Controls.Add(this.lblDelayMonths);
            this.Controls.Add(this.lblLeftBorder);
            this.Controls.Add(this.lblTopBorder);
            this.Controls.Add(this.tbrMain);
            this.Controls.Add(this.txtScenarioName);
            this.Controls.Add(this.txtScheduleDuration);
            this.Controls.Add(this.lblScheduleDuration);
            this.Controls.Add(this.lblScenarioName);
            this.Controls.Add(this.lblMonths);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDecomOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Decommissioning options";
            this.Controls.SetChildIndex(this.lblMonths, 0);
            this.Controls.SetChildIndex(this.lblScenarioName, 0);
            this.Controls.SetChildIndex(this.lblScheduleDuration, 0);
            this.Controls.SetChildIndex(this.txtScheduleDuration, 0);
            this.Controls.SetChildIndex(this.txtScenarioName, 0);
            this.Controls.SetChildIndex(this.tbrMain, 0);
            this.Controls.SetChildIndex(this.lblTopBorder, 0);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.lblLeftBorder, 0);
            this.Controls.SetChildIndex(this.lblDelayMonths, 0);
            this.Controls.SetChildIndex(this.lblDelayText, 0);
            this.Controls.SetChildIndex(this.txtDelayDuration, 0);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private global::System.Windows.Forms.Label lblMonths;
        private global::System.Windows.Forms.Label lblScenarioName;
        private global::System.Windows.Forms.TextBox txtScenarioName;
        private global::System.Windows.Forms.Label lblScheduleDuration;
        private global::System.Windows.Forms.TextBox txtScheduleDuration;
        private global::System.Windows.Forms.ToolBar tbrMain;
        private global::System.Windows.Forms.ToolBarButton tbnMainSep1;
        private global::System.Windows.Forms.ToolBarButton tbnMainSep2;
        private global::System.Windows.Forms.ToolBarButton tbnMainPrint;
        private global::System.Windows.Forms.ToolBarButton tbnMainPrintPreview;
        private global::System.Windows.Forms.ToolBarButton tbnMainExportExcel;
        private global::System.Windows.Forms.ImageList imlMainToolbar;
        private global::System.Windows.Forms.ToolBarButton tbnMainProjectNewOffshore;
        private global::System.Windows.Forms.ToolBarButton tbnMainProjectOpen;
        private global::System.Windows.Forms.ToolBarButton tbnMainProjectSave;
        private global::System.Windows.Forms.ToolBarButton tbnFileDelete;
        private global::System.Windows.Forms.Label lblTopBorder;
        private global::System.Windows.Forms.Label lblLeftBorder;
        private global::System.Windows.Forms.HelpProvider hlpProvider;
        private global::System.Windows.Forms.TextBox txtDelayDuration;
        private global::System.Windows.Forms.Label lblDelayText;
        private global::System.Windows.Forms.Label lblDelayMonths;
    }
}
