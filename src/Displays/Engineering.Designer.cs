using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks;

namespace SupervisionTool.Displays
{
    public partial class Engineering
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rctTitle = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.lblMainTitle = new System.Windows.Forms.Label();
            this.lblAutomaticWatch = new System.Windows.Forms.Label();
            this.plAutomaticOverwatchSetting = new System.Windows.Forms.Panel();
            this.lblLineType = new System.Windows.Forms.Label();
            this.grpLineWatchType = new System.Windows.Forms.GroupBox();
            this.rbLineFixedTimeWatch = new SupervisionTool.Controls.BaseRadioButton();
            this.cmbLineWatchStartDay = new SupervisionTool.Controls.BaseComboBox();
            this.cmbLineWatchStartHour = new SupervisionTool.Controls.BaseComboBox();
            this.lblLineStartHour = new System.Windows.Forms.Label();
            this.cmbLineWatchStartMinute = new SupervisionTool.Controls.BaseComboBox();
            this.lblLineStartMinute = new System.Windows.Forms.Label();
            this.lblLineFixedTimeDirections = new System.Windows.Forms.Label();
            this.rbLineCycleWatch = new SupervisionTool.Controls.BaseRadioButton();
            this.cmbLineCycleWatchMinute = new SupervisionTool.Controls.BaseComboBox();
            this.lblLineCycleDirections = new System.Windows.Forms.Label();
            this.rbLineUnAutomaticWatch = new SupervisionTool.Controls.BaseRadioButton();
            this.lblTroubleType = new System.Windows.Forms.Label();
            this.grpTroubleWatchType = new System.Windows.Forms.GroupBox();
            this.rbTroubleFixedTimeWatch = new SupervisionTool.Controls.BaseRadioButton();
            this.cmbTroubleWatchStartDay = new SupervisionTool.Controls.BaseComboBox();
            this.cmbTroubleWatchStartHour = new SupervisionTool.Controls.BaseComboBox();
            this.lblTroubleStartHour = new System.Windows.Forms.Label();
            this.cmbTroubleWatchStartMinute = new SupervisionTool.Controls.BaseComboBox();
            this.lblTroubleStartMinute = new System.Windows.Forms.Label();
            this.lblTroubleFixedTimeDirections = new System.Windows.Forms.Label();
            this.rbTroubleCycleWatch = new SupervisionTool.Controls.BaseRadioButton();
            this.cmbTroubleCycleWatchMinute = new SupervisionTool.Controls.BaseComboBox();
            this.lblTroubleCycleDirections = new System.Windows.Forms.Label();
            this.rbTroubleUnAutomaticWatch = new SupervisionTool.Controls.BaseRadioButton();
            this.lblWatchResultPopup = new System.Windows.Forms.Label();
            this.plShowPopup = new System.Windows.Forms.Panel();
            this.lblPopupType = new System.Windows.Forms.Label();
            this.grpPopupShow = new System.Windows.Forms.GroupBox();
            this.rbPopupShow = new SupervisionTool.Controls.BaseRadioButton();
            this.rbPopupUnShow = new SupervisionTool.Controls.BaseRadioButton();
            this.lblMailSendTitle = new System.Windows.Forms.Label();
            this.plResultMailSend = new System.Windows.Forms.Panel();
            this.lblMailSendType = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rbMailSend = new SupervisionTool.Controls.BaseRadioButton();
            this.rbMailNoSend = new SupervisionTool.Controls.BaseRadioButton();
            this.lblMailTitle = new System.Windows.Forms.Label();
            this.plMailSetting = new System.Windows.Forms.Panel();
            this.lblMailServer = new System.Windows.Forms.Label();
            this.lblMailServerName = new System.Windows.Forms.Label();
            this.txtSMTPServerName = new SupervisionTool.Controls.BaseTextBox();
            this.lblMailServerNameRange = new System.Windows.Forms.Label();
            this.lblMailServerPortNo = new System.Windows.Forms.Label();
            this.txtSMTPServerPortNo = new SupervisionTool.Controls.BaseTextBox();
            this.lblMailServerPortNoRange = new System.Windows.Forms.Label();
            this.lblMailServerEncode = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbSmtpCryptNot = new SupervisionTool.Controls.BaseRadioButton();
            this.rbSmtpCryptTls = new SupervisionTool.Controls.BaseRadioButton();
            this.rbSmtpCryptStartTls = new SupervisionTool.Controls.BaseRadioButton();
            this.lblMailAuthenSetting = new System.Windows.Forms.Label();
            this.lblMailAuthenSmtp = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbSmtpAuthOn = new SupervisionTool.Controls.BaseRadioButton();
            this.rbSmtpAuthOff = new SupervisionTool.Controls.BaseRadioButton();
            this.lblMailAuthenMode = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbSmtpAuthModeLogin = new SupervisionTool.Controls.BaseRadioButton();
            this.rbSmtpAuthModeCram = new SupervisionTool.Controls.BaseRadioButton();
            this.lblMailAuthenId = new System.Windows.Forms.Label();
            this.txtSMTPAuthID = new SupervisionTool.Controls.BaseTextBox();
            this.lblAuthIDRange = new System.Windows.Forms.Label();
            this.lblMailAuthenPassword = new System.Windows.Forms.Label();
            this.txtSMTPAuthPassword = new SupervisionTool.Controls.BaseTextBox();
            this.lblAuthPasswordRange = new System.Windows.Forms.Label();
            this.lblMailSubmitAdd = new System.Windows.Forms.Label();
            this.lblMailSubmitAdd1 = new System.Windows.Forms.Label();
            this.txtSMTPDstEmailAddr1 = new SupervisionTool.Controls.BaseTextBox();
            this.lblDstEmailAddrRange1 = new System.Windows.Forms.Label();
            this.lblMailSubmitAdd2 = new System.Windows.Forms.Label();
            this.txtSMTPDstEmailAddr2 = new SupervisionTool.Controls.BaseTextBox();
            this.lblDstEmailAddrRange2 = new System.Windows.Forms.Label();
            this.lblMailSubmitAdd3 = new System.Windows.Forms.Label();
            this.txtSMTPDstEmailAddr3 = new SupervisionTool.Controls.BaseTextBox();
            this.lblDstEmailAddrRange3 = new System.Windows.Forms.Label();
            this.lblMailSubmitAddAdmin = new System.Windows.Forms.Label();
            this.txtSMTPManagerEmailAddr = new SupervisionTool.Controls.BaseTextBox();
            this.lblManagerEmailAddrRange = new System.Windows.Forms.Label();
            this.lblAddressAdminRange = new System.Windows.Forms.Label();
            this.lblMailSubmitTrigger = new System.Windows.Forms.Label();
            this.lblMailSubmitTriggerTitle1 = new System.Windows.Forms.Label();
            this.lblMailSubmitTriggerTitle2 = new System.Windows.Forms.Label();
            this.lblMailSubmitTriggerAddress = new System.Windows.Forms.Label();
            this.lblMailSubmitTriggerTitle3 = new System.Windows.Forms.Label();
            this.lblMailSendLineNormal = new System.Windows.Forms.Label();
            this.cmbLineNormal1 = new SupervisionTool.Controls.BaseComboBox();
            this.cmbLineNormal2 = new SupervisionTool.Controls.BaseComboBox();
            this.cmbLineNormal3 = new SupervisionTool.Controls.BaseComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblMailSendLineAbnormal = new System.Windows.Forms.Label();
            this.cmbLineAbnormal1 = new SupervisionTool.Controls.BaseComboBox();
            this.cmbLineAbnormal2 = new SupervisionTool.Controls.BaseComboBox();
            this.cmbLineAbnormal3 = new SupervisionTool.Controls.BaseComboBox();
            this.lblSendTriggerLineAbnormalRange = new System.Windows.Forms.Label();
            this.lblMailSendTroubleNormal = new System.Windows.Forms.Label();
            this.cmbTroubleNormal1 = new SupervisionTool.Controls.BaseComboBox();
            this.cmbTroubleNormal2 = new SupervisionTool.Controls.BaseComboBox();
            this.cmbTroubleNormal3 = new SupervisionTool.Controls.BaseComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lblMailSendTroubleAbnormal = new System.Windows.Forms.Label();
            this.cmbTroubleAbnormal1 = new SupervisionTool.Controls.BaseComboBox();
            this.cmbTroubleAbnormal2 = new SupervisionTool.Controls.BaseComboBox();
            this.cmbTroubleAbnormal3 = new SupervisionTool.Controls.BaseComboBox();
            this.lblSendTriggerTroubleAbnormalRange = new System.Windows.Forms.Label();
            this.lblMailSubmitTriggerName = new System.Windows.Forms.Label();
            this.lblMailSubmitTriggerSubject = new System.Windows.Forms.Label();
            this.lblMailTitleLineNormal = new System.Windows.Forms.Label();
            this.txtSMTPLineTitleNormal = new SupervisionTool.Controls.BaseTextBox();
            this.lblSendTriggerNameLineRange = new System.Windows.Forms.Label();
            this.lblMailTitleLineAbnormal = new System.Windows.Forms.Label();
            this.txtSMTPLineTitleAbnormal = new SupervisionTool.Controls.BaseTextBox();
            this.lblSendTriggerNameLineAbnormalRange = new System.Windows.Forms.Label();
            this.lblMailTitleTroubleNormal = new System.Windows.Forms.Label();
            this.txtSMTPTroubleTitleNormal = new SupervisionTool.Controls.BaseTextBox();
            this.lblSendTriggerNameTroubleRange = new System.Windows.Forms.Label();
            this.lblMailTitleTroubleAbnormal = new System.Windows.Forms.Label();
            this.txtSMTPTroubleTitleAbnormal = new SupervisionTool.Controls.BaseTextBox();
            this.lblSendTriggerNameTroubleAbnormalRange = new System.Windows.Forms.Label();
            this.lblSendTriggerLineRange = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblMailServerNameRangeAst1 = new System.Windows.Forms.Label();
            this.lblMailTest = new System.Windows.Forms.Label();
            this.btnMailSend = new System.Windows.Forms.Button();
            this.btnRegisterSetting = new System.Windows.Forms.Button();
            this.btnMainReturn = new System.Windows.Forms.Button();
            this.lblSpace = new System.Windows.Forms.Label();
            this.plAutomaticOverwatchSetting.SuspendLayout();
            this.grpLineWatchType.SuspendLayout();
            this.grpTroubleWatchType.SuspendLayout();
            this.plShowPopup.SuspendLayout();
            this.grpPopupShow.SuspendLayout();
            this.plResultMailSend.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.plMailSetting.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // rctTitle
            // 
            this.rctTitle.BorderColor = System.Drawing.Color.DarkOrange;
            this.rctTitle.BorderWidth = 2;
            this.rctTitle.Location = new System.Drawing.Point(13, 10);
            this.rctTitle.Name = "rctTitle";
            this.rctTitle.Size = new System.Drawing.Size(960, 45);
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rctTitle});
            this.shapeContainer1.Size = new System.Drawing.Size(990, 1530);
            this.shapeContainer1.TabIndex = 12;
            this.shapeContainer1.TabStop = false;
            // 
            // lblMainTitle
            // 
            this.lblMainTitle.Location = new System.Drawing.Point(14, 11);
            this.lblMainTitle.Name = "lblMainTitle";
            this.lblMainTitle.Size = new System.Drawing.Size(958, 43);
            this.lblMainTitle.TabIndex = 0;
            this.lblMainTitle.Text = "Environment settings";
            this.lblMainTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAutomaticWatch
            // 
            this.lblAutomaticWatch.AutoSize = true;
            this.lblAutomaticWatch.Location = new System.Drawing.Point(13, 70);
            this.lblAutomaticWatch.Name = "lblAutomaticWatch";
            this.lblAutomaticWatch.Size = new System.Drawing.Size(119, 15);
            this.lblAutomaticWatch.TabIndex = 1;
            this.lblAutomaticWatch.Text = "Automatic watch";
            // 
            // plAutomaticOverwatchSetting
            // 
            this.plAutomaticOverwatchSetting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plAutomaticOverwatchSetting.Controls.Add(this.lblLineType);
            this.plAutomaticOverwatchSetting.Controls.Add(this.grpLineWatchType);
            this.plAutomaticOverwatchSetting.Controls.Add(this.lblTroubleType);
            this.plAutomaticOverwatchSetting.Controls.Add(this.grpTroubleWatchType);
            this.plAutomaticOverwatchSetting.Location = new System.Drawing.Point(13, 92);
            this.plAutomaticOverwatchSetting.Name = "plAutomaticOverwatchSetting";
            this.plAutomaticOverwatchSetting.Size = new System.Drawing.Size(960, 252);
            this.plAutomaticOverwatchSetting.TabIndex = 2;
            // 
            // lblLineType
            // 
            this.lblLineType.AutoSize = true;
            this.lblLineType.Location = new System.Drawing.Point(10, 8);
            this.lblLineType.Name = "lblLineType";
            this.lblLineType.Size = new System.Drawing.Size(70, 12);
            this.lblLineType.TabIndex = 0;
            this.lblLineType.Text = "Line watch";
            // 
            // grpLineWatchType
            // 
            this.grpLineWatchType.Controls.Add(this.rbLineFixedTimeWatch);
            this.grpLineWatchType.Controls.Add(this.cmbLineWatchStartDay);
            this.grpLineWatchType.Controls.Add(this.cmbLineWatchStartHour);
            this.grpLineWatchType.Controls.Add(this.lblLineStartHour);
            this.grpLineWatchType.Controls.Add(this.cmbLineWatchStartMinute);
            this.grpLineWatchType.Controls.Add(this.lblLineStartMinute);
            this.grpLineWatchType.Controls.Add(this.lblLineFixedTimeDirections);
            this.grpLineWatchType.Controls.Add(this.rbLineCycleWatch);
            this.grpLineWatchType.Controls.Add(this.cmbLineCycleWatchMinute);
            this.grpLineWatchType.Controls.Add(this.lblLineCycleDirections);
            this.grpLineWatchType.Controls.Add(this.rbLineUnAutomaticWatch);
            this.grpLineWatchType.Location = new System.Drawing.Point(20, 26);
            this.grpLineWatchType.Name = "grpLineWatchType";
            this.grpLineWatchType.Size = new System.Drawing.Size(925, 100);
            this.grpLineWatchType.TabIndex = 1;
            this.grpLineWatchType.TabStop = false;
            // 
            // rbLineFixedTimeWatch
            // 
            this.rbLineFixedTimeWatch.AutoSize = true;
            this.rbLineFixedTimeWatch.KeyName = "";
            this.rbLineFixedTimeWatch.Location = new System.Drawing.Point(12, 18);
            this.rbLineFixedTimeWatch.Name = "rbLineFixedTimeWatch";
            this.rbLineFixedTimeWatch.Size = new System.Drawing.Size(150, 16);
            this.rbLineFixedTimeWatch.TabIndex = 0;
            this.rbLineFixedTimeWatch.TabStop = true;
            this.rbLineFixedTimeWatch.Text = "Watch at a fixed time";
            this.rbLineFixedTimeWatch.UseVisualStyleBackColor = true;
            // 
            // cmbLineWatchStartDay
            // 
            this.cmbLineWatchStartDay.FormattingEnabled = true;
            this.cmbLineWatchStartDay.KeyName = "";
            this.cmbLineWatchStartDay.Location = new System.Drawing.Point(260, 15);
            this.cmbLineWatchStartDay.Name = "cmbLineWatchStartDay";
            this.cmbLineWatchStartDay.Size = new System.Drawing.Size(110, 20);
            this.cmbLineWatchStartDay.TabIndex = 1;
            // 
            // cmbLineWatchStartHour
            // 
            this.cmbLineWatchStartHour.FormattingEnabled = true;
            this.cmbLineWatchStartHour.KeyName = "";
            this.cmbLineWatchStartHour.Location = new System.Drawing.Point(380, 15);
            this.cmbLineWatchStartHour.Name = "cmbLineWatchStartHour";
            this.cmbLineWatchStartHour.Size = new System.Drawing.Size(50, 20);
            this.cmbLineWatchStartHour.TabIndex = 2;
            // 
            // lblLineStartHour
            // 
            this.lblLineStartHour.AutoSize = true;
            this.lblLineStartHour.Location = new System.Drawing.Point(433, 19);
            this.lblLineStartHour.Name = "lblLineStartHour";
            this.lblLineStartHour.Size = new System.Drawing.Size(30, 12);
            this.lblLineStartHour.TabIndex = 3;
            this.lblLineStartHour.Text = "h";
            // 
            // cmbLineWatchStartMinute
            // 
            this.cmbLineWatchStartMinute.FormattingEnabled = true;
            this.cmbLineWatchStartMinute.KeyName = "";
            this.cmbLineWatchStartMinute.Location = new System.Drawing.Point(470, 15);
            this.cmbLineWatchStartMinute.Name = "cmbLineWatchStartMinute";
            this.cmbLineWatchStartMinute.Size = new System.Drawing.Size(50, 20);
            this.cmbLineWatchStartMinute.TabIndex = 4;
            // 
            // lblLineStartMinute
            // 
            this.lblLineStartMinute.AutoSize = true;
            this.lblLineStartMinute.Location = new System.Drawing.Point(523, 19);
            this.lblLineStartMinute.Name = "lblLineStartMinute";
            this.lblLineStartMinute.Size = new System.Drawing.Size(30, 12);
            this.lblLineStartMinute.TabIndex = 5;
            this.lblLineStartMinute.Text = "min";
            // 
            // lblLineFixedTimeDirections
            // 
            this.lblLineFixedTimeDirections.AutoSize = true;
            this.lblLineFixedTimeDirections.Location = new System.Drawing.Point(570, 19);
            this.lblLineFixedTimeDirections.Name = "lblLineFixedTimeDirections";
            this.lblLineFixedTimeDirections.Size = new System.Drawing.Size(200, 12);
            this.lblLineFixedTimeDirections.TabIndex = 6;
            this.lblLineFixedTimeDirections.Text = "Watches on the day and time set";
            // 
            // rbLineCycleWatch
            // 
            this.rbLineCycleWatch.AutoSize = true;
            this.rbLineCycleWatch.KeyName = "";
            this.rbLineCycleWatch.Location = new System.Drawing.Point(12, 45);
            this.rbLineCycleWatch.Name = "rbLineCycleWatch";
            this.rbLineCycleWatch.Size = new System.Drawing.Size(150, 16);
            this.rbLineCycleWatch.TabIndex = 7;
            this.rbLineCycleWatch.TabStop = true;
            this.rbLineCycleWatch.Text = "Watch on a cycle";
            this.rbLineCycleWatch.UseVisualStyleBackColor = true;
            // 
            // cmbLineCycleWatchMinute
            // 
            this.cmbLineCycleWatchMinute.FormattingEnabled = true;
            this.cmbLineCycleWatchMinute.KeyName = "";
            this.cmbLineCycleWatchMinute.Location = new System.Drawing.Point(260, 42);
            this.cmbLineCycleWatchMinute.Name = "cmbLineCycleWatchMinute";
            this.cmbLineCycleWatchMinute.Size = new System.Drawing.Size(110, 20);
            this.cmbLineCycleWatchMinute.TabIndex = 8;
            // 
            // lblLineCycleDirections
            // 
            this.lblLineCycleDirections.AutoSize = true;
            this.lblLineCycleDirections.Location = new System.Drawing.Point(380, 46);
            this.lblLineCycleDirections.Name = "lblLineCycleDirections";
            this.lblLineCycleDirections.Size = new System.Drawing.Size(200, 12);
            this.lblLineCycleDirections.TabIndex = 9;
            this.lblLineCycleDirections.Text = "Watches every cycle set";
            // 
            // rbLineUnAutomaticWatch
            // 
            this.rbLineUnAutomaticWatch.AutoSize = true;
            this.rbLineUnAutomaticWatch.KeyName = "";
            this.rbLineUnAutomaticWatch.Location = new System.Drawing.Point(12, 72);
            this.rbLineUnAutomaticWatch.Name = "rbLineUnAutomaticWatch";
            this.rbLineUnAutomaticWatch.Size = new System.Drawing.Size(150, 16);
            this.rbLineUnAutomaticWatch.TabIndex = 10;
            this.rbLineUnAutomaticWatch.TabStop = true;
            this.rbLineUnAutomaticWatch.Text = "No automatic watch";
            this.rbLineUnAutomaticWatch.UseVisualStyleBackColor = true;
            // 
            // lblTroubleType
            // 
            this.lblTroubleType.AutoSize = true;
            this.lblTroubleType.Location = new System.Drawing.Point(10, 128);
            this.lblTroubleType.Name = "lblTroubleType";
            this.lblTroubleType.Size = new System.Drawing.Size(70, 12);
            this.lblTroubleType.TabIndex = 2;
            this.lblTroubleType.Text = "Trouble watch";
            // 
            // grpTroubleWatchType
            // 
            this.grpTroubleWatchType.Controls.Add(this.rbTroubleFixedTimeWatch);
            this.grpTroubleWatchType.Controls.Add(this.cmbTroubleWatchStartDay);
            this.grpTroubleWatchType.Controls.Add(this.cmbTroubleWatchStartHour);
            this.grpTroubleWatchType.Controls.Add(this.lblTroubleStartHour);
            this.grpTroubleWatchType.Controls.Add(this.cmbTroubleWatchStartMinute);
            this.grpTroubleWatchType.Controls.Add(this.lblTroubleStartMinute);
            this.grpTroubleWatchType.Controls.Add(this.lblTroubleFixedTimeDirections);
            this.grpTroubleWatchType.Controls.Add(this.rbTroubleCycleWatch);
            this.grpTroubleWatchType.Controls.Add(this.cmbTroubleCycleWatchMinute);
            this.grpTroubleWatchType.Controls.Add(this.lblTroubleCycleDirections);
            this.grpTroubleWatchType.Controls.Add(this.rbTroubleUnAutomaticWatch);
            this.grpTroubleWatchType.Location = new System.Drawing.Point(20, 146);
            this.grpTroubleWatchType.Name = "grpTroubleWatchType";
            this.grpTroubleWatchType.Size = new System.Drawing.Size(925, 100);
            this.grpTroubleWatchType.TabIndex = 3;
            this.grpTroubleWatchType.TabStop = false;
            // 
            // rbTroubleFixedTimeWatch
            // 
            this.rbTroubleFixedTimeWatch.AutoSize = true;
            this.rbTroubleFixedTimeWatch.KeyName = "";
            this.rbTroubleFixedTimeWatch.Location = new System.Drawing.Point(12, 18);
            this.rbTroubleFixedTimeWatch.Name = "rbTroubleFixedTimeWatch";
            this.rbTroubleFixedTimeWatch.Size = new System.Drawing.Size(150, 16);
            this.rbTroubleFixedTimeWatch.TabIndex = 0;
            this.rbTroubleFixedTimeWatch.TabStop = true;
            this.rbTroubleFixedTimeWatch.Text = "Watch at a fixed time";
            this.rbTroubleFixedTimeWatch.UseVisualStyleBackColor = true;
            // 
            // cmbTroubleWatchStartDay
            // 
            this.cmbTroubleWatchStartDay.FormattingEnabled = true;
            this.cmbTroubleWatchStartDay.KeyName = "";
            this.cmbTroubleWatchStartDay.Location = new System.Drawing.Point(260, 15);
            this.cmbTroubleWatchStartDay.Name = "cmbTroubleWatchStartDay";
            this.cmbTroubleWatchStartDay.Size = new System.Drawing.Size(110, 20);
            this.cmbTroubleWatchStartDay.TabIndex = 1;
            // 
            // cmbTroubleWatchStartHour
            // 
            this.cmbTroubleWatchStartHour.FormattingEnabled = true;
            this.cmbTroubleWatchStartHour.KeyName = "";
            this.cmbTroubleWatchStartHour.Location = new System.Drawing.Point(380, 15);
            this.cmbTroubleWatchStartHour.Name = "cmbTroubleWatchStartHour";
            this.cmbTroubleWatchStartHour.Size = new System.Drawing.Size(50, 20);
            this.cmbTroubleWatchStartHour.TabIndex = 2;
            // 
            // lblTroubleStartHour
            // 
            this.lblTroubleStartHour.AutoSize = true;
            this.lblTroubleStartHour.Location = new System.Drawing.Point(433, 19);
            this.lblTroubleStartHour.Name = "lblTroubleStartHour";
            this.lblTroubleStartHour.Size = new System.Drawing.Size(30, 12);
            this.lblTroubleStartHour.TabIndex = 3;
            this.lblTroubleStartHour.Text = "h";
            // 
            // cmbTroubleWatchStartMinute
            // 
            this.cmbTroubleWatchStartMinute.FormattingEnabled = true;
            this.cmbTroubleWatchStartMinute.KeyName = "";
            this.cmbTroubleWatchStartMinute.Location = new System.Drawing.Point(470, 15);
            this.cmbTroubleWatchStartMinute.Name = "cmbTroubleWatchStartMinute";
            this.cmbTroubleWatchStartMinute.Size = new System.Drawing.Size(50, 20);
            this.cmbTroubleWatchStartMinute.TabIndex = 4;
            // 
            // lblTroubleStartMinute
            // 
            this.lblTroubleStartMinute.AutoSize = true;
            this.lblTroubleStartMinute.Location = new System.Drawing.Point(523, 19);
            this.lblTroubleStartMinute.Name = "lblTroubleStartMinute";
            this.lblTroubleStartMinute.Size = new System.Drawing.Size(30, 12);
            this.lblTroubleStartMinute.TabIndex = 5;
            this.lblTroubleStartMinute.Text = "min";
            // 
            // lblTroubleFixedTimeDirections
            // 
            this.lblTroubleFixedTimeDirections.AutoSize = true;
            this.lblTroubleFixedTimeDirections.Location = new System.Drawing.Point(570, 19);
            this.lblTroubleFixedTimeDirections.Name = "lblTroubleFixedTimeDirections";
            this.lblTroubleFixedTimeDirections.Size = new System.Drawing.Size(200, 12);
            this.lblTroubleFixedTimeDirections.TabIndex = 6;
            this.lblTroubleFixedTimeDirections.Text = "Watches on the day and time set";
            // 
            // rbTroubleCycleWatch
            // 
            this.rbTroubleCycleWatch.AutoSize = true;
            this.rbTroubleCycleWatch.KeyName = "";
            this.rbTroubleCycleWatch.Location = new System.Drawing.Point(12, 45);
            this.rbTroubleCycleWatch.Name = "rbTroubleCycleWatch";
            this.rbTroubleCycleWatch.Size = new System.Drawing.Size(150, 16);
            this.rbTroubleCycleWatch.TabIndex = 7;
            this.rbTroubleCycleWatch.TabStop = true;
            this.rbTroubleCycleWatch.Text = "Watch on a cycle";
            this.rbTroubleCycleWatch.UseVisualStyleBackColor = true;
            // 
            // cmbTroubleCycleWatchMinute
            // 
            this.cmbTroubleCycleWatchMinute.FormattingEnabled = true;
            this.cmbTroubleCycleWatchMinute.KeyName = "";
            this.cmbTroubleCycleWatchMinute.Location = new System.Drawing.Point(260, 42);
            this.cmbTroubleCycleWatchMinute.Name = "cmbTroubleCycleWatchMinute";
            this.cmbTroubleCycleWatchMinute.Size = new System.Drawing.Size(110, 20);
            this.cmbTroubleCycleWatchMinute.TabIndex = 8;
            // 
            // lblTroubleCycleDirections
            // 
            this.lblTroubleCycleDirections.AutoSize = true;
            this.lblTroubleCycleDirections.Location = new System.Drawing.Point(380, 46);
            this.lblTroubleCycleDirections.Name = "lblTroubleCycleDirections";
            this.lblTroubleCycleDirections.Size = new System.Drawing.Size(200, 12);
            this.lblTroubleCycleDirections.TabIndex = 9;
            this.lblTroubleCycleDirections.Text = "Watches every cycle set";
            // 
            // rbTroubleUnAutomaticWatch
            // 
            this.rbTroubleUnAutomaticWatch.AutoSize = true;
            this.rbTroubleUnAutomaticWatch.KeyName = "";
            this.rbTroubleUnAutomaticWatch.Location = new System.Drawing.Point(12, 72);
            this.rbTroubleUnAutomaticWatch.Name = "rbTroubleUnAutomaticWatch";
            this.rbTroubleUnAutomaticWatch.Size = new System.Drawing.Size(150, 16);
            this.rbTroubleUnAutomaticWatch.TabIndex = 10;
            this.rbTroubleUnAutomaticWatch.TabStop = true;
            this.rbTroubleUnAutomaticWatch.Text = "No automatic watch";
            this.rbTroubleUnAutomaticWatch.UseVisualStyleBackColor = true;
            // 
            // lblWatchResultPopup
            // 
            this.lblWatchResultPopup.AutoSize = true;
            this.lblWatchResultPopup.Location = new System.Drawing.Point(13, 358);
            this.lblWatchResultPopup.Name = "lblWatchResultPopup";
            this.lblWatchResultPopup.Size = new System.Drawing.Size(160, 15);
            this.lblWatchResultPopup.TabIndex = 3;
            this.lblWatchResultPopup.Text = "Watch result pop-up";
            // 
            // plShowPopup
            // 
            this.plShowPopup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plShowPopup.Controls.Add(this.lblPopupType);
            this.plShowPopup.Controls.Add(this.grpPopupShow);
            this.plShowPopup.Location = new System.Drawing.Point(13, 380);
            this.plShowPopup.Name = "plShowPopup";
            this.plShowPopup.Size = new System.Drawing.Size(960, 82);
            this.plShowPopup.TabIndex = 4;
            // 
            // lblPopupType
            // 
            this.lblPopupType.AutoSize = true;
            this.lblPopupType.Location = new System.Drawing.Point(10, 8);
            this.lblPopupType.Name = "lblPopupType";
            this.lblPopupType.Size = new System.Drawing.Size(250, 12);
            this.lblPopupType.TabIndex = 0;
            this.lblPopupType.Text = "Shows the watch result in a pop-up";
            // 
            // grpPopupShow
            // 
            this.grpPopupShow.Controls.Add(this.rbPopupShow);
            this.grpPopupShow.Controls.Add(this.rbPopupUnShow);
            this.grpPopupShow.Location = new System.Drawing.Point(20, 26);
            this.grpPopupShow.Name = "grpPopupShow";
            this.grpPopupShow.Size = new System.Drawing.Size(925, 46);
            this.grpPopupShow.TabIndex = 1;
            this.grpPopupShow.TabStop = false;
            // 
            // rbPopupShow
            // 
            this.rbPopupShow.AutoSize = true;
            this.rbPopupShow.KeyName = "";
            this.rbPopupShow.Location = new System.Drawing.Point(12, 18);
            this.rbPopupShow.Name = "rbPopupShow";
            this.rbPopupShow.Size = new System.Drawing.Size(150, 16);
            this.rbPopupShow.TabIndex = 0;
            this.rbPopupShow.TabStop = true;
            this.rbPopupShow.Text = "Show pop-up";
            this.rbPopupShow.UseVisualStyleBackColor = true;
            // 
            // rbPopupUnShow
            // 
            this.rbPopupUnShow.AutoSize = true;
            this.rbPopupUnShow.KeyName = "";
            this.rbPopupUnShow.Location = new System.Drawing.Point(330, 18);
            this.rbPopupUnShow.Name = "rbPopupUnShow";
            this.rbPopupUnShow.Size = new System.Drawing.Size(150, 16);
            this.rbPopupUnShow.TabIndex = 1;
            this.rbPopupUnShow.TabStop = true;
            this.rbPopupUnShow.Text = "No pop-up";
            this.rbPopupUnShow.UseVisualStyleBackColor = true;
            // 
            // lblMailSendTitle
            // 
            this.lblMailSendTitle.AutoSize = true;
            this.lblMailSendTitle.Location = new System.Drawing.Point(13, 476);
            this.lblMailSendTitle.Name = "lblMailSendTitle";
            this.lblMailSendTitle.Size = new System.Drawing.Size(160, 15);
            this.lblMailSendTitle.TabIndex = 5;
            this.lblMailSendTitle.Text = "Watch result mail";
            // 
            // plResultMailSend
            // 
            this.plResultMailSend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plResultMailSend.Controls.Add(this.lblMailSendType);
            this.plResultMailSend.Controls.Add(this.groupBox4);
            this.plResultMailSend.Location = new System.Drawing.Point(13, 498);
            this.plResultMailSend.Name = "plResultMailSend";
            this.plResultMailSend.Size = new System.Drawing.Size(960, 108);
            this.plResultMailSend.TabIndex = 6;
            // 
            // lblMailSendType
            // 
            this.lblMailSendType.AutoSize = true;
            this.lblMailSendType.Location = new System.Drawing.Point(10, 8);
            this.lblMailSendType.Name = "lblMailSendType";
            this.lblMailSendType.Size = new System.Drawing.Size(250, 12);
            this.lblMailSendType.TabIndex = 0;
            this.lblMailSendType.Text = "Sends the watch result by mail";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rbMailSend);
            this.groupBox4.Controls.Add(this.rbMailNoSend);
            this.groupBox4.Location = new System.Drawing.Point(20, 26);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(925, 72);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            // 
            // rbMailSend
            // 
            this.rbMailSend.AutoSize = true;
            this.rbMailSend.KeyName = "";
            this.rbMailSend.Location = new System.Drawing.Point(12, 18);
            this.rbMailSend.Name = "rbMailSend";
            this.rbMailSend.Size = new System.Drawing.Size(150, 16);
            this.rbMailSend.TabIndex = 0;
            this.rbMailSend.TabStop = true;
            this.rbMailSend.Text = "Send mail";
            this.rbMailSend.UseVisualStyleBackColor = true;
            // 
            // rbMailNoSend
            // 
            this.rbMailNoSend.AutoSize = true;
            this.rbMailNoSend.KeyName = "";
            this.rbMailNoSend.Location = new System.Drawing.Point(12, 45);
            this.rbMailNoSend.Name = "rbMailNoSend";
            this.rbMailNoSend.Size = new System.Drawing.Size(150, 16);
            this.rbMailNoSend.TabIndex = 1;
            this.rbMailNoSend.TabStop = true;
            this.rbMailNoSend.Text = "No mail";
            this.rbMailNoSend.UseVisualStyleBackColor = true;
            // 
            // lblMailTitle
            // 
            this.lblMailTitle.AutoSize = true;
            this.lblMailTitle.Location = new System.Drawing.Point(13, 620);
            this.lblMailTitle.Name = "lblMailTitle";
            this.lblMailTitle.Size = new System.Drawing.Size(400, 15);
            this.lblMailTitle.TabIndex = 7;
            this.lblMailTitle.Text = "Mail settings";
            // 
            // plMailSetting
            // 
            this.plMailSetting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plMailSetting.Controls.Add(this.lblMailServer);
            this.plMailSetting.Controls.Add(this.lblMailServerName);
            this.plMailSetting.Controls.Add(this.txtSMTPServerName);
            this.plMailSetting.Controls.Add(this.lblMailServerNameRange);
            this.plMailSetting.Controls.Add(this.lblMailServerPortNo);
            this.plMailSetting.Controls.Add(this.txtSMTPServerPortNo);
            this.plMailSetting.Controls.Add(this.lblMailServerPortNoRange);
            this.plMailSetting.Controls.Add(this.lblMailServerEncode);
            this.plMailSetting.Controls.Add(this.groupBox1);
            this.plMailSetting.Controls.Add(this.lblMailAuthenSetting);
            this.plMailSetting.Controls.Add(this.lblMailAuthenSmtp);
            this.plMailSetting.Controls.Add(this.groupBox2);
            this.plMailSetting.Controls.Add(this.lblMailAuthenMode);
            this.plMailSetting.Controls.Add(this.groupBox3);
            this.plMailSetting.Controls.Add(this.lblMailAuthenId);
            this.plMailSetting.Controls.Add(this.txtSMTPAuthID);
            this.plMailSetting.Controls.Add(this.lblAuthIDRange);
            this.plMailSetting.Controls.Add(this.lblMailAuthenPassword);
            this.plMailSetting.Controls.Add(this.txtSMTPAuthPassword);
            this.plMailSetting.Controls.Add(this.lblAuthPasswordRange);
            this.plMailSetting.Controls.Add(this.lblMailSubmitAdd);
            this.plMailSetting.Controls.Add(this.lblMailSubmitAdd1);
            this.plMailSetting.Controls.Add(this.txtSMTPDstEmailAddr1);
            this.plMailSetting.Controls.Add(this.lblDstEmailAddrRange1);
            this.plMailSetting.Controls.Add(this.lblMailSubmitAdd2);
            this.plMailSetting.Controls.Add(this.txtSMTPDstEmailAddr2);
            this.plMailSetting.Controls.Add(this.lblDstEmailAddrRange2);
            this.plMailSetting.Controls.Add(this.lblMailSubmitAdd3);
            this.plMailSetting.Controls.Add(this.txtSMTPDstEmailAddr3);
            this.plMailSetting.Controls.Add(this.lblDstEmailAddrRange3);
            this.plMailSetting.Controls.Add(this.lblMailSubmitAddAdmin);
            this.plMailSetting.Controls.Add(this.txtSMTPManagerEmailAddr);
            this.plMailSetting.Controls.Add(this.lblManagerEmailAddrRange);
            this.plMailSetting.Controls.Add(this.lblAddressAdminRange);
            this.plMailSetting.Controls.Add(this.lblMailSubmitTrigger);
            this.plMailSetting.Controls.Add(this.lblMailSubmitTriggerTitle1);
            this.plMailSetting.Controls.Add(this.lblMailSubmitTriggerTitle2);
            this.plMailSetting.Controls.Add(this.lblMailSubmitTriggerAddress);
            this.plMailSetting.Controls.Add(this.lblMailSubmitTriggerTitle3);
            this.plMailSetting.Controls.Add(this.lblMailSendLineNormal);
            this.plMailSetting.Controls.Add(this.cmbLineNormal1);
            this.plMailSetting.Controls.Add(this.cmbLineNormal2);
            this.plMailSetting.Controls.Add(this.cmbLineNormal3);
            this.plMailSetting.Controls.Add(this.label5);
            this.plMailSetting.Controls.Add(this.lblMailSendLineAbnormal);
            this.plMailSetting.Controls.Add(this.cmbLineAbnormal1);
            this.plMailSetting.Controls.Add(this.cmbLineAbnormal2);
            this.plMailSetting.Controls.Add(this.cmbLineAbnormal3);
            this.plMailSetting.Controls.Add(this.lblSendTriggerLineAbnormalRange);
            this.plMailSetting.Controls.Add(this.lblMailSendTroubleNormal);
            this.plMailSetting.Controls.Add(this.cmbTroubleNormal1);
            this.plMailSetting.Controls.Add(this.cmbTroubleNormal2);
            this.plMailSetting.Controls.Add(this.cmbTroubleNormal3);
            this.plMailSetting.Controls.Add(this.label6);
            this.plMailSetting.Controls.Add(this.lblMailSendTroubleAbnormal);
            this.plMailSetting.Controls.Add(this.cmbTroubleAbnormal1);
            this.plMailSetting.Controls.Add(this.cmbTroubleAbnormal2);
            this.plMailSetting.Controls.Add(this.cmbTroubleAbnormal3);
            this.plMailSetting.Controls.Add(this.lblSendTriggerTroubleAbnormalRange);
            this.plMailSetting.Controls.Add(this.lblMailSubmitTriggerName);
            this.plMailSetting.Controls.Add(this.lblMailSubmitTriggerSubject);
            this.plMailSetting.Controls.Add(this.lblMailTitleLineNormal);
            this.plMailSetting.Controls.Add(this.txtSMTPLineTitleNormal);
            this.plMailSetting.Controls.Add(this.lblSendTriggerNameLineRange);
            this.plMailSetting.Controls.Add(this.lblMailTitleLineAbnormal);
            this.plMailSetting.Controls.Add(this.txtSMTPLineTitleAbnormal);
            this.plMailSetting.Controls.Add(this.lblSendTriggerNameLineAbnormalRange);
            this.plMailSetting.Controls.Add(this.lblMailTitleTroubleNormal);
            this.plMailSetting.Controls.Add(this.txtSMTPTroubleTitleNormal);
            this.plMailSetting.Controls.Add(this.lblSendTriggerNameTroubleRange);
            this.plMailSetting.Controls.Add(this.lblMailTitleTroubleAbnormal);
            this.plMailSetting.Controls.Add(this.txtSMTPTroubleTitleAbnormal);
            this.plMailSetting.Controls.Add(this.lblSendTriggerNameTroubleAbnormalRange);
            this.plMailSetting.Controls.Add(this.lblSendTriggerLineRange);
            this.plMailSetting.Controls.Add(this.label2);
            this.plMailSetting.Controls.Add(this.label1);
            this.plMailSetting.Controls.Add(this.lblMailServerNameRangeAst1);
            this.plMailSetting.Controls.Add(this.lblMailTest);
            this.plMailSetting.Controls.Add(this.btnMailSend);
            this.plMailSetting.Location = new System.Drawing.Point(13, 642);
            this.plMailSetting.Name = "plMailSetting";
            this.plMailSetting.Size = new System.Drawing.Size(960, 800);
            this.plMailSetting.TabIndex = 8;
            // 
            // lblMailServer
            // 
            this.lblMailServer.AutoSize = true;
            this.lblMailServer.Location = new System.Drawing.Point(10, 8);
            this.lblMailServer.Name = "lblMailServer";
            this.lblMailServer.Size = new System.Drawing.Size(80, 12);
            this.lblMailServer.TabIndex = 0;
            this.lblMailServer.Text = "SMTP server";
            // 
            // lblMailServerName
            // 
            this.lblMailServerName.AutoSize = true;
            this.lblMailServerName.Location = new System.Drawing.Point(30, 33);
            this.lblMailServerName.Name = "lblMailServerName";
            this.lblMailServerName.Size = new System.Drawing.Size(150, 12);
            this.lblMailServerName.TabIndex = 1;
            this.lblMailServerName.Text = "Server name or IP address";
            // 
            // txtSMTPServerName
            // 
            this.txtSMTPServerName.InputMask = "";
            this.txtSMTPServerName.KeyName = "";
            this.txtSMTPServerName.Location = new System.Drawing.Point(260, 30);
            this.txtSMTPServerName.Name = "txtSMTPServerName";
            this.txtSMTPServerName.Size = new System.Drawing.Size(300, 19);
            this.txtSMTPServerName.TabIndex = 2;
            this.txtSMTPServerName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInputPressName);
            // 
            // lblMailServerNameRange
            // 
            this.lblMailServerNameRange.AutoSize = true;
            this.lblMailServerNameRange.Location = new System.Drawing.Point(570, 33);
            this.lblMailServerNameRange.Name = "lblMailServerNameRange";
            this.lblMailServerNameRange.Size = new System.Drawing.Size(0, 12);
            this.lblMailServerNameRange.TabIndex = 3;
            this.lblMailServerNameRange.Text = "";
            // 
            // lblMailServerPortNo
            // 
            this.lblMailServerPortNo.AutoSize = true;
            this.lblMailServerPortNo.Location = new System.Drawing.Point(30, 60);
            this.lblMailServerPortNo.Name = "lblMailServerPortNo";
            this.lblMailServerPortNo.Size = new System.Drawing.Size(150, 12);
            this.lblMailServerPortNo.TabIndex = 4;
            this.lblMailServerPortNo.Text = "Port number";
            // 
            // txtSMTPServerPortNo
            // 
            this.txtSMTPServerPortNo.InputMask = "";
            this.txtSMTPServerPortNo.KeyName = "";
            this.txtSMTPServerPortNo.Location = new System.Drawing.Point(260, 57);
            this.txtSMTPServerPortNo.Name = "txtSMTPServerPortNo";
            this.txtSMTPServerPortNo.Size = new System.Drawing.Size(80, 19);
            this.txtSMTPServerPortNo.TabIndex = 5;
            this.txtSMTPServerPortNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumberInputPress);
            // 
            // lblMailServerPortNoRange
            // 
            this.lblMailServerPortNoRange.AutoSize = true;
            this.lblMailServerPortNoRange.Location = new System.Drawing.Point(570, 60);
            this.lblMailServerPortNoRange.Name = "lblMailServerPortNoRange";
            this.lblMailServerPortNoRange.Size = new System.Drawing.Size(0, 12);
            this.lblMailServerPortNoRange.TabIndex = 6;
            this.lblMailServerPortNoRange.Text = "";
            // 
            // lblMailServerEncode
            // 
            this.lblMailServerEncode.AutoSize = true;
            this.lblMailServerEncode.Location = new System.Drawing.Point(30, 88);
            this.lblMailServerEncode.Name = "lblMailServerEncode";
            this.lblMailServerEncode.Size = new System.Drawing.Size(80, 12);
            this.lblMailServerEncode.TabIndex = 7;
            this.lblMailServerEncode.Text = "Encryption";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbSmtpCryptNot);
            this.groupBox1.Controls.Add(this.rbSmtpCryptTls);
            this.groupBox1.Controls.Add(this.rbSmtpCryptStartTls);
            this.groupBox1.Location = new System.Drawing.Point(260, 77);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 32);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            // 
            // rbSmtpCryptNot
            // 
            this.rbSmtpCryptNot.AutoSize = true;
            this.rbSmtpCryptNot.KeyName = "";
            this.rbSmtpCryptNot.Location = new System.Drawing.Point(8, 11);
            this.rbSmtpCryptNot.Name = "rbSmtpCryptNot";
            this.rbSmtpCryptNot.Size = new System.Drawing.Size(60, 16);
            this.rbSmtpCryptNot.TabIndex = 0;
            this.rbSmtpCryptNot.TabStop = true;
            this.rbSmtpCryptNot.Text = "None";
            this.rbSmtpCryptNot.UseVisualStyleBackColor = true;
            // 
            // rbSmtpCryptTls
            // 
            this.rbSmtpCryptTls.AutoSize = true;
            this.rbSmtpCryptTls.KeyName = "";
            this.rbSmtpCryptTls.Location = new System.Drawing.Point(100, 11);
            this.rbSmtpCryptTls.Name = "rbSmtpCryptTls";
            this.rbSmtpCryptTls.Size = new System.Drawing.Size(60, 16);
            this.rbSmtpCryptTls.TabIndex = 1;
            this.rbSmtpCryptTls.TabStop = true;
            this.rbSmtpCryptTls.Text = "TLS";
            this.rbSmtpCryptTls.UseVisualStyleBackColor = true;
            // 
            // rbSmtpCryptStartTls
            // 
            this.rbSmtpCryptStartTls.AutoSize = true;
            this.rbSmtpCryptStartTls.KeyName = "";
            this.rbSmtpCryptStartTls.Location = new System.Drawing.Point(180, 11);
            this.rbSmtpCryptStartTls.Name = "rbSmtpCryptStartTls";
            this.rbSmtpCryptStartTls.Size = new System.Drawing.Size(80, 16);
            this.rbSmtpCryptStartTls.TabIndex = 2;
            this.rbSmtpCryptStartTls.TabStop = true;
            this.rbSmtpCryptStartTls.Text = "STARTTLS";
            this.rbSmtpCryptStartTls.UseVisualStyleBackColor = true;
            // 
            // lblMailAuthenSetting
            // 
            this.lblMailAuthenSetting.AutoSize = true;
            this.lblMailAuthenSetting.Location = new System.Drawing.Point(10, 120);
            this.lblMailAuthenSetting.Name = "lblMailAuthenSetting";
            this.lblMailAuthenSetting.Size = new System.Drawing.Size(100, 12);
            this.lblMailAuthenSetting.TabIndex = 9;
            this.lblMailAuthenSetting.Text = "Authentication";
            // 
            // lblMailAuthenSmtp
            // 
            this.lblMailAuthenSmtp.AutoSize = true;
            this.lblMailAuthenSmtp.Location = new System.Drawing.Point(30, 145);
            this.lblMailAuthenSmtp.Name = "lblMailAuthenSmtp";
            this.lblMailAuthenSmtp.Size = new System.Drawing.Size(150, 12);
            this.lblMailAuthenSmtp.TabIndex = 10;
            this.lblMailAuthenSmtp.Text = "SMTP authentication";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbSmtpAuthOn);
            this.groupBox2.Controls.Add(this.rbSmtpAuthOff);
            this.groupBox2.Location = new System.Drawing.Point(260, 134);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(300, 32);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            // 
            // rbSmtpAuthOn
            // 
            this.rbSmtpAuthOn.AutoSize = true;
            this.rbSmtpAuthOn.KeyName = "";
            this.rbSmtpAuthOn.Location = new System.Drawing.Point(8, 11);
            this.rbSmtpAuthOn.Name = "rbSmtpAuthOn";
            this.rbSmtpAuthOn.Size = new System.Drawing.Size(60, 16);
            this.rbSmtpAuthOn.TabIndex = 0;
            this.rbSmtpAuthOn.TabStop = true;
            this.rbSmtpAuthOn.Text = "Yes";
            this.rbSmtpAuthOn.UseVisualStyleBackColor = true;
            // 
            // rbSmtpAuthOff
            // 
            this.rbSmtpAuthOff.AutoSize = true;
            this.rbSmtpAuthOff.KeyName = "";
            this.rbSmtpAuthOff.Location = new System.Drawing.Point(100, 11);
            this.rbSmtpAuthOff.Name = "rbSmtpAuthOff";
            this.rbSmtpAuthOff.Size = new System.Drawing.Size(60, 16);
            this.rbSmtpAuthOff.TabIndex = 1;
            this.rbSmtpAuthOff.TabStop = true;
            this.rbSmtpAuthOff.Text = "No";
            this.rbSmtpAuthOff.UseVisualStyleBackColor = true;
            // 
            // lblMailAuthenMode
            // 
            this.lblMailAuthenMode.AutoSize = true;
            this.lblMailAuthenMode.Location = new System.Drawing.Point(30, 180);
            this.lblMailAuthenMode.Name = "lblMailAuthenMode";
            this.lblMailAuthenMode.Size = new System.Drawing.Size(150, 12);
            this.lblMailAuthenMode.TabIndex = 12;
            this.lblMailAuthenMode.Text = "Authentication mode";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbSmtpAuthModeLogin);
            this.groupBox3.Controls.Add(this.rbSmtpAuthModeCram);
            this.groupBox3.Location = new System.Drawing.Point(260, 169);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(300, 32);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            // 
            // rbSmtpAuthModeLogin
            // 
            this.rbSmtpAuthModeLogin.AutoSize = true;
            this.rbSmtpAuthModeLogin.KeyName = "";
            this.rbSmtpAuthModeLogin.Location = new System.Drawing.Point(8, 11);
            this.rbSmtpAuthModeLogin.Name = "rbSmtpAuthModeLogin";
            this.rbSmtpAuthModeLogin.Size = new System.Drawing.Size(100, 16);
            this.rbSmtpAuthModeLogin.TabIndex = 0;
            this.rbSmtpAuthModeLogin.TabStop = true;
            this.rbSmtpAuthModeLogin.Text = "PLAIN/LOGIN";
            this.rbSmtpAuthModeLogin.UseVisualStyleBackColor = true;
            // 
            // rbSmtpAuthModeCram
            // 
            this.rbSmtpAuthModeCram.AutoSize = true;
            this.rbSmtpAuthModeCram.KeyName = "";
            this.rbSmtpAuthModeCram.Location = new System.Drawing.Point(140, 11);
            this.rbSmtpAuthModeCram.Name = "rbSmtpAuthModeCram";
            this.rbSmtpAuthModeCram.Size = new System.Drawing.Size(90, 16);
            this.rbSmtpAuthModeCram.TabIndex = 1;
            this.rbSmtpAuthModeCram.TabStop = true;
            this.rbSmtpAuthModeCram.Text = "CRAM-MD5";
            this.rbSmtpAuthModeCram.UseVisualStyleBackColor = true;
            // 
            // lblMailAuthenId
            // 
            this.lblMailAuthenId.AutoSize = true;
            this.lblMailAuthenId.Location = new System.Drawing.Point(30, 215);
            this.lblMailAuthenId.Name = "lblMailAuthenId";
            this.lblMailAuthenId.Size = new System.Drawing.Size(150, 12);
            this.lblMailAuthenId.TabIndex = 14;
            this.lblMailAuthenId.Text = "Authentication ID";
            // 
            // txtSMTPAuthID
            // 
            this.txtSMTPAuthID.InputMask = "";
            this.txtSMTPAuthID.KeyName = "";
            this.txtSMTPAuthID.Location = new System.Drawing.Point(260, 212);
            this.txtSMTPAuthID.Name = "txtSMTPAuthID";
            this.txtSMTPAuthID.Size = new System.Drawing.Size(300, 19);
            this.txtSMTPAuthID.TabIndex = 15;
            this.txtSMTPAuthID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInputPress);
            // 
            // lblAuthIDRange
            // 
            this.lblAuthIDRange.AutoSize = true;
            this.lblAuthIDRange.Location = new System.Drawing.Point(570, 215);
            this.lblAuthIDRange.Name = "lblAuthIDRange";
            this.lblAuthIDRange.Size = new System.Drawing.Size(0, 12);
            this.lblAuthIDRange.TabIndex = 16;
            this.lblAuthIDRange.Text = "";
            // 
            // lblMailAuthenPassword
            // 
            this.lblMailAuthenPassword.AutoSize = true;
            this.lblMailAuthenPassword.Location = new System.Drawing.Point(30, 242);
            this.lblMailAuthenPassword.Name = "lblMailAuthenPassword";
            this.lblMailAuthenPassword.Size = new System.Drawing.Size(150, 12);
            this.lblMailAuthenPassword.TabIndex = 17;
            this.lblMailAuthenPassword.Text = "Authentication password";
            // 
            // txtSMTPAuthPassword
            // 
            this.txtSMTPAuthPassword.InputMask = "";
            this.txtSMTPAuthPassword.KeyName = "";
            this.txtSMTPAuthPassword.Location = new System.Drawing.Point(260, 239);
            this.txtSMTPAuthPassword.Name = "txtSMTPAuthPassword";
            this.txtSMTPAuthPassword.Size = new System.Drawing.Size(300, 19);
            this.txtSMTPAuthPassword.TabIndex = 18;
            this.txtSMTPAuthPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInputPress);
            // 
            // lblAuthPasswordRange
            // 
            this.lblAuthPasswordRange.AutoSize = true;
            this.lblAuthPasswordRange.Location = new System.Drawing.Point(570, 242);
            this.lblAuthPasswordRange.Name = "lblAuthPasswordRange";
            this.lblAuthPasswordRange.Size = new System.Drawing.Size(0, 12);
            this.lblAuthPasswordRange.TabIndex = 19;
            this.lblAuthPasswordRange.Text = "";
            // 
            // lblMailSubmitAdd
            // 
            this.lblMailSubmitAdd.AutoSize = true;
            this.lblMailSubmitAdd.Location = new System.Drawing.Point(10, 275);
            this.lblMailSubmitAdd.Name = "lblMailSubmitAdd";
            this.lblMailSubmitAdd.Size = new System.Drawing.Size(130, 12);
            this.lblMailSubmitAdd.TabIndex = 20;
            this.lblMailSubmitAdd.Text = "Destination addresses";
            // 
            // lblMailSubmitAdd1
            // 
            this.lblMailSubmitAdd1.AutoSize = true;
            this.lblMailSubmitAdd1.Location = new System.Drawing.Point(30, 300);
            this.lblMailSubmitAdd1.Name = "lblMailSubmitAdd1";
            this.lblMailSubmitAdd1.Size = new System.Drawing.Size(150, 12);
            this.lblMailSubmitAdd1.TabIndex = 21;
            this.lblMailSubmitAdd1.Text = "Address 1";
            // 
            // txtSMTPDstEmailAddr1
            // 
            this.txtSMTPDstEmailAddr1.InputMask = "";
            this.txtSMTPDstEmailAddr1.KeyName = "";
            this.txtSMTPDstEmailAddr1.Location = new System.Drawing.Point(260, 297);
            this.txtSMTPDstEmailAddr1.Name = "txtSMTPDstEmailAddr1";
            this.txtSMTPDstEmailAddr1.Size = new System.Drawing.Size(300, 19);
            this.txtSMTPDstEmailAddr1.TabIndex = 22;
            this.txtSMTPDstEmailAddr1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInputPressAddress);
            // 
            // lblDstEmailAddrRange1
            // 
            this.lblDstEmailAddrRange1.AutoSize = true;
            this.lblDstEmailAddrRange1.Location = new System.Drawing.Point(570, 300);
            this.lblDstEmailAddrRange1.Name = "lblDstEmailAddrRange1";
            this.lblDstEmailAddrRange1.Size = new System.Drawing.Size(0, 12);
            this.lblDstEmailAddrRange1.TabIndex = 23;
            this.lblDstEmailAddrRange1.Text = "";
            // 
            // lblMailSubmitAdd2
            // 
            this.lblMailSubmitAdd2.AutoSize = true;
            this.lblMailSubmitAdd2.Location = new System.Drawing.Point(30, 327);
            this.lblMailSubmitAdd2.Name = "lblMailSubmitAdd2";
            this.lblMailSubmitAdd2.Size = new System.Drawing.Size(150, 12);
            this.lblMailSubmitAdd2.TabIndex = 24;
            this.lblMailSubmitAdd2.Text = "Address 2";
            // 
            // txtSMTPDstEmailAddr2
            // 
            this.txtSMTPDstEmailAddr2.InputMask = "";
            this.txtSMTPDstEmailAddr2.KeyName = "";
            this.txtSMTPDstEmailAddr2.Location = new System.Drawing.Point(260, 324);
            this.txtSMTPDstEmailAddr2.Name = "txtSMTPDstEmailAddr2";
            this.txtSMTPDstEmailAddr2.Size = new System.Drawing.Size(300, 19);
            this.txtSMTPDstEmailAddr2.TabIndex = 25;
            this.txtSMTPDstEmailAddr2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInputPressAddress);
            // 
            // lblDstEmailAddrRange2
            // 
            this.lblDstEmailAddrRange2.AutoSize = true;
            this.lblDstEmailAddrRange2.Location = new System.Drawing.Point(570, 327);
            this.lblDstEmailAddrRange2.Name = "lblDstEmailAddrRange2";
            this.lblDstEmailAddrRange2.Size = new System.Drawing.Size(0, 12);
            this.lblDstEmailAddrRange2.TabIndex = 26;
            this.lblDstEmailAddrRange2.Text = "";
            // 
            // lblMailSubmitAdd3
            // 
            this.lblMailSubmitAdd3.AutoSize = true;
            this.lblMailSubmitAdd3.Location = new System.Drawing.Point(30, 354);
            this.lblMailSubmitAdd3.Name = "lblMailSubmitAdd3";
            this.lblMailSubmitAdd3.Size = new System.Drawing.Size(150, 12);
            this.lblMailSubmitAdd3.TabIndex = 27;
            this.lblMailSubmitAdd3.Text = "Address 3";
            // 
            // txtSMTPDstEmailAddr3
            // 
            this.txtSMTPDstEmailAddr3.InputMask = "";
            this.txtSMTPDstEmailAddr3.KeyName = "";
            this.txtSMTPDstEmailAddr3.Location = new System.Drawing.Point(260, 351);
            this.txtSMTPDstEmailAddr3.Name = "txtSMTPDstEmailAddr3";
            this.txtSMTPDstEmailAddr3.Size = new System.Drawing.Size(300, 19);
            this.txtSMTPDstEmailAddr3.TabIndex = 28;
            this.txtSMTPDstEmailAddr3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInputPressAddress);
            // 
            // lblDstEmailAddrRange3
            // 
            this.lblDstEmailAddrRange3.AutoSize = true;
            this.lblDstEmailAddrRange3.Location = new System.Drawing.Point(570, 354);
            this.lblDstEmailAddrRange3.Name = "lblDstEmailAddrRange3";
            this.lblDstEmailAddrRange3.Size = new System.Drawing.Size(0, 12);
            this.lblDstEmailAddrRange3.TabIndex = 29;
            this.lblDstEmailAddrRange3.Text = "";
            // 
            // lblMailSubmitAddAdmin
            // 
            this.lblMailSubmitAddAdmin.AutoSize = true;
            this.lblMailSubmitAddAdmin.Location = new System.Drawing.Point(30, 381);
            this.lblMailSubmitAddAdmin.Name = "lblMailSubmitAddAdmin";
            this.lblMailSubmitAddAdmin.Size = new System.Drawing.Size(150, 12);
            this.lblMailSubmitAddAdmin.TabIndex = 30;
            this.lblMailSubmitAddAdmin.Text = "Administrator address";
            // 
            // txtSMTPManagerEmailAddr
            // 
            this.txtSMTPManagerEmailAddr.InputMask = "";
            this.txtSMTPManagerEmailAddr.KeyName = "";
            this.txtSMTPManagerEmailAddr.Location = new System.Drawing.Point(260, 378);
            this.txtSMTPManagerEmailAddr.Name = "txtSMTPManagerEmailAddr";
            this.txtSMTPManagerEmailAddr.Size = new System.Drawing.Size(300, 19);
            this.txtSMTPManagerEmailAddr.TabIndex = 31;
            this.txtSMTPManagerEmailAddr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInputPressAddress);
            // 
            // lblManagerEmailAddrRange
            // 
            this.lblManagerEmailAddrRange.AutoSize = true;
            this.lblManagerEmailAddrRange.Location = new System.Drawing.Point(570, 381);
            this.lblManagerEmailAddrRange.Name = "lblManagerEmailAddrRange";
            this.lblManagerEmailAddrRange.Size = new System.Drawing.Size(0, 12);
            this.lblManagerEmailAddrRange.TabIndex = 32;
            this.lblManagerEmailAddrRange.Text = "";
            // 
            // lblAddressAdminRange
            // 
            this.lblAddressAdminRange.AutoSize = true;
            this.lblAddressAdminRange.Location = new System.Drawing.Point(570, 381);
            this.lblAddressAdminRange.Name = "lblAddressAdminRange";
            this.lblAddressAdminRange.Size = new System.Drawing.Size(0, 12);
            this.lblAddressAdminRange.TabIndex = 33;
            this.lblAddressAdminRange.Text = "";
            // 
            // lblMailSubmitTrigger
            // 
            this.lblMailSubmitTrigger.AutoSize = true;
            this.lblMailSubmitTrigger.Location = new System.Drawing.Point(10, 414);
            this.lblMailSubmitTrigger.Name = "lblMailSubmitTrigger";
            this.lblMailSubmitTrigger.Size = new System.Drawing.Size(100, 12);
            this.lblMailSubmitTrigger.TabIndex = 34;
            this.lblMailSubmitTrigger.Text = "Send triggers";
            // 
            // lblMailSubmitTriggerTitle1
            // 
            this.lblMailSubmitTriggerTitle1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailSubmitTriggerTitle1.Location = new System.Drawing.Point(30, 438);
            this.lblMailSubmitTriggerTitle1.Name = "lblMailSubmitTriggerTitle1";
            this.lblMailSubmitTriggerTitle1.Size = new System.Drawing.Size(230, 45);
            this.lblMailSubmitTriggerTitle1.TabIndex = 35;
            this.lblMailSubmitTriggerTitle1.Text = "Action";
            this.lblMailSubmitTriggerTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMailSubmitTriggerTitle2
            // 
            this.lblMailSubmitTriggerTitle2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailSubmitTriggerTitle2.Location = new System.Drawing.Point(259, 438);
            this.lblMailSubmitTriggerTitle2.Name = "lblMailSubmitTriggerTitle2";
            this.lblMailSubmitTriggerTitle2.Size = new System.Drawing.Size(391, 23);
            this.lblMailSubmitTriggerTitle2.TabIndex = 36;
            this.lblMailSubmitTriggerTitle2.Text = "Watch result mail";
            this.lblMailSubmitTriggerTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMailSubmitTriggerAddress
            // 
            this.lblMailSubmitTriggerAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailSubmitTriggerAddress.Location = new System.Drawing.Point(259, 460);
            this.lblMailSubmitTriggerAddress.Name = "lblMailSubmitTriggerAddress";
            this.lblMailSubmitTriggerAddress.Size = new System.Drawing.Size(391, 23);
            this.lblMailSubmitTriggerAddress.TabIndex = 37;
            this.lblMailSubmitTriggerAddress.Text = "Address 1 / 2 / 3";
            this.lblMailSubmitTriggerAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMailSubmitTriggerTitle3
            // 
            this.lblMailSubmitTriggerTitle3.AutoSize = true;
            this.lblMailSubmitTriggerTitle3.Location = new System.Drawing.Point(660, 443);
            this.lblMailSubmitTriggerTitle3.Name = "lblMailSubmitTriggerTitle3";
            this.lblMailSubmitTriggerTitle3.Size = new System.Drawing.Size(250, 12);
            this.lblMailSubmitTriggerTitle3.TabIndex = 38;
            this.lblMailSubmitTriggerTitle3.Text = "(mail goes out for the items set to send)";
            // 
            // lblMailSendLineNormal
            // 
            this.lblMailSendLineNormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailSendLineNormal.Location = new System.Drawing.Point(30, 482);
            this.lblMailSendLineNormal.Name = "lblMailSendLineNormal";
            this.lblMailSendLineNormal.Size = new System.Drawing.Size(230, 26);
            this.lblMailSendLineNormal.TabIndex = 39;
            this.lblMailSendLineNormal.Text = "Line watch OK";
            this.lblMailSendLineNormal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbLineNormal1
            // 
            this.cmbLineNormal1.FormattingEnabled = true;
            this.cmbLineNormal1.KeyName = "";
            this.cmbLineNormal1.Location = new System.Drawing.Point(262, 485);
            this.cmbLineNormal1.Name = "cmbLineNormal1";
            this.cmbLineNormal1.Size = new System.Drawing.Size(125, 20);
            this.cmbLineNormal1.TabIndex = 40;
            // 
            // cmbLineNormal2
            // 
            this.cmbLineNormal2.FormattingEnabled = true;
            this.cmbLineNormal2.KeyName = "";
            this.cmbLineNormal2.Location = new System.Drawing.Point(392, 485);
            this.cmbLineNormal2.Name = "cmbLineNormal2";
            this.cmbLineNormal2.Size = new System.Drawing.Size(125, 20);
            this.cmbLineNormal2.TabIndex = 41;
            // 
            // cmbLineNormal3
            // 
            this.cmbLineNormal3.FormattingEnabled = true;
            this.cmbLineNormal3.KeyName = "";
            this.cmbLineNormal3.Location = new System.Drawing.Point(522, 485);
            this.cmbLineNormal3.Name = "cmbLineNormal3";
            this.cmbLineNormal3.Size = new System.Drawing.Size(125, 20);
            this.cmbLineNormal3.TabIndex = 42;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(660, 489);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0, 12);
            this.label5.TabIndex = 43;
            this.label5.Text = "";
            // 
            // lblMailSendLineAbnormal
            // 
            this.lblMailSendLineAbnormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailSendLineAbnormal.Location = new System.Drawing.Point(30, 507);
            this.lblMailSendLineAbnormal.Name = "lblMailSendLineAbnormal";
            this.lblMailSendLineAbnormal.Size = new System.Drawing.Size(230, 26);
            this.lblMailSendLineAbnormal.TabIndex = 44;
            this.lblMailSendLineAbnormal.Text = "Line watch NG";
            this.lblMailSendLineAbnormal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbLineAbnormal1
            // 
            this.cmbLineAbnormal1.FormattingEnabled = true;
            this.cmbLineAbnormal1.KeyName = "";
            this.cmbLineAbnormal1.Location = new System.Drawing.Point(262, 510);
            this.cmbLineAbnormal1.Name = "cmbLineAbnormal1";
            this.cmbLineAbnormal1.Size = new System.Drawing.Size(125, 20);
            this.cmbLineAbnormal1.TabIndex = 45;
            // 
            // cmbLineAbnormal2
            // 
            this.cmbLineAbnormal2.FormattingEnabled = true;
            this.cmbLineAbnormal2.KeyName = "";
            this.cmbLineAbnormal2.Location = new System.Drawing.Point(392, 510);
            this.cmbLineAbnormal2.Name = "cmbLineAbnormal2";
            this.cmbLineAbnormal2.Size = new System.Drawing.Size(125, 20);
            this.cmbLineAbnormal2.TabIndex = 46;
            // 
            // cmbLineAbnormal3
            // 
            this.cmbLineAbnormal3.FormattingEnabled = true;
            this.cmbLineAbnormal3.KeyName = "";
            this.cmbLineAbnormal3.Location = new System.Drawing.Point(522, 510);
            this.cmbLineAbnormal3.Name = "cmbLineAbnormal3";
            this.cmbLineAbnormal3.Size = new System.Drawing.Size(125, 20);
            this.cmbLineAbnormal3.TabIndex = 47;
            // 
            // lblSendTriggerLineAbnormalRange
            // 
            this.lblSendTriggerLineAbnormalRange.AutoSize = true;
            this.lblSendTriggerLineAbnormalRange.Location = new System.Drawing.Point(660, 514);
            this.lblSendTriggerLineAbnormalRange.Name = "lblSendTriggerLineAbnormalRange";
            this.lblSendTriggerLineAbnormalRange.Size = new System.Drawing.Size(0, 12);
            this.lblSendTriggerLineAbnormalRange.TabIndex = 48;
            this.lblSendTriggerLineAbnormalRange.Text = "";
            // 
            // lblMailSendTroubleNormal
            // 
            this.lblMailSendTroubleNormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailSendTroubleNormal.Location = new System.Drawing.Point(30, 532);
            this.lblMailSendTroubleNormal.Name = "lblMailSendTroubleNormal";
            this.lblMailSendTroubleNormal.Size = new System.Drawing.Size(230, 26);
            this.lblMailSendTroubleNormal.TabIndex = 49;
            this.lblMailSendTroubleNormal.Text = "Trouble watch OK";
            this.lblMailSendTroubleNormal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbTroubleNormal1
            // 
            this.cmbTroubleNormal1.FormattingEnabled = true;
            this.cmbTroubleNormal1.KeyName = "";
            this.cmbTroubleNormal1.Location = new System.Drawing.Point(262, 535);
            this.cmbTroubleNormal1.Name = "cmbTroubleNormal1";
            this.cmbTroubleNormal1.Size = new System.Drawing.Size(125, 20);
            this.cmbTroubleNormal1.TabIndex = 50;
            // 
            // cmbTroubleNormal2
            // 
            this.cmbTroubleNormal2.FormattingEnabled = true;
            this.cmbTroubleNormal2.KeyName = "";
            this.cmbTroubleNormal2.Location = new System.Drawing.Point(392, 535);
            this.cmbTroubleNormal2.Name = "cmbTroubleNormal2";
            this.cmbTroubleNormal2.Size = new System.Drawing.Size(125, 20);
            this.cmbTroubleNormal2.TabIndex = 51;
            // 
            // cmbTroubleNormal3
            // 
            this.cmbTroubleNormal3.FormattingEnabled = true;
            this.cmbTroubleNormal3.KeyName = "";
            this.cmbTroubleNormal3.Location = new System.Drawing.Point(522, 535);
            this.cmbTroubleNormal3.Name = "cmbTroubleNormal3";
            this.cmbTroubleNormal3.Size = new System.Drawing.Size(125, 20);
            this.cmbTroubleNormal3.TabIndex = 52;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(660, 539);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0, 12);
            this.label6.TabIndex = 53;
            this.label6.Text = "";
            // 
            // lblMailSendTroubleAbnormal
            // 
            this.lblMailSendTroubleAbnormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailSendTroubleAbnormal.Location = new System.Drawing.Point(30, 557);
            this.lblMailSendTroubleAbnormal.Name = "lblMailSendTroubleAbnormal";
            this.lblMailSendTroubleAbnormal.Size = new System.Drawing.Size(230, 26);
            this.lblMailSendTroubleAbnormal.TabIndex = 54;
            this.lblMailSendTroubleAbnormal.Text = "Trouble watch NG";
            this.lblMailSendTroubleAbnormal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbTroubleAbnormal1
            // 
            this.cmbTroubleAbnormal1.FormattingEnabled = true;
            this.cmbTroubleAbnormal1.KeyName = "";
            this.cmbTroubleAbnormal1.Location = new System.Drawing.Point(262, 560);
            this.cmbTroubleAbnormal1.Name = "cmbTroubleAbnormal1";
            this.cmbTroubleAbnormal1.Size = new System.Drawing.Size(125, 20);
            this.cmbTroubleAbnormal1.TabIndex = 55;
            // 
            // cmbTroubleAbnormal2
            // 
            this.cmbTroubleAbnormal2.FormattingEnabled = true;
            this.cmbTroubleAbnormal2.KeyName = "";
            this.cmbTroubleAbnormal2.Location = new System.Drawing.Point(392, 560);
            this.cmbTroubleAbnormal2.Name = "cmbTroubleAbnormal2";
            this.cmbTroubleAbnormal2.Size = new System.Drawing.Size(125, 20);
            this.cmbTroubleAbnormal2.TabIndex = 56;
            // 
            // cmbTroubleAbnormal3
            // 
            this.cmbTroubleAbnormal3.FormattingEnabled = true;
            this.cmbTroubleAbnormal3.KeyName = "";
            this.cmbTroubleAbnormal3.Location = new System.Drawing.Point(522, 560);
            this.cmbTroubleAbnormal3.Name = "cmbTroubleAbnormal3";
            this.cmbTroubleAbnormal3.Size = new System.Drawing.Size(125, 20);
            this.cmbTroubleAbnormal3.TabIndex = 57;
            // 
            // lblSendTriggerTroubleAbnormalRange
            // 
            this.lblSendTriggerTroubleAbnormalRange.AutoSize = true;
            this.lblSendTriggerTroubleAbnormalRange.Location = new System.Drawing.Point(660, 564);
            this.lblSendTriggerTroubleAbnormalRange.Name = "lblSendTriggerTroubleAbnormalRange";
            this.lblSendTriggerTroubleAbnormalRange.Size = new System.Drawing.Size(0, 12);
            this.lblSendTriggerTroubleAbnormalRange.TabIndex = 58;
            this.lblSendTriggerTroubleAbnormalRange.Text = "";
            // 
            // lblMailSubmitTriggerName
            // 
            this.lblMailSubmitTriggerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailSubmitTriggerName.Location = new System.Drawing.Point(30, 596);
            this.lblMailSubmitTriggerName.Name = "lblMailSubmitTriggerName";
            this.lblMailSubmitTriggerName.Size = new System.Drawing.Size(230, 26);
            this.lblMailSubmitTriggerName.TabIndex = 59;
            this.lblMailSubmitTriggerName.Text = "Trigger";
            this.lblMailSubmitTriggerName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMailSubmitTriggerSubject
            // 
            this.lblMailSubmitTriggerSubject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailSubmitTriggerSubject.Location = new System.Drawing.Point(259, 596);
            this.lblMailSubmitTriggerSubject.Name = "lblMailSubmitTriggerSubject";
            this.lblMailSubmitTriggerSubject.Size = new System.Drawing.Size(391, 26);
            this.lblMailSubmitTriggerSubject.TabIndex = 60;
            this.lblMailSubmitTriggerSubject.Text = "Subject";
            this.lblMailSubmitTriggerSubject.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMailTitleLineNormal
            // 
            this.lblMailTitleLineNormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailTitleLineNormal.Location = new System.Drawing.Point(30, 621);
            this.lblMailTitleLineNormal.Name = "lblMailTitleLineNormal";
            this.lblMailTitleLineNormal.Size = new System.Drawing.Size(230, 26);
            this.lblMailTitleLineNormal.TabIndex = 61;
            this.lblMailTitleLineNormal.Text = "Line watch OK";
            this.lblMailTitleLineNormal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSMTPLineTitleNormal
            // 
            this.txtSMTPLineTitleNormal.InputMask = "";
            this.txtSMTPLineTitleNormal.KeyName = "";
            this.txtSMTPLineTitleNormal.Location = new System.Drawing.Point(262, 624);
            this.txtSMTPLineTitleNormal.Name = "txtSMTPLineTitleNormal";
            this.txtSMTPLineTitleNormal.Size = new System.Drawing.Size(385, 19);
            this.txtSMTPLineTitleNormal.TabIndex = 62;
            // 
            // lblSendTriggerNameLineRange
            // 
            this.lblSendTriggerNameLineRange.AutoSize = true;
            this.lblSendTriggerNameLineRange.Location = new System.Drawing.Point(660, 628);
            this.lblSendTriggerNameLineRange.Name = "lblSendTriggerNameLineRange";
            this.lblSendTriggerNameLineRange.Size = new System.Drawing.Size(0, 12);
            this.lblSendTriggerNameLineRange.TabIndex = 63;
            this.lblSendTriggerNameLineRange.Text = "";
            // 
            // lblMailTitleLineAbnormal
            // 
            this.lblMailTitleLineAbnormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailTitleLineAbnormal.Location = new System.Drawing.Point(30, 646);
            this.lblMailTitleLineAbnormal.Name = "lblMailTitleLineAbnormal";
            this.lblMailTitleLineAbnormal.Size = new System.Drawing.Size(230, 26);
            this.lblMailTitleLineAbnormal.TabIndex = 64;
            this.lblMailTitleLineAbnormal.Text = "Line watch NG";
            this.lblMailTitleLineAbnormal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSMTPLineTitleAbnormal
            // 
            this.txtSMTPLineTitleAbnormal.InputMask = "";
            this.txtSMTPLineTitleAbnormal.KeyName = "";
            this.txtSMTPLineTitleAbnormal.Location = new System.Drawing.Point(262, 649);
            this.txtSMTPLineTitleAbnormal.Name = "txtSMTPLineTitleAbnormal";
            this.txtSMTPLineTitleAbnormal.Size = new System.Drawing.Size(385, 19);
            this.txtSMTPLineTitleAbnormal.TabIndex = 65;
            // 
            // lblSendTriggerNameLineAbnormalRange
            // 
            this.lblSendTriggerNameLineAbnormalRange.AutoSize = true;
            this.lblSendTriggerNameLineAbnormalRange.Location = new System.Drawing.Point(660, 653);
            this.lblSendTriggerNameLineAbnormalRange.Name = "lblSendTriggerNameLineAbnormalRange";
            this.lblSendTriggerNameLineAbnormalRange.Size = new System.Drawing.Size(0, 12);
            this.lblSendTriggerNameLineAbnormalRange.TabIndex = 66;
            this.lblSendTriggerNameLineAbnormalRange.Text = "";
            // 
            // lblMailTitleTroubleNormal
            // 
            this.lblMailTitleTroubleNormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailTitleTroubleNormal.Location = new System.Drawing.Point(30, 671);
            this.lblMailTitleTroubleNormal.Name = "lblMailTitleTroubleNormal";
            this.lblMailTitleTroubleNormal.Size = new System.Drawing.Size(230, 26);
            this.lblMailTitleTroubleNormal.TabIndex = 67;
            this.lblMailTitleTroubleNormal.Text = "Trouble watch OK";
            this.lblMailTitleTroubleNormal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSMTPTroubleTitleNormal
            // 
            this.txtSMTPTroubleTitleNormal.InputMask = "";
            this.txtSMTPTroubleTitleNormal.KeyName = "";
            this.txtSMTPTroubleTitleNormal.Location = new System.Drawing.Point(262, 674);
            this.txtSMTPTroubleTitleNormal.Name = "txtSMTPTroubleTitleNormal";
            this.txtSMTPTroubleTitleNormal.Size = new System.Drawing.Size(385, 19);
            this.txtSMTPTroubleTitleNormal.TabIndex = 68;
            // 
            // lblSendTriggerNameTroubleRange
            // 
            this.lblSendTriggerNameTroubleRange.AutoSize = true;
            this.lblSendTriggerNameTroubleRange.Location = new System.Drawing.Point(660, 678);
            this.lblSendTriggerNameTroubleRange.Name = "lblSendTriggerNameTroubleRange";
            this.lblSendTriggerNameTroubleRange.Size = new System.Drawing.Size(0, 12);
            this.lblSendTriggerNameTroubleRange.TabIndex = 69;
            this.lblSendTriggerNameTroubleRange.Text = "";
            // 
            // lblMailTitleTroubleAbnormal
            // 
            this.lblMailTitleTroubleAbnormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailTitleTroubleAbnormal.Location = new System.Drawing.Point(30, 696);
            this.lblMailTitleTroubleAbnormal.Name = "lblMailTitleTroubleAbnormal";
            this.lblMailTitleTroubleAbnormal.Size = new System.Drawing.Size(230, 26);
            this.lblMailTitleTroubleAbnormal.TabIndex = 70;
            this.lblMailTitleTroubleAbnormal.Text = "Trouble watch NG";
            this.lblMailTitleTroubleAbnormal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSMTPTroubleTitleAbnormal
            // 
            this.txtSMTPTroubleTitleAbnormal.InputMask = "";
            this.txtSMTPTroubleTitleAbnormal.KeyName = "";
            this.txtSMTPTroubleTitleAbnormal.Location = new System.Drawing.Point(262, 699);
            this.txtSMTPTroubleTitleAbnormal.Name = "txtSMTPTroubleTitleAbnormal";
            this.txtSMTPTroubleTitleAbnormal.Size = new System.Drawing.Size(385, 19);
            this.txtSMTPTroubleTitleAbnormal.TabIndex = 71;
            // 
            // lblSendTriggerNameTroubleAbnormalRange
            // 
            this.lblSendTriggerNameTroubleAbnormalRange.AutoSize = true;
            this.lblSendTriggerNameTroubleAbnormalRange.Location = new System.Drawing.Point(660, 703);
            this.lblSendTriggerNameTroubleAbnormalRange.Name = "lblSendTriggerNameTroubleAbnormalRange";
            this.lblSendTriggerNameTroubleAbnormalRange.Size = new System.Drawing.Size(0, 12);
            this.lblSendTriggerNameTroubleAbnormalRange.TabIndex = 72;
            this.lblSendTriggerNameTroubleAbnormalRange.Text = "";
            // 
            // lblSendTriggerLineRange
            // 
            this.lblSendTriggerLineRange.AutoSize = true;
            this.lblSendTriggerLineRange.Location = new System.Drawing.Point(660, 653);
            this.lblSendTriggerLineRange.Name = "lblSendTriggerLineRange";
            this.lblSendTriggerLineRange.Size = new System.Drawing.Size(0, 12);
            this.lblSendTriggerLineRange.TabIndex = 73;
            this.lblSendTriggerLineRange.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(660, 721);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 12);
            this.label2.TabIndex = 74;
            this.label2.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(660, 735);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 12);
            this.label1.TabIndex = 75;
            this.label1.Text = "";
            // 
            // lblMailServerNameRangeAst1
            // 
            this.lblMailServerNameRangeAst1.AutoSize = true;
            this.lblMailServerNameRangeAst1.Location = new System.Drawing.Point(30, 728);
            this.lblMailServerNameRangeAst1.Name = "lblMailServerNameRangeAst1";
            this.lblMailServerNameRangeAst1.Size = new System.Drawing.Size(0, 12);
            this.lblMailServerNameRangeAst1.TabIndex = 76;
            this.lblMailServerNameRangeAst1.Text = "";
            // 
            // lblMailTest
            // 
            this.lblMailTest.AutoSize = true;
            this.lblMailTest.Location = new System.Drawing.Point(30, 764);
            this.lblMailTest.Name = "lblMailTest";
            this.lblMailTest.Size = new System.Drawing.Size(100, 12);
            this.lblMailTest.TabIndex = 77;
            this.lblMailTest.Text = "Mail send test";
            // 
            // btnMailSend
            // 
            this.btnMailSend.Location = new System.Drawing.Point(260, 755);
            this.btnMailSend.Name = "btnMailSend";
            this.btnMailSend.Size = new System.Drawing.Size(150, 30);
            this.btnMailSend.TabIndex = 78;
            this.btnMailSend.Text = "Send";
            this.btnMailSend.UseVisualStyleBackColor = true;
            // 
            // btnRegisterSetting
            // 
            this.btnRegisterSetting.Location = new System.Drawing.Point(683, 1456);
            this.btnRegisterSetting.Name = "btnRegisterSetting";
            this.btnRegisterSetting.Size = new System.Drawing.Size(140, 45);
            this.btnRegisterSetting.TabIndex = 9;
            this.btnRegisterSetting.Text = "Register";
            this.btnRegisterSetting.UseVisualStyleBackColor = true;
            // 
            // btnMainReturn
            // 
            this.btnMainReturn.Location = new System.Drawing.Point(833, 1456);
            this.btnMainReturn.Name = "btnMainReturn";
            this.btnMainReturn.Size = new System.Drawing.Size(140, 45);
            this.btnMainReturn.TabIndex = 10;
            this.btnMainReturn.Text = "Return";
            this.btnMainReturn.UseVisualStyleBackColor = true;
            // 
            // lblSpace
            // 
            this.lblSpace.Location = new System.Drawing.Point(13, 1505);
            this.lblSpace.Name = "lblSpace";
            this.lblSpace.Size = new System.Drawing.Size(10, 12);
            this.lblSpace.TabIndex = 11;
            this.lblSpace.Text = "";
            // 
            // Engineering
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(990, 1530);
            this.Controls.Add(this.lblMainTitle);
            this.Controls.Add(this.lblAutomaticWatch);
            this.Controls.Add(this.plAutomaticOverwatchSetting);
            this.Controls.Add(this.lblWatchResultPopup);
            this.Controls.Add(this.plShowPopup);
            this.Controls.Add(this.lblMailSendTitle);
            this.Controls.Add(this.plResultMailSend);
            this.Controls.Add(this.lblMailTitle);
            this.Controls.Add(this.plMailSetting);
            this.Controls.Add(this.btnRegisterSetting);
            this.Controls.Add(this.btnMainReturn);
            this.Controls.Add(this.lblSpace);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "Engineering";
            this.Text = "Engineering";
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.plMailSetting.ResumeLayout(false);
            this.plMailSetting.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.plResultMailSend.ResumeLayout(false);
            this.plResultMailSend.PerformLayout();
            this.grpPopupShow.ResumeLayout(false);
            this.grpPopupShow.PerformLayout();
            this.plShowPopup.ResumeLayout(false);
            this.plShowPopup.PerformLayout();
            this.grpTroubleWatchType.ResumeLayout(false);
            this.grpTroubleWatchType.PerformLayout();
            this.grpLineWatchType.ResumeLayout(false);
            this.grpLineWatchType.PerformLayout();
            this.plAutomaticOverwatchSetting.ResumeLayout(false);
            this.plAutomaticOverwatchSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
