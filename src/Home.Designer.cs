namespace _800R_Application
{
    partial class Home
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnMoveTo = new System.Windows.Forms.Button();
            this.Azimuthposition = new System.Windows.Forms.TextBox();
            this.Azimuth = new System.Windows.Forms.GroupBox();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnReset_Azi = new System.Windows.Forms.Button();
            this.btnAziLeftMove = new System.Windows.Forms.CheckBox();
            this.btnAziRightMove = new System.Windows.Forms.CheckBox();
            this.Ele_error = new System.Windows.Forms.Label();
            this.AzimuthRealPosition = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ElevationRealPosition = new System.Windows.Forms.Label();
            this.azi_error = new System.Windows.Forms.Label();
            this.btnEleRightMove = new System.Windows.Forms.CheckBox();
            this.btnEleLeftMove = new System.Windows.Forms.CheckBox();
            this.ElevationPosition = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.Moving_Azi = new System.Windows.Forms.Label();
            this.Moving_Ele = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnLogin = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnUsername = new System.Windows.Forms.TextBox();
            this.btnPassword = new System.Windows.Forms.TextBox();
            this.panel_ControlPanel = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnEleStepLeft = new System.Windows.Forms.Button();
            this.btnEleStepRight = new System.Windows.Forms.Button();
            this.AzimuthStepSize = new System.Windows.Forms.TextBox();
            this.AziRightStep = new System.Windows.Forms.Button();
            this.AziLeftStep = new System.Windows.Forms.Button();
            this.ElevationStepSize = new System.Windows.Forms.TextBox();
            this.btngotocontrol = new System.Windows.Forms.Button();
            this.panel_SettingPanel = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnEleSave = new System.Windows.Forms.Button();
            this.eleLimitStep = new System.Windows.Forms.Label();
            this.EleDelta = new System.Windows.Forms.TextBox();
            this.eleLimitDece = new System.Windows.Forms.Label();
            this.btnEleHome = new System.Windows.Forms.Button();
            this.eleLimitAcce = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.eleLimitvelo = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.btnEleStep = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.btnEleDece = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.btn_EleAcce = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btn_Elevelocity = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.standoff2 = new System.Windows.Forms.Label();
            this.btnAzisave = new System.Windows.Forms.Button();
            this.aziLimitStep = new System.Windows.Forms.Label();
            this.AziDelta = new System.Windows.Forms.TextBox();
            this.btnAziHome = new System.Windows.Forms.Button();
            this.aziLimitDece = new System.Windows.Forms.Label();
            this.aziLimitAcce = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.aziLimitVelo = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.btnAziStepSize = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.btnAziDece = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.btnAziAcce = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.btnAziVelo = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.btngotoSetting = new System.Windows.Forms.Button();
            this.btnlogout = new System.Windows.Forms.Button();
            this.errorCode_Elev = new System.Windows.Forms.Label();
            this.errorCode_Azi = new System.Windows.Forms.Label();
            this.panel_HomePanel = new System.Windows.Forms.Panel();
            this.homeElevationGB = new System.Windows.Forms.GroupBox();
            this.btnElevationFactory = new System.Windows.Forms.Button();
            this.labl = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.btnEleFactoryHome = new System.Windows.Forms.Button();
            this.laaabl = new System.Windows.Forms.Label();
            this.EleInclinometer = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.eledetermineddelta = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.btnEledeterminedHome = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnAzideterminedHome = new System.Windows.Forms.Button();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.azideterminedDelta = new System.Windows.Forms.TextBox();
            this.aziInclinometer = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.btnAziFactoryHome = new System.Windows.Forms.Button();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.btnAzimuthFactory = new System.Windows.Forms.Button();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.eledegree = new System.Windows.Forms.Label();
            this.standoff = new System.Windows.Forms.Label();
            this.azidegree = new System.Windows.Forms.Label();
            this.btnElevationStop = new System.Windows.Forms.Button();
            this.btnEleLeft = new System.Windows.Forms.Button();
            this.btnElevationLeft = new System.Windows.Forms.Button();
            this.label40 = new System.Windows.Forms.Label();
            this.btnAziRight = new System.Windows.Forms.Button();
            this.btnAziLeft = new System.Windows.Forms.Button();
            this.btnAziStop = new System.Windows.Forms.Button();
            this.label45 = new System.Windows.Forms.Label();
            this.errorImage = new System.Windows.Forms.PictureBox();
            this.ErrorIdenticator = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.serverTxt = new System.Windows.Forms.Label();
            this.Redserver = new System.Windows.Forms.PictureBox();
            this.Greenserver = new System.Windows.Forms.PictureBox();
            this.softwareVersion1 = new System.Windows.Forms.Label();
            this.softwareVersion2 = new System.Windows.Forms.Label();
            this.btnpreset = new System.Windows.Forms.Button();
            this.btnaxis_1_Rename = new System.Windows.Forms.Button();
            this.PositionerSerial = new System.Windows.Forms.TextBox();
            this.btnsummary = new System.Windows.Forms.Button();
            this.serialnumber = new System.Windows.Forms.Label();
            this.AxisSerialnumber = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lbl_elevation_offset = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.txt_elevation_offset = new System.Windows.Forms.TextBox();
            this.txt_azimuth_offset = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.Azimuth.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel_ControlPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel_SettingPanel.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel_HomePanel.SuspendLayout();
            this.homeElevationGB.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Redserver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Greenserver)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(120, 60);
            this.pictureBox1.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(145, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = "User";
            // 
            // btnUsername
            // 
            this.btnUsername.Location = new System.Drawing.Point(210, 12);
            this.btnUsername.Name = "btnUsername";
            this.btnUsername.Size = new System.Drawing.Size(110, 20);
            this.btnUsername.TabIndex = 2;
            this.btnUsername.Text = "Operator";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(330, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 13);
            this.label11.TabIndex = 3;
            this.label11.Text = "Password";
            // 
            // btnPassword
            // 
            this.btnPassword.Location = new System.Drawing.Point(395, 12);
            this.btnPassword.Name = "btnPassword";
            this.btnPassword.PasswordChar = '*';
            this.btnPassword.Size = new System.Drawing.Size(110, 20);
            this.btnPassword.TabIndex = 4;
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(515, 9);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(80, 26);
            this.btnLogin.TabIndex = 5;
            this.btnLogin.Text = "Login";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnlogout
            // 
            this.btnlogout.Location = new System.Drawing.Point(600, 9);
            this.btnlogout.Name = "btnlogout";
            this.btnlogout.Size = new System.Drawing.Size(80, 26);
            this.btnlogout.TabIndex = 6;
            this.btnlogout.Text = "Logout";
            this.btnlogout.UseVisualStyleBackColor = true;
            this.btnlogout.Click += new System.EventHandler(this.btnlogout_Click);
            // 
            // btngotoSetting
            // 
            this.btngotoSetting.Location = new System.Drawing.Point(690, 9);
            this.btngotoSetting.Name = "btngotoSetting";
            this.btngotoSetting.Size = new System.Drawing.Size(90, 26);
            this.btngotoSetting.TabIndex = 7;
            this.btngotoSetting.Text = "Settings";
            this.btngotoSetting.UseVisualStyleBackColor = true;
            this.btngotoSetting.Click += new System.EventHandler(this.btngotoSetting_Click);
            // 
            // btngotocontrol
            // 
            this.btngotocontrol.Location = new System.Drawing.Point(785, 9);
            this.btngotocontrol.Name = "btngotocontrol";
            this.btngotocontrol.Size = new System.Drawing.Size(90, 26);
            this.btngotocontrol.TabIndex = 8;
            this.btngotocontrol.Text = "Control";
            this.btngotocontrol.UseVisualStyleBackColor = true;
            this.btngotocontrol.Click += new System.EventHandler(this.btngotocontrol_Click);
            // 
            // Greenserver
            // 
            this.Greenserver.BackColor = System.Drawing.Color.Lime;
            this.Greenserver.Location = new System.Drawing.Point(145, 48);
            this.Greenserver.Name = "Greenserver";
            this.Greenserver.Size = new System.Drawing.Size(16, 16);
            this.Greenserver.TabStop = false;
            // 
            // Redserver
            // 
            this.Redserver.BackColor = System.Drawing.Color.Red;
            this.Redserver.Location = new System.Drawing.Point(165, 48);
            this.Redserver.Name = "Redserver";
            this.Redserver.Size = new System.Drawing.Size(16, 16);
            this.Redserver.TabStop = false;
            // 
            // serverTxt
            // 
            this.serverTxt.AutoSize = true;
            this.serverTxt.Location = new System.Drawing.Point(190, 50);
            this.serverTxt.Name = "serverTxt";
            this.serverTxt.Size = new System.Drawing.Size(320, 13);
            this.serverTxt.TabIndex = 11;
            this.serverTxt.Text = "TCP/IP-Server";
            // 
            // softwareVersion1
            // 
            this.softwareVersion1.AutoSize = true;
            this.softwareVersion1.Location = new System.Drawing.Point(515, 50);
            this.softwareVersion1.Name = "softwareVersion1";
            this.softwareVersion1.Size = new System.Drawing.Size(50, 13);
            this.softwareVersion1.TabIndex = 12;
            this.softwareVersion1.Text = "Version";
            // 
            // softwareVersion2
            // 
            this.softwareVersion2.AutoSize = true;
            this.softwareVersion2.Location = new System.Drawing.Point(570, 50);
            this.softwareVersion2.Name = "softwareVersion2";
            this.softwareVersion2.Size = new System.Drawing.Size(40, 13);
            this.softwareVersion2.TabIndex = 13;
            // 
            // serialnumber
            // 
            this.serialnumber.AutoSize = true;
            this.serialnumber.Location = new System.Drawing.Point(620, 50);
            this.serialnumber.Name = "serialnumber";
            this.serialnumber.Size = new System.Drawing.Size(70, 13);
            this.serialnumber.TabIndex = 14;
            this.serialnumber.Text = "Serial No.";
            // 
            // AxisSerialnumber
            // 
            this.AxisSerialnumber.AutoSize = true;
            this.AxisSerialnumber.Location = new System.Drawing.Point(695, 50);
            this.AxisSerialnumber.Name = "AxisSerialnumber";
            this.AxisSerialnumber.Size = new System.Drawing.Size(80, 13);
            this.AxisSerialnumber.TabIndex = 15;
            // 
            // errorImage
            // 
            this.errorImage.BackColor = System.Drawing.Color.Red;
            this.errorImage.Location = new System.Drawing.Point(12, 450);
            this.errorImage.Name = "errorImage";
            this.errorImage.Size = new System.Drawing.Size(20, 20);
            this.errorImage.TabStop = false;
            // 
            // ErrorIdenticator
            // 
            this.ErrorIdenticator.AutoSize = true;
            this.ErrorIdenticator.Location = new System.Drawing.Point(40, 454);
            this.ErrorIdenticator.Name = "ErrorIdenticator";
            this.ErrorIdenticator.Size = new System.Drawing.Size(40, 13);
            this.ErrorIdenticator.TabIndex = 17;
            this.ErrorIdenticator.Text = "Error";
            // 
            // azi_error
            // 
            this.azi_error.AutoSize = true;
            this.azi_error.Location = new System.Drawing.Point(90, 454);
            this.azi_error.Name = "azi_error";
            this.azi_error.Size = new System.Drawing.Size(55, 13);
            this.azi_error.TabIndex = 18;
            this.azi_error.Text = "Azimuth:";
            // 
            // errorCode_Azi
            // 
            this.errorCode_Azi.AutoSize = true;
            this.errorCode_Azi.Location = new System.Drawing.Point(150, 454);
            this.errorCode_Azi.Name = "errorCode_Azi";
            this.errorCode_Azi.Size = new System.Drawing.Size(330, 13);
            this.errorCode_Azi.TabIndex = 19;
            // 
            // Ele_error
            // 
            this.Ele_error.AutoSize = true;
            this.Ele_error.Location = new System.Drawing.Point(490, 454);
            this.Ele_error.Name = "Ele_error";
            this.Ele_error.Size = new System.Drawing.Size(60, 13);
            this.Ele_error.TabIndex = 20;
            this.Ele_error.Text = "Elevation:";
            // 
            // errorCode_Elev
            // 
            this.errorCode_Elev.AutoSize = true;
            this.errorCode_Elev.Location = new System.Drawing.Point(555, 454);
            this.errorCode_Elev.Name = "errorCode_Elev";
            this.errorCode_Elev.Size = new System.Drawing.Size(420, 13);
            this.errorCode_Elev.TabIndex = 21;
            // 
            // panel_ControlPanel
            // 
            this.panel_ControlPanel.Controls.Add(this.groupBox2);
            this.panel_ControlPanel.Controls.Add(this.groupBox1);
            this.panel_ControlPanel.Controls.Add(this.Azimuth);
            this.panel_ControlPanel.Location = new System.Drawing.Point(12, 84);
            this.panel_ControlPanel.Name = "panel_ControlPanel";
            this.panel_ControlPanel.Size = new System.Drawing.Size(970, 320);
            this.panel_ControlPanel.TabIndex = 22;
            // 
            // Azimuth
            // 
            this.Azimuth.Controls.Add(this.AziRightStep);
            this.Azimuth.Controls.Add(this.AziLeftStep);
            this.Azimuth.Controls.Add(this.AzimuthStepSize);
            this.Azimuth.Controls.Add(this.label1);
            this.Azimuth.Controls.Add(this.btnAziRightMove);
            this.Azimuth.Controls.Add(this.btnAziLeftMove);
            this.Azimuth.Controls.Add(this.label5);
            this.Azimuth.Controls.Add(this.Azimuthposition);
            this.Azimuth.Controls.Add(this.label7);
            this.Azimuth.Controls.Add(this.Moving_Azi);
            this.Azimuth.Controls.Add(this.label8);
            this.Azimuth.Controls.Add(this.AzimuthRealPosition);
            this.Azimuth.Controls.Add(this.label2);
            this.Azimuth.Location = new System.Drawing.Point(10, 10);
            this.Azimuth.Name = "Azimuth";
            this.Azimuth.Size = new System.Drawing.Size(470, 160);
            this.Azimuth.TabIndex = 0;
            this.Azimuth.Text = "Azimuth";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Actual [°]";
            // 
            // AzimuthRealPosition
            // 
            this.AzimuthRealPosition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AzimuthRealPosition.Location = new System.Drawing.Point(110, 30);
            this.AzimuthRealPosition.Name = "AzimuthRealPosition";
            this.AzimuthRealPosition.Size = new System.Drawing.Size(70, 20);
            this.AzimuthRealPosition.TabIndex = 1;
            this.AzimuthRealPosition.Text = "0.00";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(188, 30);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Moving";
            // 
            // Moving_Azi
            // 
            this.Moving_Azi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Moving_Azi.Location = new System.Drawing.Point(246, 30);
            this.Moving_Azi.Name = "Moving_Azi";
            this.Moving_Azi.Size = new System.Drawing.Size(20, 20);
            this.Moving_Azi.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 62);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Target [°]";
            // 
            // Azimuthposition
            // 
            this.Azimuthposition.Location = new System.Drawing.Point(110, 59);
            this.Azimuthposition.Name = "Azimuthposition";
            this.Azimuthposition.Size = new System.Drawing.Size(80, 20);
            this.Azimuthposition.TabIndex = 5;
            this.Azimuthposition.TextChanged += new System.EventHandler(this.Azimuthposition_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 94);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Jog";
            // 
            // btnAziLeftMove
            // 
            this.btnAziLeftMove.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnAziLeftMove.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnAziLeftMove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAziLeftMove.Location = new System.Drawing.Point(110, 88);
            this.btnAziLeftMove.Name = "btnAziLeftMove";
            this.btnAziLeftMove.Size = new System.Drawing.Size(80, 26);
            this.btnAziLeftMove.TabIndex = 7;
            this.btnAziLeftMove.Text = "Left";
            this.btnAziLeftMove.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAziLeftMove.UseVisualStyleBackColor = true;
            this.btnAziLeftMove.CheckedChanged += new System.EventHandler(this.btnAziLeftMove_CheckedChanged);
            // 
            // btnAziRightMove
            // 
            this.btnAziRightMove.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnAziRightMove.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnAziRightMove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAziRightMove.Location = new System.Drawing.Point(198, 88);
            this.btnAziRightMove.Name = "btnAziRightMove";
            this.btnAziRightMove.Size = new System.Drawing.Size(80, 26);
            this.btnAziRightMove.TabIndex = 8;
            this.btnAziRightMove.Text = "Right";
            this.btnAziRightMove.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAziRightMove.UseVisualStyleBackColor = true;
            this.btnAziRightMove.CheckedChanged += new System.EventHandler(this.btnAziRightMove_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 126);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Step [°]";
            // 
            // AzimuthStepSize
            // 
            this.AzimuthStepSize.Location = new System.Drawing.Point(110, 123);
            this.AzimuthStepSize.Name = "AzimuthStepSize";
            this.AzimuthStepSize.Size = new System.Drawing.Size(80, 20);
            this.AzimuthStepSize.TabIndex = 10;
            this.AzimuthStepSize.Text = "10";
            this.AzimuthStepSize.TextChanged += new System.EventHandler(this.AzimuthStepSize_TextChanged);
            // 
            // AziLeftStep
            // 
            this.AziLeftStep.Location = new System.Drawing.Point(198, 120);
            this.AziLeftStep.Name = "AziLeftStep";
            this.AziLeftStep.Size = new System.Drawing.Size(80, 26);
            this.AziLeftStep.TabIndex = 11;
            this.AziLeftStep.Text = "- Step";
            this.AziLeftStep.UseVisualStyleBackColor = true;
            this.AziLeftStep.Click += new System.EventHandler(this.AziLeftStep_Click_1);
            // 
            // AziRightStep
            // 
            this.AziRightStep.Location = new System.Drawing.Point(286, 120);
            this.AziRightStep.Name = "AziRightStep";
            this.AziRightStep.Size = new System.Drawing.Size(80, 26);
            this.AziRightStep.TabIndex = 12;
            this.AziRightStep.Text = "+ Step";
            this.AziRightStep.UseVisualStyleBackColor = true;
            this.AziRightStep.Click += new System.EventHandler(this.AziRightStep_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnEleStepRight);
            this.groupBox1.Controls.Add(this.btnEleStepLeft);
            this.groupBox1.Controls.Add(this.ElevationStepSize);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.btnEleRightMove);
            this.groupBox1.Controls.Add(this.btnEleLeftMove);
            this.groupBox1.Controls.Add(this.label50);
            this.groupBox1.Controls.Add(this.ElevationPosition);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.Moving_Ele);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.ElevationRealPosition);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(490, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(470, 160);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.Text = "Elevation";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Actual [°]";
            // 
            // ElevationRealPosition
            // 
            this.ElevationRealPosition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ElevationRealPosition.Location = new System.Drawing.Point(110, 30);
            this.ElevationRealPosition.Name = "ElevationRealPosition";
            this.ElevationRealPosition.Size = new System.Drawing.Size(70, 20);
            this.ElevationRealPosition.TabIndex = 1;
            this.ElevationRealPosition.Text = "0.00";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(188, 30);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Moving";
            // 
            // Moving_Ele
            // 
            this.Moving_Ele.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Moving_Ele.Location = new System.Drawing.Point(246, 30);
            this.Moving_Ele.Name = "Moving_Ele";
            this.Moving_Ele.Size = new System.Drawing.Size(20, 20);
            this.Moving_Ele.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Target [°]";
            // 
            // ElevationPosition
            // 
            this.ElevationPosition.Location = new System.Drawing.Point(110, 59);
            this.ElevationPosition.Name = "ElevationPosition";
            this.ElevationPosition.Size = new System.Drawing.Size(80, 20);
            this.ElevationPosition.TabIndex = 5;
            this.ElevationPosition.TextChanged += new System.EventHandler(this.ElevationPosition_TextChanged);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(12, 94);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(90, 13);
            this.label50.TabIndex = 6;
            this.label50.Text = "Jog";
            // 
            // btnEleLeftMove
            // 
            this.btnEleLeftMove.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnEleLeftMove.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnEleLeftMove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEleLeftMove.Location = new System.Drawing.Point(110, 88);
            this.btnEleLeftMove.Name = "btnEleLeftMove";
            this.btnEleLeftMove.Size = new System.Drawing.Size(80, 26);
            this.btnEleLeftMove.TabIndex = 7;
            this.btnEleLeftMove.Text = "Left";
            this.btnEleLeftMove.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnEleLeftMove.UseVisualStyleBackColor = true;
            this.btnEleLeftMove.CheckedChanged += new System.EventHandler(this.btnEleLeftMove_CheckedChanged);
            // 
            // btnEleRightMove
            // 
            this.btnEleRightMove.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnEleRightMove.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnEleRightMove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEleRightMove.Location = new System.Drawing.Point(198, 88);
            this.btnEleRightMove.Name = "btnEleRightMove";
            this.btnEleRightMove.Size = new System.Drawing.Size(80, 26);
            this.btnEleRightMove.TabIndex = 8;
            this.btnEleRightMove.Text = "Right";
            this.btnEleRightMove.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnEleRightMove.UseVisualStyleBackColor = true;
            this.btnEleRightMove.CheckedChanged += new System.EventHandler(this.btnEleRightMove_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 126);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Step [°]";
            // 
            // ElevationStepSize
            // 
            this.ElevationStepSize.Location = new System.Drawing.Point(110, 123);
            this.ElevationStepSize.Name = "ElevationStepSize";
            this.ElevationStepSize.Size = new System.Drawing.Size(80, 20);
            this.ElevationStepSize.TabIndex = 10;
            this.ElevationStepSize.Text = "10";
            this.ElevationStepSize.TextChanged += new System.EventHandler(this.ElevationStepSize_TextChanged);
            // 
            // btnEleStepLeft
            // 
            this.btnEleStepLeft.Location = new System.Drawing.Point(198, 120);
            this.btnEleStepLeft.Name = "btnEleStepLeft";
            this.btnEleStepLeft.Size = new System.Drawing.Size(80, 26);
            this.btnEleStepLeft.TabIndex = 11;
            this.btnEleStepLeft.Text = "- Step";
            this.btnEleStepLeft.UseVisualStyleBackColor = true;
            this.btnEleStepLeft.Click += new System.EventHandler(this.btnEleStepLeft_Click);
            // 
            // btnEleStepRight
            // 
            this.btnEleStepRight.Location = new System.Drawing.Point(286, 120);
            this.btnEleStepRight.Name = "btnEleStepRight";
            this.btnEleStepRight.Size = new System.Drawing.Size(80, 26);
            this.btnEleStepRight.TabIndex = 12;
            this.btnEleStepRight.Text = "+ Step";
            this.btnEleStepRight.UseVisualStyleBackColor = true;
            this.btnEleStepRight.Click += new System.EventHandler(this.btnEleStepRight_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnReset_Azi);
            this.groupBox2.Controls.Add(this.btnStop);
            this.groupBox2.Controls.Add(this.btnMoveTo);
            this.groupBox2.Controls.Add(this.label51);
            this.groupBox2.Location = new System.Drawing.Point(10, 180);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(470, 62);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.Text = "Move";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(12, 30);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(70, 13);
            this.label51.TabIndex = 0;
            this.label51.Text = "Both axes";
            // 
            // btnMoveTo
            // 
            this.btnMoveTo.Location = new System.Drawing.Point(90, 24);
            this.btnMoveTo.Name = "btnMoveTo";
            this.btnMoveTo.Size = new System.Drawing.Size(100, 26);
            this.btnMoveTo.TabIndex = 1;
            this.btnMoveTo.Text = "Move To";
            this.btnMoveTo.UseVisualStyleBackColor = true;
            this.btnMoveTo.Click += new System.EventHandler(this.btnMoveTo_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(198, 24);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(100, 26);
            this.btnStop.TabIndex = 2;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnReset_Azi
            // 
            this.btnReset_Azi.Location = new System.Drawing.Point(306, 24);
            this.btnReset_Azi.Name = "btnReset_Azi";
            this.btnReset_Azi.Size = new System.Drawing.Size(100, 26);
            this.btnReset_Azi.TabIndex = 3;
            this.btnReset_Azi.Text = "Reset";
            this.btnReset_Azi.UseVisualStyleBackColor = true;
            this.btnReset_Azi.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // panel_SettingPanel
            // 
            this.panel_SettingPanel.Controls.Add(this.btnsummary);
            this.panel_SettingPanel.Controls.Add(this.btnpreset);
            this.panel_SettingPanel.Controls.Add(this.groupBox3);
            this.panel_SettingPanel.Controls.Add(this.groupBox4);
            this.panel_SettingPanel.Location = new System.Drawing.Point(12, 84);
            this.panel_SettingPanel.Name = "panel_SettingPanel";
            this.panel_SettingPanel.Size = new System.Drawing.Size(970, 350);
            this.panel_SettingPanel.TabIndex = 23;
            this.panel_SettingPanel.Visible = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnAziHome);
            this.groupBox4.Controls.Add(this.btnAzisave);
            this.groupBox4.Controls.Add(this.azidegree);
            this.groupBox4.Controls.Add(this.AziDelta);
            this.groupBox4.Controls.Add(this.standoff2);
            this.groupBox4.Controls.Add(this.label26);
            this.groupBox4.Controls.Add(this.label62);
            this.groupBox4.Controls.Add(this.txt_azimuth_offset);
            this.groupBox4.Controls.Add(this.label24);
            this.groupBox4.Controls.Add(this.aziLimitStep);
            this.groupBox4.Controls.Add(this.label30);
            this.groupBox4.Controls.Add(this.btnAziStepSize);
            this.groupBox4.Controls.Add(this.label31);
            this.groupBox4.Controls.Add(this.aziLimitDece);
            this.groupBox4.Controls.Add(this.label32);
            this.groupBox4.Controls.Add(this.btnAziDece);
            this.groupBox4.Controls.Add(this.label33);
            this.groupBox4.Controls.Add(this.aziLimitAcce);
            this.groupBox4.Controls.Add(this.label34);
            this.groupBox4.Controls.Add(this.btnAziAcce);
            this.groupBox4.Controls.Add(this.label35);
            this.groupBox4.Controls.Add(this.aziLimitVelo);
            this.groupBox4.Controls.Add(this.label36);
            this.groupBox4.Controls.Add(this.btnAziVelo);
            this.groupBox4.Controls.Add(this.label37);
            this.groupBox4.Controls.Add(this.label23);
            this.groupBox4.Controls.Add(this.label28);
            this.groupBox4.Location = new System.Drawing.Point(10, 10);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(470, 290);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.Text = "Azimuth";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(110, 30);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(80, 13);
            this.label28.TabIndex = 0;
            this.label28.Text = "Value";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(236, 30);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(60, 13);
            this.label23.TabIndex = 1;
            this.label23.Text = "Limit";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(12, 62);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(90, 13);
            this.label37.TabIndex = 2;
            this.label37.Text = "Velocity";
            // 
            // btnAziVelo
            // 
            this.btnAziVelo.Location = new System.Drawing.Point(110, 59);
            this.btnAziVelo.Name = "btnAziVelo";
            this.btnAziVelo.Size = new System.Drawing.Size(80, 20);
            this.btnAziVelo.TabIndex = 3;
            this.btnAziVelo.TextChanged += new System.EventHandler(this.btnAziVelo_TextChanged);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(198, 62);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(30, 13);
            this.label36.TabIndex = 4;
            this.label36.Text = "Max";
            // 
            // aziLimitVelo
            // 
            this.aziLimitVelo.AutoSize = true;
            this.aziLimitVelo.Location = new System.Drawing.Point(236, 62);
            this.aziLimitVelo.Name = "aziLimitVelo";
            this.aziLimitVelo.Size = new System.Drawing.Size(60, 13);
            this.aziLimitVelo.TabIndex = 5;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(12, 94);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(90, 13);
            this.label35.TabIndex = 6;
            this.label35.Text = "Acceleration";
            // 
            // btnAziAcce
            // 
            this.btnAziAcce.Location = new System.Drawing.Point(110, 91);
            this.btnAziAcce.Name = "btnAziAcce";
            this.btnAziAcce.Size = new System.Drawing.Size(80, 20);
            this.btnAziAcce.TabIndex = 7;
            this.btnAziAcce.TextChanged += new System.EventHandler(this.btnAziAcce_TextChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(198, 94);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(30, 13);
            this.label34.TabIndex = 8;
            this.label34.Text = "Max";
            // 
            // aziLimitAcce
            // 
            this.aziLimitAcce.AutoSize = true;
            this.aziLimitAcce.Location = new System.Drawing.Point(236, 94);
            this.aziLimitAcce.Name = "aziLimitAcce";
            this.aziLimitAcce.Size = new System.Drawing.Size(60, 13);
            this.aziLimitAcce.TabIndex = 9;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(12, 126);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(90, 13);
            this.label33.TabIndex = 10;
            this.label33.Text = "Deceleration";
            // 
            // btnAziDece
            // 
            this.btnAziDece.Location = new System.Drawing.Point(110, 123);
            this.btnAziDece.Name = "btnAziDece";
            this.btnAziDece.Size = new System.Drawing.Size(80, 20);
            this.btnAziDece.TabIndex = 11;
            this.btnAziDece.TextChanged += new System.EventHandler(this.btnAziDece_TextChanged);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(198, 126);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(30, 13);
            this.label32.TabIndex = 12;
            this.label32.Text = "Max";
            // 
            // aziLimitDece
            // 
            this.aziLimitDece.AutoSize = true;
            this.aziLimitDece.Location = new System.Drawing.Point(236, 126);
            this.aziLimitDece.Name = "aziLimitDece";
            this.aziLimitDece.Size = new System.Drawing.Size(60, 13);
            this.aziLimitDece.TabIndex = 13;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(12, 158);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(90, 13);
            this.label31.TabIndex = 14;
            this.label31.Text = "Step size [°]";
            // 
            // btnAziStepSize
            // 
            this.btnAziStepSize.Location = new System.Drawing.Point(110, 155);
            this.btnAziStepSize.Name = "btnAziStepSize";
            this.btnAziStepSize.Size = new System.Drawing.Size(80, 20);
            this.btnAziStepSize.TabIndex = 15;
            this.btnAziStepSize.TextChanged += new System.EventHandler(this.btnAziStepSize_TextChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(198, 158);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(30, 13);
            this.label30.TabIndex = 16;
            this.label30.Text = "Max";
            // 
            // aziLimitStep
            // 
            this.aziLimitStep.AutoSize = true;
            this.aziLimitStep.Location = new System.Drawing.Point(236, 158);
            this.aziLimitStep.Name = "aziLimitStep";
            this.aziLimitStep.Size = new System.Drawing.Size(60, 13);
            this.aziLimitStep.TabIndex = 17;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(12, 190);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(90, 13);
            this.label24.TabIndex = 18;
            this.label24.Text = "Offset [°]";
            // 
            // txt_azimuth_offset
            // 
            this.txt_azimuth_offset.Location = new System.Drawing.Point(110, 187);
            this.txt_azimuth_offset.Name = "txt_azimuth_offset";
            this.txt_azimuth_offset.Size = new System.Drawing.Size(80, 20);
            this.txt_azimuth_offset.TabIndex = 19;
            this.txt_azimuth_offset.Text = "0";
            this.txt_azimuth_offset.TextChanged += new System.EventHandler(this.txt_azimuth_offset_TextChanged);
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(198, 190);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(30, 13);
            this.label62.TabIndex = 20;
            this.label62.Text = "°";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(236, 190);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(60, 13);
            this.label26.TabIndex = 21;
            this.label26.Text = "±180";
            // 
            // standoff2
            // 
            this.standoff2.AutoSize = true;
            this.standoff2.Location = new System.Drawing.Point(12, 222);
            this.standoff2.Name = "standoff2";
            this.standoff2.Size = new System.Drawing.Size(90, 13);
            this.standoff2.TabIndex = 22;
            this.standoff2.Text = "Stand-off";
            this.standoff2.Visible = false;
            // 
            // AziDelta
            // 
            this.AziDelta.Location = new System.Drawing.Point(110, 219);
            this.AziDelta.Name = "AziDelta";
            this.AziDelta.Size = new System.Drawing.Size(80, 20);
            this.AziDelta.TabIndex = 23;
            this.AziDelta.Visible = false;
            this.AziDelta.TextChanged += new System.EventHandler(this.AziDelta_TextChanged);
            // 
            // azidegree
            // 
            this.azidegree.AutoSize = true;
            this.azidegree.Location = new System.Drawing.Point(198, 222);
            this.azidegree.Name = "azidegree";
            this.azidegree.Size = new System.Drawing.Size(30, 13);
            this.azidegree.TabIndex = 24;
            this.azidegree.Text = "°";
            this.azidegree.Visible = false;
            // 
            // btnAzisave
            // 
            this.btnAzisave.Location = new System.Drawing.Point(12, 248);
            this.btnAzisave.Name = "btnAzisave";
            this.btnAzisave.Size = new System.Drawing.Size(100, 26);
            this.btnAzisave.TabIndex = 25;
            this.btnAzisave.Text = "Save";
            this.btnAzisave.UseVisualStyleBackColor = true;
            this.btnAzisave.Click += new System.EventHandler(this.btnAzisave_Click);
            // 
            // btnAziHome
            // 
            this.btnAziHome.Location = new System.Drawing.Point(120, 248);
            this.btnAziHome.Name = "btnAziHome";
            this.btnAziHome.Size = new System.Drawing.Size(100, 26);
            this.btnAziHome.TabIndex = 26;
            this.btnAziHome.Text = "Home";
            this.btnAziHome.UseVisualStyleBackColor = true;
            this.btnAziHome.Visible = false;
            this.btnAziHome.Click += new System.EventHandler(this.btnAziHome_Click_1);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnEleHome);
            this.groupBox3.Controls.Add(this.btnEleSave);
            this.groupBox3.Controls.Add(this.eledegree);
            this.groupBox3.Controls.Add(this.EleDelta);
            this.groupBox3.Controls.Add(this.standoff);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.label63);
            this.groupBox3.Controls.Add(this.txt_elevation_offset);
            this.groupBox3.Controls.Add(this.lbl_elevation_offset);
            this.groupBox3.Controls.Add(this.eleLimitStep);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.btnEleStep);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.eleLimitDece);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.btnEleDece);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.eleLimitAcce);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.btn_EleAcce);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.eleLimitvelo);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.btn_Elevelocity);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Location = new System.Drawing.Point(490, 10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(470, 290);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.Text = "Elevation";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(110, 30);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(80, 13);
            this.label21.TabIndex = 0;
            this.label21.Text = "Value";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(236, 30);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(60, 13);
            this.label20.TabIndex = 1;
            this.label20.Text = "Limit";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 62);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(90, 13);
            this.label15.TabIndex = 2;
            this.label15.Text = "Velocity";
            // 
            // btn_Elevelocity
            // 
            this.btn_Elevelocity.Location = new System.Drawing.Point(110, 59);
            this.btn_Elevelocity.Name = "btn_Elevelocity";
            this.btn_Elevelocity.Size = new System.Drawing.Size(80, 20);
            this.btn_Elevelocity.TabIndex = 3;
            this.btn_Elevelocity.TextChanged += new System.EventHandler(this.btn_Elevelocity_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(198, 62);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(30, 13);
            this.label14.TabIndex = 4;
            this.label14.Text = "Max";
            // 
            // eleLimitvelo
            // 
            this.eleLimitvelo.AutoSize = true;
            this.eleLimitvelo.Location = new System.Drawing.Point(236, 62);
            this.eleLimitvelo.Name = "eleLimitvelo";
            this.eleLimitvelo.Size = new System.Drawing.Size(60, 13);
            this.eleLimitvelo.TabIndex = 5;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 94);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(90, 13);
            this.label17.TabIndex = 6;
            this.label17.Text = "Acceleration";
            // 
            // btn_EleAcce
            // 
            this.btn_EleAcce.Location = new System.Drawing.Point(110, 91);
            this.btn_EleAcce.Name = "btn_EleAcce";
            this.btn_EleAcce.Size = new System.Drawing.Size(80, 20);
            this.btn_EleAcce.TabIndex = 7;
            this.btn_EleAcce.TextChanged += new System.EventHandler(this.btn_EleAcce_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(198, 94);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(30, 13);
            this.label16.TabIndex = 8;
            this.label16.Text = "Max";
            // 
            // eleLimitAcce
            // 
            this.eleLimitAcce.AutoSize = true;
            this.eleLimitAcce.Location = new System.Drawing.Point(236, 94);
            this.eleLimitAcce.Name = "eleLimitAcce";
            this.eleLimitAcce.Size = new System.Drawing.Size(60, 13);
            this.eleLimitAcce.TabIndex = 9;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(12, 126);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(90, 13);
            this.label19.TabIndex = 10;
            this.label19.Text = "Deceleration";
            // 
            // btnEleDece
            // 
            this.btnEleDece.Location = new System.Drawing.Point(110, 123);
            this.btnEleDece.Name = "btnEleDece";
            this.btnEleDece.Size = new System.Drawing.Size(80, 20);
            this.btnEleDece.TabIndex = 11;
            this.btnEleDece.TextChanged += new System.EventHandler(this.btnEleDece_TextChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(198, 126);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(30, 13);
            this.label18.TabIndex = 12;
            this.label18.Text = "Max";
            // 
            // eleLimitDece
            // 
            this.eleLimitDece.AutoSize = true;
            this.eleLimitDece.Location = new System.Drawing.Point(236, 126);
            this.eleLimitDece.Name = "eleLimitDece";
            this.eleLimitDece.Size = new System.Drawing.Size(60, 13);
            this.eleLimitDece.TabIndex = 13;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 158);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 13);
            this.label12.TabIndex = 14;
            this.label12.Text = "Step size [°]";
            // 
            // btnEleStep
            // 
            this.btnEleStep.Location = new System.Drawing.Point(110, 155);
            this.btnEleStep.Name = "btnEleStep";
            this.btnEleStep.Size = new System.Drawing.Size(80, 20);
            this.btnEleStep.TabIndex = 15;
            this.btnEleStep.TextChanged += new System.EventHandler(this.btnEleStep_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(198, 158);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(30, 13);
            this.label13.TabIndex = 16;
            this.label13.Text = "Max";
            // 
            // eleLimitStep
            // 
            this.eleLimitStep.AutoSize = true;
            this.eleLimitStep.Location = new System.Drawing.Point(236, 158);
            this.eleLimitStep.Name = "eleLimitStep";
            this.eleLimitStep.Size = new System.Drawing.Size(60, 13);
            this.eleLimitStep.TabIndex = 17;
            // 
            // lbl_elevation_offset
            // 
            this.lbl_elevation_offset.AutoSize = true;
            this.lbl_elevation_offset.Location = new System.Drawing.Point(12, 190);
            this.lbl_elevation_offset.Name = "lbl_elevation_offset";
            this.lbl_elevation_offset.Size = new System.Drawing.Size(90, 13);
            this.lbl_elevation_offset.TabIndex = 18;
            this.lbl_elevation_offset.Text = "Offset [°]";
            // 
            // txt_elevation_offset
            // 
            this.txt_elevation_offset.Location = new System.Drawing.Point(110, 187);
            this.txt_elevation_offset.Name = "txt_elevation_offset";
            this.txt_elevation_offset.Size = new System.Drawing.Size(80, 20);
            this.txt_elevation_offset.TabIndex = 19;
            this.txt_elevation_offset.Text = "0";
            this.txt_elevation_offset.TextChanged += new System.EventHandler(this.txt_elevation_offset_TextChanged);
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(198, 190);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(30, 13);
            this.label63.TabIndex = 20;
            this.label63.Text = "°";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(236, 190);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(60, 13);
            this.label22.TabIndex = 21;
            this.label22.Text = "±180";
            // 
            // standoff
            // 
            this.standoff.AutoSize = true;
            this.standoff.Location = new System.Drawing.Point(12, 222);
            this.standoff.Name = "standoff";
            this.standoff.Size = new System.Drawing.Size(90, 13);
            this.standoff.TabIndex = 22;
            this.standoff.Text = "Stand-off";
            this.standoff.Visible = false;
            // 
            // EleDelta
            // 
            this.EleDelta.Location = new System.Drawing.Point(110, 219);
            this.EleDelta.Name = "EleDelta";
            this.EleDelta.Size = new System.Drawing.Size(80, 20);
            this.EleDelta.TabIndex = 23;
            this.EleDelta.Visible = false;
            this.EleDelta.TextChanged += new System.EventHandler(this.EleDelta_TextChanged_1);
            // 
            // eledegree
            // 
            this.eledegree.AutoSize = true;
            this.eledegree.Location = new System.Drawing.Point(198, 222);
            this.eledegree.Name = "eledegree";
            this.eledegree.Size = new System.Drawing.Size(30, 13);
            this.eledegree.TabIndex = 24;
            this.eledegree.Text = "°";
            this.eledegree.Visible = false;
            // 
            // btnEleSave
            // 
            this.btnEleSave.Location = new System.Drawing.Point(12, 248);
            this.btnEleSave.Name = "btnEleSave";
            this.btnEleSave.Size = new System.Drawing.Size(100, 26);
            this.btnEleSave.TabIndex = 25;
            this.btnEleSave.Text = "Save";
            this.btnEleSave.UseVisualStyleBackColor = true;
            this.btnEleSave.Click += new System.EventHandler(this.btnEleSave_Click);
            // 
            // btnEleHome
            // 
            this.btnEleHome.Location = new System.Drawing.Point(120, 248);
            this.btnEleHome.Name = "btnEleHome";
            this.btnEleHome.Size = new System.Drawing.Size(100, 26);
            this.btnEleHome.TabIndex = 26;
            this.btnEleHome.Text = "Home";
            this.btnEleHome.UseVisualStyleBackColor = true;
            this.btnEleHome.Visible = false;
            this.btnEleHome.Click += new System.EventHandler(this.btnEleHome_Click_1);
            // 
            // btnpreset
            // 
            this.btnpreset.Location = new System.Drawing.Point(10, 310);
            this.btnpreset.Name = "btnpreset";
            this.btnpreset.Size = new System.Drawing.Size(100, 26);
            this.btnpreset.TabIndex = 2;
            this.btnpreset.Text = "Preset";
            this.btnpreset.UseVisualStyleBackColor = true;
            this.btnpreset.Click += new System.EventHandler(this.btnpreset_Click);
            // 
            // btnsummary
            // 
            this.btnsummary.Location = new System.Drawing.Point(118, 310);
            this.btnsummary.Name = "btnsummary";
            this.btnsummary.Size = new System.Drawing.Size(100, 26);
            this.btnsummary.TabIndex = 3;
            this.btnsummary.Text = "Summary";
            this.btnsummary.UseVisualStyleBackColor = true;
            this.btnsummary.Click += new System.EventHandler(this.btnsummary_Click);
            // 
            // panel_HomePanel
            // 
            this.panel_HomePanel.Controls.Add(this.label55);
            this.panel_HomePanel.Controls.Add(this.btnaxis_1_Rename);
            this.panel_HomePanel.Controls.Add(this.PositionerSerial);
            this.panel_HomePanel.Controls.Add(this.label54);
            this.panel_HomePanel.Controls.Add(this.homeElevationGB);
            this.panel_HomePanel.Controls.Add(this.groupBox5);
            this.panel_HomePanel.Location = new System.Drawing.Point(12, 84);
            this.panel_HomePanel.Name = "panel_HomePanel";
            this.panel_HomePanel.Size = new System.Drawing.Size(970, 290);
            this.panel_HomePanel.TabIndex = 24;
            this.panel_HomePanel.Visible = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label53);
            this.groupBox5.Controls.Add(this.btnAziStop);
            this.groupBox5.Controls.Add(this.btnAziRight);
            this.groupBox5.Controls.Add(this.btnAziLeft);
            this.groupBox5.Controls.Add(this.label45);
            this.groupBox5.Controls.Add(this.btnAzideterminedHome);
            this.groupBox5.Controls.Add(this.label44);
            this.groupBox5.Controls.Add(this.azideterminedDelta);
            this.groupBox5.Controls.Add(this.label47);
            this.groupBox5.Controls.Add(this.label52);
            this.groupBox5.Controls.Add(this.label43);
            this.groupBox5.Controls.Add(this.aziInclinometer);
            this.groupBox5.Controls.Add(this.label46);
            this.groupBox5.Controls.Add(this.btnAziFactoryHome);
            this.groupBox5.Controls.Add(this.label49);
            this.groupBox5.Controls.Add(this.btnAzimuthFactory);
            this.groupBox5.Controls.Add(this.label48);
            this.groupBox5.Location = new System.Drawing.Point(10, 10);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(470, 230);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.Text = "Azimuth";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(12, 30);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(90, 13);
            this.label48.TabIndex = 0;
            this.label48.Text = "Settings";
            // 
            // btnAzimuthFactory
            // 
            this.btnAzimuthFactory.Location = new System.Drawing.Point(110, 24);
            this.btnAzimuthFactory.Name = "btnAzimuthFactory";
            this.btnAzimuthFactory.Size = new System.Drawing.Size(130, 26);
            this.btnAzimuthFactory.TabIndex = 1;
            this.btnAzimuthFactory.Text = "Factory settings";
            this.btnAzimuthFactory.UseVisualStyleBackColor = true;
            this.btnAzimuthFactory.Click += new System.EventHandler(this.btnAzimuthFactory_Click);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(12, 62);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(90, 13);
            this.label49.TabIndex = 2;
            this.label49.Text = "Homing";
            // 
            // btnAziFactoryHome
            // 
            this.btnAziFactoryHome.Location = new System.Drawing.Point(110, 56);
            this.btnAziFactoryHome.Name = "btnAziFactoryHome";
            this.btnAziFactoryHome.Size = new System.Drawing.Size(130, 26);
            this.btnAziFactoryHome.TabIndex = 3;
            this.btnAziFactoryHome.Text = "Factory home";
            this.btnAziFactoryHome.UseVisualStyleBackColor = true;
            this.btnAziFactoryHome.Click += new System.EventHandler(this.btnAziFactoryHome_Click);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(12, 94);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(90, 13);
            this.label46.TabIndex = 4;
            this.label46.Text = "Inclinometer";
            // 
            // aziInclinometer
            // 
            this.aziInclinometer.Location = new System.Drawing.Point(110, 91);
            this.aziInclinometer.Name = "aziInclinometer";
            this.aziInclinometer.Size = new System.Drawing.Size(80, 20);
            this.aziInclinometer.TabIndex = 5;
            this.aziInclinometer.TextChanged += new System.EventHandler(this.aziInclinometer_TextChanged);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(198, 94);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(30, 13);
            this.label43.TabIndex = 6;
            this.label43.Text = "°";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(236, 94);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(110, 13);
            this.label52.TabIndex = 7;
            this.label52.Text = "Stand-off follows";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(12, 126);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(90, 13);
            this.label47.TabIndex = 8;
            this.label47.Text = "Stand-off";
            // 
            // azideterminedDelta
            // 
            this.azideterminedDelta.Location = new System.Drawing.Point(110, 123);
            this.azideterminedDelta.Name = "azideterminedDelta";
            this.azideterminedDelta.Size = new System.Drawing.Size(80, 20);
            this.azideterminedDelta.TabIndex = 9;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(198, 126);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(30, 13);
            this.label44.TabIndex = 10;
            this.label44.Text = "°";
            // 
            // btnAzideterminedHome
            // 
            this.btnAzideterminedHome.Location = new System.Drawing.Point(236, 120);
            this.btnAzideterminedHome.Name = "btnAzideterminedHome";
            this.btnAzideterminedHome.Size = new System.Drawing.Size(100, 26);
            this.btnAzideterminedHome.TabIndex = 11;
            this.btnAzideterminedHome.Text = "Home";
            this.btnAzideterminedHome.UseVisualStyleBackColor = true;
            this.btnAzideterminedHome.Click += new System.EventHandler(this.btnAzideterminedHome_Click);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(12, 158);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(90, 13);
            this.label45.TabIndex = 12;
            this.label45.Text = "Jog";
            // 
            // btnAziLeft
            // 
            this.btnAziLeft.Location = new System.Drawing.Point(110, 152);
            this.btnAziLeft.Name = "btnAziLeft";
            this.btnAziLeft.Size = new System.Drawing.Size(80, 26);
            this.btnAziLeft.TabIndex = 13;
            this.btnAziLeft.Text = "Left";
            this.btnAziLeft.UseVisualStyleBackColor = true;
            this.btnAziLeft.Click += new System.EventHandler(this.btnAziLeft_Click);
            // 
            // btnAziRight
            // 
            this.btnAziRight.Location = new System.Drawing.Point(198, 152);
            this.btnAziRight.Name = "btnAziRight";
            this.btnAziRight.Size = new System.Drawing.Size(80, 26);
            this.btnAziRight.TabIndex = 14;
            this.btnAziRight.Text = "Right";
            this.btnAziRight.UseVisualStyleBackColor = true;
            this.btnAziRight.Click += new System.EventHandler(this.btnAziRight_Click);
            // 
            // btnAziStop
            // 
            this.btnAziStop.Location = new System.Drawing.Point(286, 152);
            this.btnAziStop.Name = "btnAziStop";
            this.btnAziStop.Size = new System.Drawing.Size(80, 26);
            this.btnAziStop.TabIndex = 15;
            this.btnAziStop.Text = "Stop";
            this.btnAziStop.UseVisualStyleBackColor = true;
            this.btnAziStop.Click += new System.EventHandler(this.btnAziStop_Click);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(12, 190);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(120, 13);
            this.label53.TabIndex = 16;
            this.label53.Text = "Azimuth axis";
            // 
            // homeElevationGB
            // 
            this.homeElevationGB.Controls.Add(this.label56);
            this.homeElevationGB.Controls.Add(this.btnElevationStop);
            this.homeElevationGB.Controls.Add(this.btnElevationLeft);
            this.homeElevationGB.Controls.Add(this.btnEleLeft);
            this.homeElevationGB.Controls.Add(this.label57);
            this.homeElevationGB.Controls.Add(this.btnEledeterminedHome);
            this.homeElevationGB.Controls.Add(this.label42);
            this.homeElevationGB.Controls.Add(this.eledetermineddelta);
            this.homeElevationGB.Controls.Add(this.label39);
            this.homeElevationGB.Controls.Add(this.label40);
            this.homeElevationGB.Controls.Add(this.label41);
            this.homeElevationGB.Controls.Add(this.EleInclinometer);
            this.homeElevationGB.Controls.Add(this.laaabl);
            this.homeElevationGB.Controls.Add(this.btnEleFactoryHome);
            this.homeElevationGB.Controls.Add(this.label38);
            this.homeElevationGB.Controls.Add(this.btnElevationFactory);
            this.homeElevationGB.Controls.Add(this.labl);
            this.homeElevationGB.Location = new System.Drawing.Point(490, 10);
            this.homeElevationGB.Name = "homeElevationGB";
            this.homeElevationGB.Size = new System.Drawing.Size(470, 230);
            this.homeElevationGB.TabIndex = 1;
            this.homeElevationGB.Text = "Elevation";
            // 
            // labl
            // 
            this.labl.AutoSize = true;
            this.labl.Location = new System.Drawing.Point(12, 30);
            this.labl.Name = "labl";
            this.labl.Size = new System.Drawing.Size(90, 13);
            this.labl.TabIndex = 0;
            this.labl.Text = "Settings";
            // 
            // btnElevationFactory
            // 
            this.btnElevationFactory.Location = new System.Drawing.Point(110, 24);
            this.btnElevationFactory.Name = "btnElevationFactory";
            this.btnElevationFactory.Size = new System.Drawing.Size(130, 26);
            this.btnElevationFactory.TabIndex = 1;
            this.btnElevationFactory.Text = "Factory settings";
            this.btnElevationFactory.UseVisualStyleBackColor = true;
            this.btnElevationFactory.Click += new System.EventHandler(this.btnElevationFactory_Click);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(12, 62);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(90, 13);
            this.label38.TabIndex = 2;
            this.label38.Text = "Homing";
            // 
            // btnEleFactoryHome
            // 
            this.btnEleFactoryHome.Location = new System.Drawing.Point(110, 56);
            this.btnEleFactoryHome.Name = "btnEleFactoryHome";
            this.btnEleFactoryHome.Size = new System.Drawing.Size(130, 26);
            this.btnEleFactoryHome.TabIndex = 3;
            this.btnEleFactoryHome.Text = "Factory home";
            this.btnEleFactoryHome.UseVisualStyleBackColor = true;
            this.btnEleFactoryHome.Click += new System.EventHandler(this.btnEleFactoryHome_Click);
            // 
            // laaabl
            // 
            this.laaabl.AutoSize = true;
            this.laaabl.Location = new System.Drawing.Point(12, 94);
            this.laaabl.Name = "laaabl";
            this.laaabl.Size = new System.Drawing.Size(90, 13);
            this.laaabl.TabIndex = 4;
            this.laaabl.Text = "Inclinometer";
            // 
            // EleInclinometer
            // 
            this.EleInclinometer.Location = new System.Drawing.Point(110, 91);
            this.EleInclinometer.Name = "EleInclinometer";
            this.EleInclinometer.Size = new System.Drawing.Size(80, 20);
            this.EleInclinometer.TabIndex = 5;
            this.EleInclinometer.TextChanged += new System.EventHandler(this.EleInclinometer_TextChanged);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(198, 94);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(30, 13);
            this.label41.TabIndex = 6;
            this.label41.Text = "°";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(236, 94);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(110, 13);
            this.label40.TabIndex = 7;
            this.label40.Text = "Stand-off follows";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(12, 126);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(90, 13);
            this.label39.TabIndex = 8;
            this.label39.Text = "Stand-off";
            // 
            // eledetermineddelta
            // 
            this.eledetermineddelta.Location = new System.Drawing.Point(110, 123);
            this.eledetermineddelta.Name = "eledetermineddelta";
            this.eledetermineddelta.Size = new System.Drawing.Size(80, 20);
            this.eledetermineddelta.TabIndex = 9;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(198, 126);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(30, 13);
            this.label42.TabIndex = 10;
            this.label42.Text = "°";
            // 
            // btnEledeterminedHome
            // 
            this.btnEledeterminedHome.Location = new System.Drawing.Point(236, 120);
            this.btnEledeterminedHome.Name = "btnEledeterminedHome";
            this.btnEledeterminedHome.Size = new System.Drawing.Size(100, 26);
            this.btnEledeterminedHome.TabIndex = 11;
            this.btnEledeterminedHome.Text = "Home";
            this.btnEledeterminedHome.UseVisualStyleBackColor = true;
            this.btnEledeterminedHome.Click += new System.EventHandler(this.btnEledeterminedHome_Click);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(12, 158);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(90, 13);
            this.label57.TabIndex = 12;
            this.label57.Text = "Jog";
            // 
            // btnEleLeft
            // 
            this.btnEleLeft.Location = new System.Drawing.Point(110, 152);
            this.btnEleLeft.Name = "btnEleLeft";
            this.btnEleLeft.Size = new System.Drawing.Size(80, 26);
            this.btnEleLeft.TabIndex = 13;
            this.btnEleLeft.Text = "Left";
            this.btnEleLeft.UseVisualStyleBackColor = true;
            this.btnEleLeft.Click += new System.EventHandler(this.btnEleLeft_Click);
            // 
            // btnElevationLeft
            // 
            this.btnElevationLeft.Location = new System.Drawing.Point(198, 152);
            this.btnElevationLeft.Name = "btnElevationLeft";
            this.btnElevationLeft.Size = new System.Drawing.Size(80, 26);
            this.btnElevationLeft.TabIndex = 14;
            this.btnElevationLeft.Text = "Right";
            this.btnElevationLeft.UseVisualStyleBackColor = true;
            this.btnElevationLeft.Click += new System.EventHandler(this.btnElevationLeft_Click);
            // 
            // btnElevationStop
            // 
            this.btnElevationStop.Location = new System.Drawing.Point(286, 152);
            this.btnElevationStop.Name = "btnElevationStop";
            this.btnElevationStop.Size = new System.Drawing.Size(80, 26);
            this.btnElevationStop.TabIndex = 15;
            this.btnElevationStop.Text = "Stop";
            this.btnElevationStop.UseVisualStyleBackColor = true;
            this.btnElevationStop.Click += new System.EventHandler(this.btnElevationStop_Click);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(12, 190);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(120, 13);
            this.label56.TabIndex = 16;
            this.label56.Text = "Elevation axis";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(10, 256);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(110, 13);
            this.label54.TabIndex = 2;
            this.label54.Text = "Positioner serial";
            // 
            // PositionerSerial
            // 
            this.PositionerSerial.Location = new System.Drawing.Point(128, 253);
            this.PositionerSerial.Name = "PositionerSerial";
            this.PositionerSerial.Size = new System.Drawing.Size(80, 20);
            this.PositionerSerial.TabIndex = 3;
            this.PositionerSerial.TextChanged += new System.EventHandler(this.PositionerSerial_TextChanged);
            // 
            // btnaxis_1_Rename
            // 
            this.btnaxis_1_Rename.Location = new System.Drawing.Point(216, 250);
            this.btnaxis_1_Rename.Name = "btnaxis_1_Rename";
            this.btnaxis_1_Rename.Size = new System.Drawing.Size(100, 26);
            this.btnaxis_1_Rename.TabIndex = 4;
            this.btnaxis_1_Rename.Text = "Rename";
            this.btnaxis_1_Rename.UseVisualStyleBackColor = true;
            this.btnaxis_1_Rename.Click += new System.EventHandler(this.btnaxis_1_Rename_Click);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(324, 256);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(80, 13);
            this.label55.TabIndex = 5;
            this.label55.Text = "six digits";
            // 
            // Home
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 480);
            this.Controls.Add(this.panel_HomePanel);
            this.Controls.Add(this.panel_SettingPanel);
            this.Controls.Add(this.panel_ControlPanel);
            this.Controls.Add(this.errorCode_Elev);
            this.Controls.Add(this.Ele_error);
            this.Controls.Add(this.errorCode_Azi);
            this.Controls.Add(this.azi_error);
            this.Controls.Add(this.ErrorIdenticator);
            this.Controls.Add(this.errorImage);
            this.Controls.Add(this.AxisSerialnumber);
            this.Controls.Add(this.serialnumber);
            this.Controls.Add(this.softwareVersion2);
            this.Controls.Add(this.softwareVersion1);
            this.Controls.Add(this.serverTxt);
            this.Controls.Add(this.Redserver);
            this.Controls.Add(this.Greenserver);
            this.Controls.Add(this.btngotocontrol);
            this.Controls.Add(this.btngotoSetting);
            this.Controls.Add(this.btnlogout);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnPassword);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.btnUsername);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.pictureBox1);
            this.Name = "Home";
            this.Text = "Positioner control";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Redserver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Greenserver)).EndInit();
            this.Azimuth.ResumeLayout(false);
            this.Azimuth.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel_ControlPanel.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel_SettingPanel.ResumeLayout(false);
            this.panel_SettingPanel.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel_HomePanel.ResumeLayout(false);
            this.panel_HomePanel.PerformLayout();
            this.homeElevationGB.ResumeLayout(false);
            this.homeElevationGB.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
