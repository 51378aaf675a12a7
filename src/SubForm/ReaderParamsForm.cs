/*
 * Shows a reader's settings as a read-only text listing and exports that listing to an Excel file.
 * Loading runs in two phases. First, the Load handler asks for the work mode, and the reply
 * reaches androidDataAnalysis through rfidDataAnalysis; it then sends mode byte 0x00, stops
 * multi-tag reading or starts at once, and each acknowledgement calls startGetReaderParams. From
 * then on the timer drives steps 1 to 22: a tick sends the query for getParamIndex once the
 * previous reply was accepted or five ticks have passed, and the handler for that step appends its
 * lines and calls increasParamIndex. Step counters, flags and the saved mode are static fields, so
 * every instance of the window shares them. After the last step, and again on closing,
 * startGetReaderParamsEndAction restores the reading state that the first phase stopped.
 */
using RfidDemo.AssignUtils;
using RfidDemo.AssignUtils.ViewUtils;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace RfidDemo.SubForm
{
    public partial class ReaderParamsForm : Form
    {
        /// <summary>
        /// The designer enables the timer as soon as the form is built, but each tick does nothing
        /// until startGetReaderParams sets this flag. The default branch after the last step clears
        /// it, and so does closing.
        /// </summary>
        public static bool timerRunFlag = false;
        /// <summary>
        /// Becomes true only when startGetReaderParams runs, which happens once the preliminary
        /// work-mode step has stopped reading. startGetReaderParamsEndAction restores the reader's
        /// reading state only while it is true.
        /// </summary>
        public static bool isLoadFinishPreParam = false;
        /// <summary>
        /// These three values come from the preliminary work-mode reply. Step 6 prints them without
        /// asking the reader again, and the end action writes the buzzer bytes back when it
        /// restores mode 0x01.
        /// </summary>
        public static bool isAutoMode = false;
        public static byte readBuzzerState = 0x00;
        public static byte writeBuzzerState = 0x00;

        /// <summary>
        /// Printed above and below each section heading in the listing.
        /// </summary>
        public static String paramSeparateString = "*************************************************************";
        /// <summary>
        /// The number of the step now pending, from 1 to 22. timerMethod sends the query for this
        /// step, and every handler accepts a reply only when this equals the step it answers, so a
        /// late or repeated reply for an earlier step is ignored. Any value above 22 falls into the
        /// default branch and ends the load.
        /// </summary>
        public static int getParamIndex = 1;
        /// <summary>
        /// Has two roles. Before the read starts it is true at step 1, which lets the stop-reading
        /// reply (0x98) or the set-mode reply (0x81) start the read exactly once. During the read,
        /// increasParamIndex sets it, so a section heading prints on a step's first send; the
        /// heading code then clears it, so a resend after a timeout doesn't print the heading
        /// twice.
        /// </summary>
        public static bool getParamFirstFlag = true;
        /// <summary>
        /// Set by increasParamIndex when a handler has accepted a reply. It tells the next tick to
        /// send the following step at once instead of waiting for the timeout.
        /// </summary>
        public static bool getParamRecvRespondFlag = false;
        /// <summary>
        /// Counts ticks since the last send. When it reaches getParamTimeOutMaxCount, the same step
        /// is sent again. The designer sets no Interval, so the Timer default of 100 ms applies and
        /// one attempt lasts about half a second.
        /// </summary>
        public static int getParamTimeOutNowCount = 0;
        public static int getParamTimeOutMaxCount = 5;

        /// <summary>
        /// Every query goes out through main.ReaderControllor. Closing this window clears
        /// main.readerParamsForm.
        /// </summary>
        public Main main;

        /// <summary>
        /// Starts true and is set to false when the window closes.
        /// </summary>
        public Boolean formState = true;
        /// <summary>
        /// A copy of main.isMultingTags taken in initView. It decides whether the preliminary step
        /// stops multi-tag reading and whether the end action restarts it, so a later change on
        /// main is not seen here.
        /// </summary>
        public Boolean isMultingTags = false;

        /// <summary>
        /// Only stores main before the controls are built; the Load handler, which uses main, runs
        /// once the form is shown.
        /// </summary>
        public ReaderParamsForm(Main main)
        {
            this.main = main;

            InitializeComponent();
        }
        private void ReaderParamsForm_Load(object sender, EventArgs e)
        {
            initView();
        }
        public void initView()
        {
            // This static property switches off cross-thread checks for every control in the
            // process, not just this form's. Control access from other threads then raises no
            // InvalidOperationException, although appendReaderParamMessage still goes through
            // Invoke.
            Control.CheckForIllegalCrossThreadCalls = false;

            isMultingTags = main.isMultingTags;

            //  设置标题栏内容
            customTitleBar.TitleText = ControlDevice.getReaderMessage();

            //  注册事件
            customTitleBar.MinimizeClicked +=  new EventHandler(TitleBar_MinimizeClicked);            
            customTitleBar.CloseClicked += new EventHandler(TitleBar_CloseClicked);

            // An empty devId is taken as no device connected. The load label then gets a text
            // other than the finish text, and that keeps the export button refusing to export.
            if (!ControlDevice.devId.Equals(""))
            {//  开始获取设备参数
                // Only the preliminary work-mode query is sent here. The step-by-step read begins
                // after its reply has been handled and reading has been stopped.
                startGetReaderParamsPre();
            }
            else
            {
                appendReaderParamMessage("Please connect the device and try again");
                label_LoadState.Text = "Reader Params load stoped";
            }
        }
        //  临时调用 展示文本 
        public void test()
        {            
            // Fills the box with fixed sample output and writes the exact finish text to the
            // label, which is all the export check needs to pass without a device.
            rTB_ReaderParamMessage.Text = "ENERAL COMMANDS\r\n*************************************************************\r\nFunction = Reader\r\nReaderName = EVTALIO Reader\r\nReaderVersion = V1.0.0\r\nModuleFirmVersion = V1.0.0\r\nModuleHardVersion = V1.0.0\r\nReaderDevId = 030020251000001\r\nReaderMac = 11:22:33:44:55:66\r\n**************************************************************\r\nWORKMODE COMMANDS\r\n**************************************************************\r\nWorkMode = MS Mode\r\nReadBuzzer = On\r\nWriteBuzzer = On\r\n**************************************************************\r\nNETWORK COMMANDS\r\n**************************************************************\r\nDHCP = On\r\nReaderIP = 192.168.1.209\r\nSubnetMask = 255.255.255.0\r\nGateWay = 192.168.1.1\r\nDNS = 114.114.114.114\r\n**************************************************************\r\nHTTP COMMANDS\r\n**************************************************************\r\nAdminHttpUrl = (Not Set)\r\nHeartBeat = Off\r\nHeartIntervalTime = 30\r\nConfigIntervalTime = 30\r\nScanHttpUrl = (Not Set)\r\nScanIntervalTime = 30\r\n**************************************************************\r\nRFID COMMANDS\r\n**************************************************************\r\nAnt1Work = On\r\nAnt2Work = Off\r\nAnt3Work = Off\r\nAnt4Work = Off\r\nAnt1Power = 30\r\nAnt2Power = 30\r\nAnt3Power = 30\r\nAnt4Power = 30\r\nAnt1WorkTime = 300\r\nAnt2WorkTime = 300\r\nAnt3WorkTime = 300\r\nAnt4WorkTime = 300\r\nAntWaitTime = 0\r\nReadEpcAndTid = Off\r\nRFArea = USA\r\nRFLink = PR _ASK / Miller4 / 250KHZ\r\nGen2Type = Fixed\r\nGen2Start = 0\r\nGen2Min = 0\r\nGen2Max = 12\r\nGen2Select = 0\r\nGen2Session = 0\r\nGen2Target = 0\r\nFrequency = 902750; 903250; 903750; 904250; 904750; 905250; 905750; 906250; 906750; 907250; 907750; 908250; 908750; 909250; 909750; 910250; 910750; 911250; 911750; 912250; 912750; 913250; 913750; 914250; 914750; 915250; 915750; 916250; 916750; 917250; 917750; 918250; 918750; 919250; 919750; 920250; 920750; 921250; 921750; 922250; 922750; 923250; 923750; 924250; 924750; 925250; 925750; 926250; 926750; 927250; \r\nReadOutTime = 1500\r\nWriteOutTime = 1500\r\n\r\nEVTALIO > ";
            label_LoadState.Text =  "Reader Params load finish";
        }

        /// <summary>
        /// The gate compares the load label with the exact text written by the default step branch
        /// and by test. If either string is changed without the other, export is refused even after
        /// a full load.
        /// </summary>
        private void exportExcelBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (label_LoadState.Text != "Reader Params load finish")
                {
                    NotifyHelper.ShowFailNotify("Please read the device parameters correctly and try again after completion.");
                    return;
                }

                // Every appended line ends with a newline, so the split always yields an empty
                // last element, and that element is passed on with the rest.
                String[] lines = rTB_ReaderParamMessage.Text.Split('\n');

                // 打开文件保存对话框
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.Title = "Select Excel save location";
                    saveFileDialog.FileName = "ReaderParamsExcel";
                    saveFileDialog.Filter = "Excel Files (*.xlsx)|*.xlsx|All Files (*.*)|*.*";
                    saveFileDialog.FilterIndex = 1;
                    // CreatePrompt makes the dialog ask before a file that doesn't exist yet is
                    // created. FilterIndex is one-based, so 1 selects the .xlsx filter.
                    saveFileDialog.CreatePrompt = true;

                    // 如果用户确认保存位置
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            string filePath = saveFileDialog.FileName;

                            // Each line becomes one row of a single column. A failure while
                            // writing is reported by the inner catch, so the outer catch covers
                            // only the check, the split and the dialog.
                            ExcelUtils.SaveExcelDataAsSingleColumnNoHeader(filePath, lines);

                            NotifyHelper.ShowSuccessNotify("Export Excel Success.");
                        }
                        catch (Exception ex)
                        {
                            NotifyHelper.ShowErrorNotify(ex.Message);
                        }
                    }
                }
            }
             catch (Exception ex) 
            {
                NotifyHelper.ShowNotification("ERROR", ex.Message, Color.Red, 3);
            }
        }
        
        /// <summary>
        /// Puts the counters back to step 1 with getParamFirstFlag true. That is the only state in
        /// which the 0x98 and 0x81 acknowledgements may call startGetReaderParams.
        /// </summary>
        public void startGetReaderParamsPre()
        {
            //子界面开始获取
            getParamFirstFlag = true;
            //操作初始化
            getParamIndex = 1;
            getParamRecvRespondFlag = false;
            getParamTimeOutNowCount = 0;
            
            // The reply arrives as 0xC0 with inner command 0x05. Because the index is 1 rather
            // than 6, androidDataAnalysis takes its preliminary branch, stores the mode and
            // buzzers, and stops reading.
            main.ReaderControllor.GetAmWorkMode(ControlDevice.reader);
        }
        /// <summary>
        /// Marks the preliminary step done and writes the first heading directly. It then clears
        /// getParamFirstFlag, so no further stop or set-mode reply at step 1 restarts the read, and
        /// sends the step-1 query itself before letting the timer take over.
        /// </summary>
        public void startGetReaderParams()
        {
            isLoadFinishPreParam = true;            
            appendReaderParamMessage("GENERAL COMMANDS");
            appendReaderParamMessage(paramSeparateString);
            appendReaderParamMessage("  Function = Reader");

            getParamFirstFlag = false;

            //操作初始化
            getParamIndex = 1;
            getParamRecvRespondFlag = false;
            getParamTimeOutNowCount = 0;

            // The step-1 query is sent here and not by a tick. The first ticks therefore only
            // count toward its timeout, and nothing is resent until five have passed with no
            // reply.
            main.ReaderControllor.GetAmIpConfig(ControlDevice.reader);

            //重新加载定时器
            timerRunFlag = true;

            log("已开始获取设备参数信息");
        }
        /// <summary>
        /// Any exception from sending or printing is dropped so the timer keeps ticking.
        /// timerMethod has already reset the counter by then, so the same step is sent again after
        /// five more ticks.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (timerRunFlag) timerMethod();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 获取设备参数列表 定时器执行方法
        /// </summary>
        public void timerMethod()
        {
            // Trace: step 2's reply is accepted, so increasParamIndex sets the index to 3 and
            // raises the reply flag. The next tick sees the flag, resets both and sends
            // GetFirmVersion. If no 0x8A or 0x8B reply is handled within five ticks,
            // GetFirmVersion goes out again while the index stays at 3. Only reply handlers and
            // step 6 advance the index, so an unanswered step is repeated every five ticks.
            getParamTimeOutNowCount++;
            bool sendCmdFlag = getSendCmdFlag();            
            if (sendCmdFlag)
            {//  可执行发送下一动作
                // The counter and the reply flag restart whenever a command is sent, so each
                // attempt waits for its reply or the full count of ticks.
                getParamTimeOutNowCount = 0;                
                getParamRecvRespondFlag = false;
                switch (getParamIndex)
                {
                    // Steps 1, 5 and 8 send the same GetAmIpConfig query. The 0x07 handler in
                    // androidDataAnalysis prints ReaderName, ReaderMac or the address lines,
                    // depending on which of these indices is pending.
                    case 1:
                        //GetReaderName
                        main.ReaderControllor.GetAmIpConfig(ControlDevice.reader);
                        break;
                    case 2:
                        //GetDriverVer
                        main.ReaderControllor.GetAndroidMachineVer(ControlDevice.reader);
                        break;
                    case 3:
                        //GetFirmVersion
                        main.ReaderControllor.GetFirmVersion(ControlDevice.reader);
                        break;
                    case 4:
                        //GetHardVersion
                        main.ReaderControllor.GetHardVersion(ControlDevice.reader);
                        break;

                    case 5:
                        main.ReaderControllor.GetAmIpConfig(ControlDevice.reader);
                        break;

                    case 6:
                        // Step 6 sends nothing. It prints the heading, mode and buzzers saved in
                        // the preliminary step and advances itself, so the next tick goes straight
                        // on to step 7.
                        if (getParamFirstFlag)
                        {//  工作模式参数
                            getParamFirstFlag = false;

                            appendReaderParamMessage(paramSeparateString);
                            appendReaderParamMessage("WORKMODE COMMANDS");
                            appendReaderParamMessage(paramSeparateString);
                        }

                        //WorkMode
                        if (isAutoMode) appendReaderParamMessage("  WorkMode = Auto Mode");
                        else appendReaderParamMessage("  WorkMode = MS Mode");

                        //ReadBuzzer                        
                        switch (readBuzzerState)
                        {
                            case 0x00:
                                appendReaderParamMessage("  ReadBuzzer = Off");
                                break;
                            case 0x01:
                                appendReaderParamMessage("  ReadBuzzer = On");
                                break;
                        }
                        //WriteBuzzer                        
                        switch (writeBuzzerState)
                        {
                            case 0x00:
                                appendReaderParamMessage("  WriteBuzzer = Off");
                                break;
                            case 0x01:
                                appendReaderParamMessage("  WriteBuzzer = On");
                                break;
                        }

                        increasParamIndex();
                        break;
                    case 7:
                        //开始获取网络请求参数
                        if (getParamFirstFlag)
                        {
                            getParamFirstFlag = false;

                            appendReaderParamMessage(paramSeparateString);
                            appendReaderParamMessage("NETWORK COMMANDS");
                            appendReaderParamMessage(paramSeparateString);
                        }
                        main.ReaderControllor.GetAmDhcpConfig(ControlDevice.reader);
                        break;
                    case 8:
                        main.ReaderControllor.GetAmIpConfig(ControlDevice.reader);
                        break;
                    case 9:
                        //开始获取WIFI请求参数
                        if (getParamFirstFlag)
                        {
                            getParamFirstFlag = false;

                            appendReaderParamMessage(paramSeparateString);
                            appendReaderParamMessage("WIFI COMMANDS");
                            appendReaderParamMessage(paramSeparateString);
                        }
                        main.ReaderControllor.GetAmWifiConfig(ControlDevice.reader);
                        break;
                    case 10:
                        //开始获取HTTP参数
                        if (getParamFirstFlag)
                        {
                            getParamFirstFlag = false;

                            appendReaderParamMessage(paramSeparateString);
                            appendReaderParamMessage("HTTP COMMANDS");
                            appendReaderParamMessage(paramSeparateString);
                        }
                        main.ReaderControllor.GetAmAlienSecondHttpDataConfig(ControlDevice.reader);
                        break;
                    // Steps 11 and 12 send the same queries as steps 7 and 10. The 0x06 and 0x09
                    // handlers read different fields when the index is 11 or 12.
                    case 11:
                        main.ReaderControllor.GetAmDhcpConfig(ControlDevice.reader);
                        break;
                    case 12:
                        main.ReaderControllor.GetAmAlienSecondHttpDataConfig(ControlDevice.reader);
                        break;
                    case 13:
                        main.ReaderControllor.GetAmAlienHttpDataConfig(ControlDevice.reader);
                        break;
                    case 14:
                        //开始获取RFID参数                        
                        if (getParamFirstFlag)
                        {
                            getParamFirstFlag = false;

                            appendReaderParamMessage(paramSeparateString);
                            appendReaderParamMessage("RFID COMMANDS");
                            appendReaderParamMessage(paramSeparateString);
                        }
                        main.ReaderControllor.GetWorkAnt(ControlDevice.reader);
                        break;
                    case 15:
                        main.ReaderControllor.GetPower(ControlDevice.reader);
                        break;
                    case 16:
                        main.ReaderControllor.GetWorkTime(ControlDevice.reader);
                        break;
                    case 17:
                        main.ReaderControllor.GetEAT(ControlDevice.reader);
                        break;
                    case 18:
                        main.ReaderControllor.GetFrequencyArea(ControlDevice.reader);
                        break;
                    case 19:
                        main.ReaderControllor.GetRFLink(ControlDevice.reader);
                        break;
                    case 20:
                        main.ReaderControllor.GetGen2(ControlDevice.reader);
                        break;
                    case 21:
                        main.ReaderControllor.GetFrequencyPoints(ControlDevice.reader);
                        break;
                    case 22:
                        main.ReaderControllor.GetReadWriteTimeOut(ControlDevice.reader);
                        break;
                    // Reached at index 23, once step 22's reply has advanced it. Clearing
                    // timerRunFlag makes later ticks do nothing, and the finish text on the label
                    // unlocks export before the reader's reading state is restored.
                    default:
                        timerRunFlag = false;//  暂无获取参数任务 关闭定时器
                        appendReaderParamMessage("");
                        appendReaderParamMessage("EVTALIO>");
                        label_LoadState.Text = "Reader Params load finish";

                        startGetReaderParamsEndAction();
                        break;
                }
            }
        }
        /// <summary>
        /// Undoes the preliminary step. When the saved mode came back as 1, SetAmWorkMode writes
        /// mode byte 0x01 with the saved buzzer bytes. Otherwise multi-tag reading is restarted if
        /// it was running when the view opened. Nothing happens while isLoadFinishPreParam is
        /// false.
        /// </summary>
        public void startGetReaderParamsEndAction()
        {
            if (isLoadFinishPreParam)
            {
                //  获取完参数校验设备状态
                if (isAutoMode) {
                    main.ReaderControllor.SetAmWorkMode(ControlDevice.reader, 0x01, readBuzzerState, writeBuzzerState);
                }
                else
                {
                    if (isMultingTags) main.ReaderControllor.StartMultiEPC(ControlDevice.reader);
                }
            }
        }

        /// <summary>
        /// A received reply is checked first. When the counter has reached the maximum, true is
        /// returned even with no reply, and timerMethod then sends the same index again; for
        /// example, the fifth tick after a send with no reply triggers a resend.
        /// </summary>
        public bool getSendCmdFlag() {
            if (getParamRecvRespondFlag)
            {
                log("已收到设备响应数据");

                return true;
            }
            else if (getParamTimeOutNowCount >= getParamTimeOutMaxCount)
            {
                log("已达到设备参数允许超时最大次数");

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// result holds the reply fields as strings. In most branches result[2] must be "1", and
        /// later fields carry the values. Numeric fields go through Byte.Parse or int.Parse, so a
        /// non-numeric field throws out of this method before the step advances. dataLocation is
        /// only a base offset used by the antenna and power branches.
        /// </summary>
        public void rfidDataAnalysis(byte cmdType, String[] result)
        {
            int dataLocation = 2;

            switch (cmdType)
            {               
                // Taken as the end of the multi-tag reading stopped by the preliminary step. Once
                // the read is running the index is no longer 1 with the flag set, so a later 0x98
                // is only logged.
                case 0x98:
                    log("停止读卡完毕 getParamIndex="+getParamIndex+",getParamFirstFlag="+getParamFirstFlag);
                    if(getParamIndex==1 && getParamFirstFlag)
                    {
                        log("停止读卡完毕 准备获取参数");
                        startGetReaderParams();
                    }
                    break;
                case 0x8A:
                case 0x8B:
                    // Firmware and hardware versions both arrive as 0x8A or 0x8B, and the pending
                    // step, 3 or 4, chooses the label. The first character of result[3] is
                    // replaced by "R", so "V1.0.0" prints as "R1.0.0"; an empty field makes
                    // Substring throw.
                    if (result[2].Equals("1"))
                    {
                        switch (getParamIndex)
                        {
                            case 3:
                                //FirmVersion
                                appendReaderParamMessage("  ModuleFirmVersion = R" + result[3].Substring(1, result[3].Length - 1));
                                increasParamIndex();
                                break;
                            case 4:
                                //HardVersion
                                appendReaderParamMessage("  ModuleHardVersion = R" + result[3].Substring(1, result[3].Length - 1));
                                // The device ID comes from result[0] through the shortTolongNum
                                // extension and is printed in the same step as the hardware
                                // version.
                                appendReaderParamMessage("  ReaderDevId = " + result[0].shortTolongNum());
                                increasParamIndex();
                                break;
                        }
                    }
                    break;
                case Command.GetWorkAnt:
                    if (result[2].Equals("1"))
                    {
                        dataLocation = 3;
                        if (getParamIndex == 14)
                        {
                            int data = 0;
                            // The antenna mask is result[4] (dataLocation + 1), parsed as a
                            // decimal byte; bits 0 to 3 stand for antennas 1 to 4. For example,
                            // "5" is binary 0101, giving Ant1 and Ant3 On and Ant2 and Ant4 Off.
                            byte workAnt = Byte.Parse(result[dataLocation + 1]);
                            data = workAnt & 0x0001;
                            if (data != 0) appendReaderParamMessage("  Ant1Work = On");
                            else appendReaderParamMessage("  Ant1Work = Off");
                            data = workAnt & 0x0002;
                            if (data != 0) appendReaderParamMessage("  Ant2Work = On");
                            else appendReaderParamMessage("  Ant2Work = Off");
                            data = workAnt & 0x0004;
                            if (data != 0) appendReaderParamMessage("  Ant3Work = On");
                            else appendReaderParamMessage("  Ant3Work = Off");
                            data = workAnt & 0x0008;
                            if (data != 0) appendReaderParamMessage("  Ant4Work = On");
                            else appendReaderParamMessage("  Ant4Work = Off");                            
                            increasParamIndex();
                        }
                    }
                    break;
                case Command.GetPower:
                    dataLocation = 2;
                    if (result[2].Equals("1"))
                    {
                        if (getParamIndex == 15)
                        {
                            //Power
                            appendReaderParamMessage("  Ant1Power = " + result[dataLocation + 3]);
                            appendReaderParamMessage("  Ant2Power = " + result[dataLocation + 4]);
                            appendReaderParamMessage("  Ant3Power = " + result[dataLocation + 5]);
                            appendReaderParamMessage("  Ant4Power = " + result[dataLocation + 6]);
                            increasParamIndex();
                        }
                    }
                    break;
                case Command.GetWorkTime:
                    dataLocation = 2;
                    if (result[2].Equals("1"))
                    {
                        if (getParamIndex == 16)
                        {
                            //WorkTime
                            appendReaderParamMessage("  Ant1WorkTime = " + result[3]);
                            appendReaderParamMessage("  Ant2WorkTime = " + result[4]);
                            appendReaderParamMessage("  Ant3WorkTime = " + result[5]);
                            appendReaderParamMessage("  Ant4WorkTime = " + result[6]);
                            appendReaderParamMessage("  AntWaitTime = " + result[7]);
                            increasParamIndex();
                        }
                    }
                    break;
                case Command.GetEpcAndTid:
                    if (result[2].Equals("1"))
                    {
                        if (getParamIndex == 17)
                        {
                            //EAT
                            if (result[3] == "1") appendReaderParamMessage("  ReadEpcAndTid = On");
                            else appendReaderParamMessage("  ReadEpcAndTid = Off");
                            increasParamIndex();
                        }
                    }
                    break;
                case Command.GetRfArea:
                    if (result[2].Equals("1"))
                    {
                        if (getParamIndex == 18)
                        {
                            //Band
                            // An unknown area code prints no line, but the step still advances.
                            switch (byte.Parse(result[3]))
                            {
                                case 2:
                                    appendReaderParamMessage("  RFArea = China2");
                                    break;                                
                                case 3:
                                    appendReaderParamMessage("  RFArea = Europe");
                                    break;
                                case 4:
                                    appendReaderParamMessage("  RFArea = USA");
                                    break;
                                default:
                                    break;
                            }
                            increasParamIndex();
                        }
                    }
                    break;
                case 0x8E:
                    if (result[2].Equals("1"))
                    {
                        if (getParamIndex == 19)
                        {
                            // RFLink
                            // An unknown link code prints no line, but the step still advances.
                            switch (byte.Parse(result[3]))
                            {
                                case 0:
                                    appendReaderParamMessage("  RFLink = DSB_ASK / FM0 / 40KHZ");
                                    break;
                                case 1:
                                    appendReaderParamMessage("  RFLink = PR _ASK / Miller4 / 250KHZ");
                                    break;
                                case 2:
                                    appendReaderParamMessage("  RFLink = PR _ASK / Miller4 / 300KHZ");
                                    break;
                                case 3:
                                    appendReaderParamMessage("  RFLink = DSB_ASK / FM0 / 400KHZ");
                                    break;
                                default:
                                    break;
                            }
                            increasParamIndex();
                        }
                    }
                    break;
                case 0x94:
                    if (result[2].Equals("1"))
                    {
                        if (getParamIndex == 20)
                        {
                            // A type of 0 or 1 prints a line, and any other type prints none. The
                            // six values are parsed as int, so "012" prints as 12.
                            switch (int.Parse(result[3]))
                            {
                                case 0:
                                    appendReaderParamMessage("  Gen2Type = Fixed");
                                    break;
                                case 1:
                                    appendReaderParamMessage("  Gen2Type = Dynamic");
                                    break;
                            }
                            appendReaderParamMessage("  Gen2Start = " + int.Parse(result[4]));
                            appendReaderParamMessage("  Gen2Min = " + int.Parse(result[5]));
                            appendReaderParamMessage("  Gen2Max = " + int.Parse(result[6]));
                            appendReaderParamMessage("  Gen2Select = " + int.Parse(result[7]));
                            appendReaderParamMessage("  Gen2Session = " + int.Parse(result[8]));
                            appendReaderParamMessage("  Gen2Target = " + int.Parse(result[9]));

                            increasParamIndex();
                        }
                    }
                    break;
                case 0x8D:
                    if (result[2].Equals("1"))
                    {
                        if (getParamIndex == 21)
                        {
                            // The whole frequency list arrives as a single field and is printed
                            // unchanged.
                            appendReaderParamMessage("  Frequency = " + result[3]);
                            increasParamIndex();
                        }
                    }
                    break;
                case 0x95:
                    // In this reply the status fields are hex strings. The timeouts are printed
                    // only at step 22, when status3 is 0x00 and status4 is 0x01.
                    byte status3 = Convert.ToByte(result[2], 16);
                    byte status4 = Convert.ToByte(result[3], 16);
                    switch (status3)
                    {
                        case 0x00:
                            if (status4 == 0x01 && getParamIndex == 22)
                            {
                                // Both timeouts are printed as received from result[4] and
                                // result[5].
                                appendReaderParamMessage("  ReadOutTime = " + result[4]);
                                appendReaderParamMessage("  WriteOutTime = " + result[5]);
                                increasParamIndex();
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                //  Android数据分析                
                case 0xC0:
                    // 0xC0 replies carry an inner command byte and their own status, both decoded
                    // by androidDataAnalysis.
                    androidDataAnalysis(result);
                    break;
            }
        }

        public void androidDataAnalysis(String[] result)
        {
            // Both fields are hex strings: "05" becomes 0x05 and "A2" becomes 0xA2. Status 0x80
            // marks the read replies printed step by step. Status 0x81, combined with result[4]
            // "1", is used only for the work-mode acknowledgement that starts the read.
            byte cmdType = Convert.ToByte(result[2], 16);
            byte status = Convert.ToByte(result[3], 16);
            // A failed Wi-Fi read is let through too: a reader without Wi-Fi answers that way.
            if (status == 0x80 && (result[4] == "1" || cmdType == 0xA2))
            {
                switch (cmdType)
                {
                    case 0x04:
                        if (getParamIndex == 2)
                        {
                            appendReaderParamMessage("  ReaderVersion = R" + result[5]);
                            increasParamIndex();
                        }
                        break;
                    case 0x05:
                        // This branch needs a work-mode reply to arrive while step 6 is pending;
                        // the timer itself sends no query at step 6. Any other index means the
                        // reply answers the preliminary query.
                        if (getParamIndex == 6)
                        {
                            switch (int.Parse(result[5]))
                            {
                                case 0:
                                    appendReaderParamMessage("  WorkMode = MS Mode");
                                    break;
                                case 1:
                                    appendReaderParamMessage("  WorkMode = Auto Mode");
                                    break;
                            }
                            switch (int.Parse(result[6]))
                            {
                                case 0:
                                    appendReaderParamMessage("  ReadBuzzer = Off");
                                    break;
                                case 1:
                                    appendReaderParamMessage("  ReadBuzzer = On");
                                    break;
                            }
                            switch (int.Parse(result[7]))
                            {
                                case 0:
                                    appendReaderParamMessage("  WriteBuzzer = Off");
                                    break;
                                case 1:
                                    appendReaderParamMessage("  WriteBuzzer = On");
                                    break;
                            }
                            increasParamIndex();
                        }
                        else
                        {
                            log("前置动作 获取到工作模式参数");
                            switch (int.Parse(result[5]))
                            {                                
                                case 0:
                                    isAutoMode = false;
                                    break;
                                case 1:
                                    isAutoMode = true;
                                    break;
                            }
                            // The cast keeps only the low byte, so a field of "257" is saved as 1,
                            // not 257.
                            readBuzzerState = (byte)int.Parse(result[6]);
                            writeBuzzerState = (byte)int.Parse(result[7]);

                            if (isAutoMode)
                            {
                                //  工作模式为自动模式 先停止读卡再获取设备参数
                                main.ReaderControllor.SetAmWorkMode(ControlDevice.reader, 0x00, readBuzzerState, writeBuzzerState);
                            }
                            else
                            {
                                
                                // The 0x98 reply handled in rfidDataAnalysis starts the read once
                                // multi-tag reading has stopped. With nothing to stop, the read
                                // begins right away.
                                if (isMultingTags) main.ReaderControllor.StopMultiEPC(ControlDevice.reader);
                                else {

                                    log("主从模式未处于读标状态 准备获取参数");
                                    startGetReaderParams();
                                }                                
                            }
                        }
                        break;
                    case 0x06:
                        // Inner command 0x06 serves both step 7 and step 11: DHCP is read from
                        // result[5], and HeartBeat from result[6].
                        if (getParamIndex == 7)
                        {
                            switch (int.Parse(result[5]))
                            {
                                case 0:
                                    appendReaderParamMessage("  DHCP = Off");
                                    break;
                                case 1:
                                    appendReaderParamMessage("  DHCP = On");
                                    break;
                            }
                            increasParamIndex();
                        }
                        else if (getParamIndex == 11)
                        {
                            switch (int.Parse(result[6]))
                            {
                                case 0:
                                    appendReaderParamMessage("  HeartBeat = Off");
                                    break;
                                case 1:
                                    appendReaderParamMessage("  HeartBeat = On");
                                    break;
                            }
                            increasParamIndex();
                        }

                        break;
                    case 0x08:
                        if (getParamIndex == 13)
                        {
                            // An empty URL field prints "(Not Set)". The scan interval is
                            // result[6], printed unparsed.
                            if (result[5] == "") appendReaderParamMessage("  ScanHttpUrl = (Not Set)");
                            else appendReaderParamMessage("  ScanHttpUrl = " + result[5]);
                            appendReaderParamMessage("  ScanIntervalTime = " + result[6]);// 采集时间间隔（秒 默认30s）  

                            increasParamIndex();
                        }
                        break;
                    case 0x09:
                        switch (getParamIndex)
                        {
                            case 10:
                                if (result[5] == "") appendReaderParamMessage("  AdminHttpUrl = (Not Set)");
                                else appendReaderParamMessage("  AdminHttpUrl = " + result[5]);

                                increasParamIndex();
                                break;
                            case 12:
                                // At step 12 the heartbeat interval is read from result[7] and the
                                // configuration interval from result[6], and they are printed in
                                // that order.
                                appendReaderParamMessage("  HeartIntervalTime = " + result[7]);//  心跳间隔（秒 默认30s）
                                appendReaderParamMessage("  ConfigIntervalTime = " + result[6]);//  配置表刷新间隔（秒 默认30秒）

                                increasParamIndex();
                                break;
                        }
                        break;
                    case 0x07:
                        switch (getParamIndex)
                        {
                            case 1:
                                // At step 1 the name is the eleventh field, result[10], of the
                                // same 0x07 reply that later gives the MAC and the addresses.
                                appendReaderParamMessage("  ReaderName = " + result[10]);
                                increasParamIndex();
                                break;
                            case 5:
                                appendReaderParamMessage("  ReaderMac = " + result[5]);
                                increasParamIndex();
                                break;
                            case 8:
                                appendReaderParamMessage("  ReaderIP = " + result[6]);
                                appendReaderParamMessage("  SubnetMask = " + result[7]);
                                appendReaderParamMessage("  GateWay = " + result[8]);
                                appendReaderParamMessage("  DNS = " + result[9]);
                                increasParamIndex();
                                break;
                        }
                        break;
                    case 0xA2:
                        if (getParamIndex == 9)
                        {
                            // When result[4] isn't "1", empty name and password lines are printed.
                            // The step advances either way, so step 9 isn't sent again every five
                            // ticks.
                            if (result[4] == "1") {
                                appendReaderParamMessage("  Wi-Fi Name = " + result[5]);
                                appendReaderParamMessage("  Wi-Fi Pwd = " + result[6]);
                            }
                            else
                            {
                                appendReaderParamMessage("  Wi-Fi Name = ");
                                appendReaderParamMessage("  Wi-Fi Pwd = ");
                            }
                            increasParamIndex();
                        }
                        break;
                    // 0xA0 replies pass the status check but change nothing.
                    case 0xA0:
                        break;
                    default:
                        break;
                }
            }
            else if(status == 0x81 && result[4] == "1")
            {
                switch (cmdType)
                {
                    case 0x05:
                        if (getParamIndex == 1)
                        {
                            if (getParamFirstFlag)
                            {
                                log("设置工作模式完毕 准备获取参数");
                                startGetReaderParams();
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Called after a step's lines are printed, and by step 6 itself. Setting the heading flag
        /// lets the next section print its heading. Raising the reply flag makes the next tick send
        /// the following step at once.
        /// </summary>
        public void increasParamIndex()
        {
            getParamFirstFlag = true;
            getParamIndex++;
            getParamRecvRespondFlag = true;
        }
        /// <summary>
        /// Invoke runs the append on the UI thread and blocks the caller until it is done, so reply
        /// handlers can call this from any thread. Exceptions are dropped, such as the one Invoke
        /// raises once the window's handle is gone after closing.
        /// </summary>
        public void appendReaderParamMessage(string content)
        {
            try
            {                
                this.Invoke(new Action(() =>
                {                    
                    // The caret is put at the end before and after the append. ScrollToCaret then
                    // keeps the newest line in view even if the user has clicked elsewhere in the
                    // box.
                    rTB_ReaderParamMessage.SelectionStart = rTB_ReaderParamMessage.TextLength;
                    rTB_ReaderParamMessage.SelectionLength = 0;
                    rTB_ReaderParamMessage.AppendText(content + Environment.NewLine);
                    rTB_ReaderParamMessage.Select(rTB_ReaderParamMessage.TextLength, 0);
                    rTB_ReaderParamMessage.ScrollToCaret();
                }));
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 窗体关闭事件触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReaderParamsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is stopped first so no further command is sent while the window closes,
            // and the shared run flag is cleared so a reopened window starts idle.
            timer.Enabled = false;
            timerRunFlag = false;
            formState = false;

            // Restores the reader's reading state, even when loading is not finished. The
            // preliminary step is then forgotten, so a reopened window restores only after its own.
            startGetReaderParamsEndAction();
            isLoadFinishPreParam = false;

            // Drops main's reference to this window.
            main.readerParamsForm = null;
        }
        /// <summary>
        /// 最小化按钮 执行事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TitleBar_MinimizeClicked(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;            
        }
        private void TitleBar_CloseClicked(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the title-bar button also stops the timer and restores
            // the reader's state.
            this.Close();
        }

        public void log(string msg)
        {
            // Debug.Print calls are compiled only when DEBUG is defined, so release builds write
            // none of these messages.
            Debug.Print(msg);
        }
    }
}
