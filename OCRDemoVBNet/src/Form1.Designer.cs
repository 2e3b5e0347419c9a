namespace OCRDemoVBNet {
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
    public class Form1 : System.Windows.Forms.Form {
        public Form1() {
            Load += new System.EventHandler(Form1_Load);
            m_SourceFilename = System.IO.Path.GetFullPath("..\\SampleFiles\\sample_pages.pdf");
            m_DestFilename = System.IO.Path.GetFullPath("..\\SampleFiles\\output.pdf");
            m_Datapath = System.IO.Path.GetFullPath("..\\SampleFiles\\ocrdats\\");
            m_Language = TORVOTRA_Funcs.PXO_Language.PXO_English;
            m_DPI = 300;
            InitializeComponent();
        }
        private string m_SourceFilename;
        private string m_DestFilename;
        private string m_Datapath;
        private TORVOTRA_Funcs.PXO_Language m_Language;
        private int m_DPI;
        private TORVOTRA_Funcs.PXO_CALLBACK_FUNC m_CallbackFunc;
        static System.Windows.Forms.TextBox textStatusBox;
        static bool bContinue;
        private static bool CallbackFunc(int state, int level, ref int param) {
            string stepString = "Unknown status.";
            int stepnum = level % 4;
            int pagenum = (level - 1) / 4;
            switch (state) {
                case (int)TORVOTRA_Funcs.PXO_CallbackStage.PXOClb_Start:
                    stepString = "Starting OCR...";
                    break;
                case (int)TORVOTRA_Funcs.PXO_CallbackStage.PXOClb_Processing:
                    switch (stepnum) {
                        case 1:
                            stepString = "Rasterizing";
                            break;
                        case 2:
                            stepString = "Auto-rotating";
                            break;
                        case 3:
                            stepString = "Running OCR";
                            break;
                        case 0:
                            stepString = "Placing results";
                            break;
                    }
                    break;
                case (int)TORVOTRA_Funcs.PXO_CallbackStage.PXOClb_Finish:
                    stepString = "Finished.";
                    break;
            }
            stepString = stepString + ": page " + pagenum.ToString();
            textStatusBox.Text = stepString;
            textStatusBox.Update();
            System.Windows.Forms.Application.DoEvents();
            return bContinue;
        }
        private void Form1_Load(object sender, System.EventArgs e) {
            lbLanguages.Items.AddRange(TORVOTRA_Funcs.OCR_LangFullArrayW);
            lbLanguages.SelectedIndex = (int)m_Language;
            cbDPI.SelectedIndex = m_DPI / 100 - 1;
            tbDataPath.Text = m_Datapath;
            tbSourcePath.Text = m_SourceFilename;
            tbDestinationPath.Text = m_DestFilename;
            textStatusBox = tbStatus;
            m_CallbackFunc = new TORVOTRA_Funcs.PXO_CALLBACK_FUNC(CallbackFunc);
        }
        #region "Directory/File Pickers"
        private void btBrowseData_Click(System.Object sender, System.EventArgs e) {
            FolderBrowserDialog1.SelectedPath = m_Datapath;
            if (System.Windows.Forms.DialogResult.OK == FolderBrowserDialog1.ShowDialog()) {
                m_Datapath = FolderBrowserDialog1.SelectedPath;
                m_Datapath += "\\\\";
                tbDataPath.Text = m_Datapath;
            }
        }
        private void btBrowseSource_Click(System.Object sender, System.EventArgs e) {
            OpenFileDialog1.FileName = m_SourceFilename;
            if (System.Windows.Forms.DialogResult.OK == OpenFileDialog1.ShowDialog()) {
                m_SourceFilename = OpenFileDialog1.FileName;
                tbSourcePath.Text = m_SourceFilename;
            }
        }
        private void btBrowseDestination_Click(System.Object sender, System.EventArgs e) {
            SaveFileDialog1.FileName = m_DestFilename;
            if (System.Windows.Forms.DialogResult.OK == SaveFileDialog1.ShowDialog()) {
                m_DestFilename = SaveFileDialog1.FileName;
                tbDestinationPath.Text = m_DestFilename;
            }
        }
        #endregion
        private void btErrorCodes_Click(System.Object sender, System.EventArgs e) {
            string errorMsg = "OCR return codes (in hexadecimal): \r0          OCR_OK                 \r820A04B0   OCR_ERR_NOTIMPL        \r820A0001   OCR_ERR_INVARG         \rC20A03E8   OCR_ERR_MEMALLOC       \rC20A01F4   OCR_ERR_USER_BREAK     \r420A2710   OCR_WRN_USER_BREAK     \r820A2711   OCR_ERR_DOCNOTREAD     \r820A2712   OCR_ERR_WRONGPAGENUMBER\r820A2713   OCR_ERR_DOCHASNOPAGES  \r820A2714   OCR_ERR_NOTLICENSED    \r420A2715   OCR_WRN_NOTLICENSED    \r420A2716   OCR_WRN_NORESULTS      \r820A2717   OCR_ERR_INTERNAL       \r820A2718   OCR_ERR_POINTER        \r420A2719   OCR_WRN_NOTROTATED     \r420A271A   OCR_WRN_FIELDBOUNDS    \r820A271B   OCR_ERR_FIELDBOUNDS    ";
            System.Windows.Forms.MessageBox.Show(errorMsg);
        }
        private void lbLanguages_SelectedIndexChanged(System.Object sender, System.EventArgs e) {
            m_Language = (TORVOTRA_Funcs.PXO_Language)lbLanguages.SelectedIndex;
        }
        private void btCancel_Click(System.Object sender, System.EventArgs e) {
            if (!btStart.Enabled) {
                bContinue = false;
                btStart.Enabled = true;
            } else {
                Close();
            }
        }
        private void btStart_Click(System.Object sender, System.EventArgs e) {
            int hDocument = 0;
            int pxoret;
            string OCR_LangDataFile = m_Datapath + TORVOTRA_Funcs.OCR_LangArrayW[(int)m_Language] + ".dat";
            if (!System.IO.File.Exists(OCR_LangDataFile)) {
                System.Windows.Forms.MessageBox.Show("Error: " + OCR_LangDataFile + " does not exist.", "Language File Missing", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }
            string OCR_DeveloperLicenseKey = "YOUR PRODUCT KEY";
            string OCR_DeveloperLicenseCode = "YOUR DEVELOPER CODE";
            pxoret = TORVOTRA_Funcs.OCR_Init(ref hDocument, OCR_DeveloperLicenseKey, OCR_DeveloperLicenseCode);
            if (TORVOTRA_Funcs.IS_DS_FAILED(pxoret)) {
                System.Windows.Forms.MessageBox.Show("OCR Initialization failure.");
                return;
            }
            bContinue = true;
            btStart.Enabled = false;
            pxoret = TORVOTRA_Funcs.OCR_SetCallback(hDocument, m_CallbackFunc, 0);
            pxoret = TORVOTRA_Funcs.OCR_LoadW(hDocument, m_SourceFilename);
            if (TORVOTRA_Funcs.IS_DS_FAILED(pxoret)) {
                System.Windows.Forms.MessageBox.Show("Error loading file: \r" + m_SourceFilename, "OCR Library Error");
                TORVOTRA_Funcs.OCR_Delete(hDocument);
                TORVOTRA_Funcs.OCR_Finalize();
                bContinue = false;
                btStart.Enabled = true;
                return;
            }
            TORVOTRA_Funcs.PXO_Options pxoOptions = new TORVOTRA_Funcs.PXO_Options();
            pxoOptions.blacklist = "";
            pxoOptions.whitelist = "";
            pxoOptions.raster_dpi = m_DPI;
            pxoOptions.ImageFlags = (int)TORVOTRA_Funcs.OCR_ImageProcessingFlags.OCR_Image_FastAutorotate;
            pxoOptions.DataPath = m_Datapath;
            pxoOptions.lang = m_Language;
            pxoOptions.RegionMode = TORVOTRA_Funcs.OCR_RegionMode.OCR_Auto;
            pxoOptions.reserved = 0;
            pxoret = TORVOTRA_Funcs.OCR_MakeSearchable(hDocument, ref pxoOptions, System.IntPtr.Zero);
            if (TORVOTRA_Funcs.IS_DS_FAILED(pxoret)) {
                System.Windows.Forms.MessageBox.Show("Error running searchable.\rError code: " + pxoret.ToString("X"));
                TORVOTRA_Funcs.OCR_Delete(hDocument);
                TORVOTRA_Funcs.OCR_Finalize();
                bContinue = false;
                btStart.Enabled = true;
                return;
            }
            string makeSearchableErrorCode = pxoret.ToString();
            pxoret = TORVOTRA_Funcs.OCR_SaveW(hDocument, m_DestFilename);
            if (TORVOTRA_Funcs.IS_DS_FAILED(pxoret)) {
                System.Windows.Forms.MessageBox.Show("Error saving output PDF file.\rError code: " + pxoret.ToString("X"));
                TORVOTRA_Funcs.OCR_Delete(hDocument);
                TORVOTRA_Funcs.OCR_Finalize();
                bContinue = false;
                btStart.Enabled = true;
                return;
            }
            string doneMsg = "File saved to: " + m_DestFilename + " (OCR_MakeSearchable returned: " + makeSearchableErrorCode + ")";
            tbStatus.Text = doneMsg;
            tbStatus.Update();
            TORVOTRA_Funcs.OCR_Delete(hDocument);
            TORVOTRA_Funcs.OCR_Finalize();
            bContinue = false;
            btStart.Enabled = true;
            return;
        }
        private void cbDPI_SelectedIndexChanged(object sender, System.EventArgs e) {
            m_DPI = (1 + cbDPI.SelectedIndex) * 100;
        }
        #region "Compiler Auto-Generated Code"
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()] protected override void Dispose(bool disposing) {
            try {
                if (disposing && components != null)
                    components.Dispose();
            } finally {
                base.Dispose(disposing);
            }
        }
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()] private void InitializeComponent() {
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.tbDataPath = new System.Windows.Forms.TextBox();
            this.tbSourcePath = new System.Windows.Forms.TextBox();
            this.tbDestinationPath = new System.Windows.Forms.TextBox();
            this.btBrowseData = new System.Windows.Forms.Button();
            this.btBrowseSource = new System.Windows.Forms.Button();
            this.btBrowseDestination = new System.Windows.Forms.Button();
            this.Label4 = new System.Windows.Forms.Label();
            this.lbLanguages = new System.Windows.Forms.ListBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.tbStatus = new System.Windows.Forms.TextBox();
            this.btErrorCodes = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btStart = new System.Windows.Forms.Button();
            this.FolderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.cbDPI = new System.Windows.Forms.ComboBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // Label1
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(12, 9);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(217, 13);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Data Path (contains \"ocrdats\\\" subdirectory)";
            // Label2
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(12, 52);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(110, 13);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "Source PDF Filename";
            // Label3
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(12, 96);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(129, 13);
            this.Label3.TabIndex = 0;
            this.Label3.Text = "Destination PDF Filename";
            // tbDataPath
            this.tbDataPath.Location = new System.Drawing.Point(25, 25);
            this.tbDataPath.Name = "tbDataPath";
            this.tbDataPath.Size = new System.Drawing.Size(358, 20);
            this.tbDataPath.TabIndex = 0;
            // tbSourcePath
            this.tbSourcePath.Location = new System.Drawing.Point(25, 68);
            this.tbSourcePath.Name = "tbSourcePath";
            this.tbSourcePath.Size = new System.Drawing.Size(358, 20);
            this.tbSourcePath.TabIndex = 2;
            // tbDestinationPath
            this.tbDestinationPath.Location = new System.Drawing.Point(25, 112);
            this.tbDestinationPath.Name = "tbDestinationPath";
            this.tbDestinationPath.Size = new System.Drawing.Size(358, 20);
            this.tbDestinationPath.TabIndex = 4;
            // btBrowseData
            this.btBrowseData.Location = new System.Drawing.Point(389, 23);
            this.btBrowseData.Name = "btBrowseData";
            this.btBrowseData.Size = new System.Drawing.Size(75, 23);
            this.btBrowseData.TabIndex = 1;
            this.btBrowseData.Text = "Browse...";
            this.btBrowseData.UseVisualStyleBackColor = true;
            // btBrowseSource
            this.btBrowseSource.Location = new System.Drawing.Point(389, 66);
            this.btBrowseSource.Name = "btBrowseSource";
            this.btBrowseSource.Size = new System.Drawing.Size(75, 23);
            this.btBrowseSource.TabIndex = 3;
            this.btBrowseSource.Text = "Browse...";
            this.btBrowseSource.UseVisualStyleBackColor = true;
            // btBrowseDestination
            this.btBrowseDestination.Location = new System.Drawing.Point(389, 110);
            this.btBrowseDestination.Name = "btBrowseDestination";
            this.btBrowseDestination.Size = new System.Drawing.Size(75, 23);
            this.btBrowseDestination.TabIndex = 5;
            this.btBrowseDestination.Text = "Browse...";
            this.btBrowseDestination.UseVisualStyleBackColor = true;
            // Label4
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(12, 165);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(60, 13);
            this.Label4.TabIndex = 0;
            this.Label4.Text = "Languages";
            // lbLanguages
            this.lbLanguages.FormattingEnabled = true;
            this.lbLanguages.Location = new System.Drawing.Point(25, 181);
            this.lbLanguages.Name = "lbLanguages";
            this.lbLanguages.Size = new System.Drawing.Size(204, 95);
            this.lbLanguages.TabIndex = 6;
            // Label5
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(12, 307);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(63, 13);
            this.Label5.TabIndex = 0;
            this.Label5.Text = "OCR Status";
            // tbStatus
            this.tbStatus.Location = new System.Drawing.Point(25, 323);
            this.tbStatus.Name = "tbStatus";
            this.tbStatus.ReadOnly = true;
            this.tbStatus.Size = new System.Drawing.Size(439, 20);
            this.tbStatus.TabIndex = 8;
            // btErrorCodes
            this.btErrorCodes.Location = new System.Drawing.Point(25, 361);
            this.btErrorCodes.Name = "btErrorCodes";
            this.btErrorCodes.Size = new System.Drawing.Size(75, 23);
            this.btErrorCodes.TabIndex = 9;
            this.btErrorCodes.Text = "Error Codes";
            this.btErrorCodes.UseVisualStyleBackColor = true;
            // btCancel
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(389, 361);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 11;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // btStart
            this.btStart.Location = new System.Drawing.Point(308, 361);
            this.btStart.Name = "btStart";
            this.btStart.Size = new System.Drawing.Size(75, 23);
            this.btStart.TabIndex = 10;
            this.btStart.Text = "Start";
            this.btStart.UseVisualStyleBackColor = true;
            // OpenFileDialog1
            this.OpenFileDialog1.FileName = "OpenFileDialog1";
            // cbDPI
            this.cbDPI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDPI.FormattingEnabled = true;
            this.cbDPI.Items.AddRange(new object[] {
            "100",
            "200",
            "300"});
            this.cbDPI.Location = new System.Drawing.Point(262, 181);
            this.cbDPI.Name = "cbDPI";
            this.cbDPI.Size = new System.Drawing.Size(121, 21);
            this.cbDPI.TabIndex = 7;
            // Label6
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(259, 165);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(25, 13);
            this.Label6.TabIndex = 0;
            this.Label6.Text = "DPI";
            // Form1
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(476, 396);
            this.Controls.Add(this.cbDPI);
            this.Controls.Add(this.btStart);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btErrorCodes);
            this.Controls.Add(this.tbStatus);
            this.Controls.Add(this.lbLanguages);
            this.Controls.Add(this.btBrowseDestination);
            this.Controls.Add(this.btBrowseSource);
            this.Controls.Add(this.btBrowseData);
            this.Controls.Add(this.tbDestinationPath);
            this.Controls.Add(this.tbSourcePath);
            this.Controls.Add(this.tbDataPath);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.Label6);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Name = "Form1";
            this.Text = "PDF-XChange 4.0 OCR Example";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private System.Windows.Forms.Label _Label1;
        internal virtual System.Windows.Forms.Label Label1 {
            get { return this._Label1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set {
                this._Label1 = value;
            }
        }
        private System.Windows.Forms.Label _Label2;
        internal virtual System.Windows.Forms.Label Label2 {
            get { return this._Label2; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set {
                this._Label2 = value;
            }
        }
        private System.Windows.Forms.Label _Label3;
        internal virtual System.Windows.Forms.Label Label3 {
            get { return this._Label3; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set {
                this._Label3 = value;
            }
        }
        private System.Windows.Forms.TextBox _tbDataPath;
        internal virtual System.Windows.Forms.TextBox tbDataPath {
            get { return this._tbDataPath; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set {
                this._tbDataPath = value;
            }
        }
        private System.Windows.Forms.TextBox _tbSourcePath;
        internal virtual System.Windows.Forms.TextBox tbSourcePath {
            get { return this._tbSourcePath; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set {
                this._tbSourcePath = value;
            }
        }
        private System.Windows.Forms.TextBox _tbDestinationPath;
        internal virtual System.Windows.Forms.TextBox tbDestinationPath {
            get { return this._tbDestinationPath; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set {
                this._tbDestinationPath = value;
            }
        }
        private System.Windows.Forms.Button _btBrowseData;

        internal virtual System.Windows.Forms.Button btBrowseData {
            get { return this._btBrowseData; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set {
                System.EventHandler value_Click = new System.EventHandler(btBrowseData_Click);
                if (this._btBrowseData != null) {
                    this._btBrowseData.Click -= value_Click;
                }
                this._btBrowseData = value;
                if (this._btBrowseData != null) {
                    this._btBrowseData.Click += value_Click;
                }
            }
        }

        private System.Windows.Forms.Button _btBrowseSource;

        internal virtual System.Windows.Forms.Button btBrowseSource {
            get { return this._btBrowseSource; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set {
                System.EventHandler value_Click = new System.EventHandler(btBrowseSource_Click);
                if (this._btBrowseSource != null) {
                    this._btBrowseSource.Click -= value_Click;
                }
                this._btBrowseSource = value;
                if (this._btBrowseSource != null) {
                    this._btBrowseSource.Click += value_Click;
                }
            }
        }

        private System.Windows.Forms.Button _btBrowseDestination;

        internal virtual System.Windows.Forms.Button btBrowseDestination {
            get { return this._btBrowseDestination; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set {
                System.EventHandler value_Click = new System.EventHandler(btBrowseDestination_Click);
                if (this._btBrowseDestination != null) {
                    this._btBrowseDestination.Click -= value_Click;
                }
                this._btBrowseDestination = value;
                if (this._btBrowseDestination != null) {
                    this._btBrowseDestination.Click += value_Click;
                }
            }
        }
        private System.Windows.Forms.Label _Label4;
        internal virtual System.Windows.Forms.Label Label4 {
            get { return this._Label4; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set {
                this._Label4 = value;
            }
        }
        private System.Windows.Forms.ListBox _lbLanguages;

        internal virtual System.Windows.Forms.ListBox lbLanguages {
            get { return this._lbLanguages; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set {
                System.EventHandler value_SelectedIndexChanged = new System.EventHandler(lbLanguages_SelectedIndexChanged);
                if (this._lbLanguages != null) {
                    this._lbLanguages.SelectedIndexChanged -= value_SelectedIndexChanged;
                }
                this._lbLanguages = value;
                if (this._lbLanguages != null) {
                    this._lbLanguages.SelectedIndexChanged += value_SelectedIndexChanged;
                }
            }
        }
        private System.Windows.Forms.Label _Label5;
        internal virtual System.Windows.Forms.Label Label5 {
            get { return this._Label5; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set {
                this._Label5 = value;
            }
        }
        private System.Windows.Forms.TextBox _tbStatus;
        internal virtual System.Windows.Forms.TextBox tbStatus {
            get { return this._tbStatus; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set {
                this._tbStatus = value;
            }
        }
        private System.Windows.Forms.Button _btErrorCodes;

        internal virtual System.Windows.Forms.Button btErrorCodes {
            get { return this._btErrorCodes; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set {
                System.EventHandler value_Click = new System.EventHandler(btErrorCodes_Click);
                if (this._btErrorCodes != null) {
                    this._btErrorCodes.Click -= value_Click;
                }
                this._btErrorCodes = value;
                if (this._btErrorCodes != null) {
                    this._btErrorCodes.Click += value_Click;
                }
            }
        }
        private System.Windows.Forms.Button _btCancel;

        internal virtual System.Windows.Forms.Button btCancel {
            get { return this._btCancel; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set {
                System.EventHandler value_Click = new System.EventHandler(btCancel_Click);
                if (this._btCancel != null) {
                    this._btCancel.Click -= value_Click;
                }
                this._btCancel = value;
                if (this._btCancel != null) {
                    this._btCancel.Click += value_Click;
                }
            }
        }
        private System.Windows.Forms.Button _btStart;

        internal virtual System.Windows.Forms.Button btStart {
            get { return this._btStart; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set {
                System.EventHandler value_Click = new System.EventHandler(btStart_Click);
                if (this._btStart != null) {
                    this._btStart.Click -= value_Click;
                }
                this._btStart = value;
                if (this._btStart != null) {
                    this._btStart.Click += value_Click;
                }
            }
        }
        private System.Windows.Forms.FolderBrowserDialog _FolderBrowserDialog1;
        internal virtual System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog1 {
            get { return this._FolderBrowserDialog1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set {
                this._FolderBrowserDialog1 = value;
            }
        }
        private System.Windows.Forms.OpenFileDialog _OpenFileDialog1;
        internal virtual System.Windows.Forms.OpenFileDialog OpenFileDialog1 {
            get { return this._OpenFileDialog1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set {
                this._OpenFileDialog1 = value;
            }
        }
        private System.Windows.Forms.SaveFileDialog _SaveFileDialog1;
        internal virtual System.Windows.Forms.SaveFileDialog SaveFileDialog1 {
            get { return this._SaveFileDialog1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set {
                this._SaveFileDialog1 = value;
            }
        }

        private System.Windows.Forms.ComboBox _cbDPI;

        internal virtual System.Windows.Forms.ComboBox cbDPI {
            get { return this._cbDPI; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set {
                System.EventHandler value_SelectedIndexChanged = new System.EventHandler(cbDPI_SelectedIndexChanged);
                if (this._cbDPI != null) {
                    this._cbDPI.SelectedIndexChanged -= value_SelectedIndexChanged;
                }
                this._cbDPI = value;
                if (this._cbDPI != null) {
                    this._cbDPI.SelectedIndexChanged += value_SelectedIndexChanged;
                }
            }
        }
        private System.Windows.Forms.Label _Label6;
        internal virtual System.Windows.Forms.Label Label6 {
            get { return this._Label6; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set {
                this._Label6 = value;
            }
        }
        private System.ComponentModel.IContainer components;
        #endregion

    }
}
