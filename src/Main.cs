/*
 * Finds RFID readers and connects to one, either over the network or over a serial port, then
 * routes every reply the reader sends to whichever sub-forms are open. In NET mode, a UDP search
 * request goes out each second and the replies fill listView_Reader. A TCP server that readers
 * connect to provides the Online/Offline state every two seconds. In COM mode, each serial port is
 * probed until one answers a version request. Replies arrive in ShowData as comma-separated
 * strings and are dispatched by the command byte in their second field. The static DemoConfig and
 * ControlDevice values, and the device id in the first column of each list row, are shared state
 * that the handlers read and update.
 */
using NetFrame.Net.TCP.Sock.Asynchronous;
using NetFrame.Net.TCP.Sock.Asynchronous.Command;
using OfficeOpenXml;
using RfidDemo.AssignUtils;
using RfidDemo.SubForm;
using RfidDemo.UdpUtils;
using RfidDemo.UdpUtils.SearchDevRspJson;
using RfidDemo.UdpUtils.SetServerConfigJsonData;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;


namespace RfidDemo
{
    public partial class Main : Form
    {
        #region control functions

        [DllImport("kernel32.dll", EntryPoint = "AllocConsole")]
        public static extern bool AllocConsole();

        [DllImport("kernel32.dll", EntryPoint = "FreeConsole")]
        public static extern bool FreeConsole();

        /// <summary>
        /// Created in initUdpHandle, so it is null until Main_Load has run init.
        /// </summary>
        public UdpHandle udpHandle;
        /// <summary>
        /// Each sub-form field holds the last instance created. The show methods use it to decide
        /// whether to open a new window, and ShowData checks it for null before forwarding replies.
        /// </summary>
        public WorkModeForm workModeForm;
        public RestoreSetForm restoreSetForm;
        public TagGridForm tagGridForm;
        public TagProgrammerForm tagProgrammerForm;
        public OtaUpdateForm otaUpdateForm;
        public ReaderParamsForm readerParamsForm;
        /// <summary>
        /// Set to true by ShowData on inventory replies and cleared each second by
        /// timer_CheckMultiTagState, so it is true only when an inventory reply arrived since the
        /// last tick.
        /// </summary>
        public bool isMultingTags = false;

        //监听端口（UDP搜索设备操作专用）
        public int localUdpPort = 9001;

        //Rfid被动接收类
        public Reader ReaderControllor = new Reader();


        //COM参数
        public string serialName = "";
        /// <summary>
        /// Serial settings of 115200 baud, 8 data bits, no parity and one stop bit are passed to
        /// every ComStart call; only serialName changes while ports are probed.
        /// </summary>
        public int baudRate = 115200;
        public int dataBits = 8;
        public Parity parity = Parity.None;
        public StopBits stopbits = StopBits.One;
        /// <summary>
        /// Shown in the custom title bar by updateTcpServerConfig.
        /// </summary>
        public static string version = "V1.0.3";
        /// <summary>
        /// ShowData sets this on any reply. ConnectComReader clears it before opening each port and
        /// reads it after a wait, which is how it tells whether a reader sits on that port.
        /// </summary>
        public static bool isRecvReaderData = false;
        //在线时字体颜色
        public Color onlineTextColor = Color.FromArgb(230, 181, 23);

        #endregion


        #region 窗口基础功能类
        public Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the EPPlus license context before any Excel work, then registers the menu handlers,
        /// runs init and finally initView. init must come first because it sets DemoConfig.serverIp
        /// and serverPort, which actionReaderForNet later parses.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            // 设置协议
            ExcelPackage.LicenseContext = LicenseContext.NonCommercial;

            //取消线程中对界面安全调用
            // With this flag off, background socket and UDP callbacks such as ShowData and
            // recvDataHandle could update controls directly; those that change the reader list
            // run on the UI thread through Invoke, so they never race its timers.
            Control.CheckForIllegalCrossThreadCalls = false;

            //注册菜单按钮
            registerMenuItemClickEvent();


            //初始化程序
            init();

            //初始化界面样式
            initView();

        }
        /// <summary>
        /// Order matters. NotifyHelper must be ready before ConnectComReader can report a failure,
        /// and the server IP and port must be chosen before the title bar shows them and before a
        /// listener starts.
        /// </summary>
        public void init()
        {
            // 初始化通知帮助类
            NotifyHelper.Initialize();

            //获取网络适配器IP地址
            updateTcpServerConfig();

            //搜索设备相关初始化
            initUdpHandle();

            //初始化基站操控对象
            initReaderControllor();

        }

        /// <summary>
        /// 初始化udp处理类
        /// </summary>
        public void initUdpHandle()
        {
            // Each call builds a new handler and subscribes recvDataHandle to it, so search
            // replies reach the device list only through that method.
            udpHandle = new UdpHandle();
            udpHandle.UdpRecvMsgEvent += recvDataHandle;
        }

        /// <summary>
        /// some init
        /// </summary>
        public void initReaderControllor()
        {
            ReaderControllor.SetDevType(DevTypes.Machine);

            // 设置被动接收函数
            ReaderControllor.cmd.MultiEPC_Event += ShowData;
            // The keep-alive runs from start-up, independent of whether a NET listener or serial
            // port is open.
            ReaderControllor.StartKeepAlive(2000);//ms


            Debug.Print("SDK Ver=" + ReaderControllor.Get_SDK());
        }


        /// <summary>
        /// Also called again after a failed TCP server start, so each retry gets a fresh local IP
        /// and free port. The title bar always shows the values that the next start will use.
        /// </summary>
        public void updateTcpServerConfig()
        {
            DemoConfig.serverIp = NetTool.getLocalIPAddress();
            DemoConfig.serverPort = NetTool.getAvailablePort();

            customTitleBar.TitleText = "EVTALIO Gateway. " + version + "  |  Gateway  IP: " + DemoConfig.serverIp + "; PORT: " + DemoConfig.serverPort;
        }

        /// <summary>
        /// Uses the same yellow for the radio buttons' checked state that the designer gives their
        /// text. The renderer is attached to the menu after it is assigned.
        /// </summary>
        public void initView()
        {
            //设置单选按钮的选中颜色
            rB_ConnectType_NET.checkedColor = rB_ConnectType_COM.checkedColor = Color.FromArgb(255, 235, 60);

            //更新菜单栏样式
            menuStrip.Renderer = new CustomToolStripRenderer();
            ((CustomToolStripRenderer)menuStrip.Renderer).AttachEvents(menuStrip);


            customTitleBar.MinimizeClicked += TitleBar_MinimizeClicked;
            customTitleBar.CloseClicked += TitleBar_CloseClicked;
        }




        /// <summary>
        /// 注册菜单选项点击事件
        /// Item里嵌套子Item:一级菜单里可含二级菜单、二级菜单内可含三级菜单
        /// </summary>
        public void registerMenuItemClickEvent()
        {
            // Each foreach casts every item to ToolStripMenuItem, so all entries on the three menu
            // levels must be of that type. The top-level items also get the handler, but their
            // captions match no case in MenuItem_Click and fall through to default.
            foreach (ToolStripMenuItem p1Item in this.menuStrip.Items)
            {
                //一级菜单里可含二级菜单内
                p1Item.Click += MenuItem_Click;
                foreach (ToolStripMenuItem p2Item in p1Item.DropDownItems)
                {
                    //二级菜单内可含三级菜单
                    p2Item.Click += MenuItem_Click;
                    foreach (ToolStripMenuItem p3Item in p2Item.DropDownItems)
                    {
                        p3Item.Click += MenuItem_Click;
                    }
                }
            }
        }


        /// <summary>
        /// Dispatch goes by the item's displayed Text. Changing a caption in the designer without
        /// changing the matching case string leaves that menu entry doing nothing.
        /// </summary>
        private void MenuItem_Click(object sender, EventArgs e)
        {
            ToolStripDropDownItem clickedItem = (ToolStripDropDownItem)sender;

            switch (clickedItem.Text)
            {
                case "WorkMode and Config":
                    showWorkModeForm("workmode");
                    break;
                case "DeviceID and NET Config":
                    showWorkModeForm("netconfig");
                    break;
                case "Restore Factory Settings":
                    showRestoreSetForm();
                    break;
                case "Quit":
                    showCloseFormPrompt();
                    break;
                case "Tag Grid":
                    showTagGridForm();
                    break;
                case "Tag Programmer":
                    showTagProgrammerForm();
                    break;
                case "OTA Update":
                    showOtaUpdateForm();
                    break;
                case "Parameter List":
                    showReaderParamsForm();
                    break;
                default:
                    break;
            }

        }


        /// <summary>
        /// A new form is built when none exists yet or when the previous one reports formState
        /// false; otherwise the call does nothing. ShowDialog blocks this method until the dialog
        /// closes. The content string picks which page the form opens on.
        /// </summary>
        public void showWorkModeForm(string content)
        {
            if (workModeForm == null)
            {
                workModeForm = new WorkModeForm(this);
                workModeForm.setContent(content);
                workModeForm.ShowDialog();
            }
            else
            {
                if (!workModeForm.formState)
                {
                    workModeForm = new WorkModeForm(this);
                    workModeForm.setContent(content);
                    workModeForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Same create-or-skip rule as showWorkModeForm, shown modally.
        /// </summary>
        public void showRestoreSetForm()
        {
            if (restoreSetForm == null)
            {
                restoreSetForm = new RestoreSetForm(this);
                restoreSetForm.ShowDialog();
            }
            else
            {
                if (!restoreSetForm.formState)
                {
                    restoreSetForm = new RestoreSetForm(this);
                    restoreSetForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Shown modeless with Show, so the main form keeps running and ShowData keeps forwarding
        /// inventory, power and antenna replies to it while it is open.
        /// </summary>
        public void showTagGridForm()
        {
            if (tagGridForm == null)
            {
                tagGridForm = new TagGridForm(this);
                tagGridForm.Show();
            }
            else
            {
                if (!tagGridForm.formState)
                {
                    tagGridForm = new TagGridForm(this);
                    tagGridForm.Show();
                }
            }
        }


        /// <summary>
        /// Modeless like the tag grid form, so it receives the replies that ShowData routes to it
        /// while it stays open.
        /// </summary>
        public void showTagProgrammerForm()
        {
            if (tagProgrammerForm == null)
            {
                tagProgrammerForm = new TagProgrammerForm(this);
                tagProgrammerForm.Show();
            }
            else
            {
                if (!tagProgrammerForm.formState)
                {
                    tagProgrammerForm = new TagProgrammerForm(this);
                    tagProgrammerForm.Show();
                }
            }
        }

        /// <summary>
        /// Modal. The firmware version reply that AndroidMachineRespondDataHandle forwards reaches
        /// it only while this field is non-null.
        /// </summary>
        public void showOtaUpdateForm()
        {
            if (otaUpdateForm == null)
            {
                otaUpdateForm = new OtaUpdateForm(this);
                otaUpdateForm.ShowDialog();
            }
            else
            {
                if (!otaUpdateForm.formState)
                {
                    otaUpdateForm = new OtaUpdateForm(this);
                    otaUpdateForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Modal. ShowData passes every reply to this form before the command switch whenever the
        /// field is non-null.
        /// </summary>
        public void showReaderParamsForm()
        {
            if (readerParamsForm == null)
            {
                readerParamsForm = new ReaderParamsForm(this);
                readerParamsForm.ShowDialog();
            }
            else
            {
                if (!readerParamsForm.formState)
                {
                    readerParamsForm = new ReaderParamsForm(this);
                    readerParamsForm.ShowDialog();
                }
            }
        }

        #endregion


        #region UDP远程搜索设备及相关设置
        //标签栅格
        private void tagGridBtn_Click(object sender, EventArgs e)
        {
            showTagGridForm();
        }

        private void tagProgrammerBtn_Click(object sender, EventArgs e)
        {
            showTagProgrammerForm();
        }


        /// <summary>
        /// The checked radio button picks the transport, and each action method toggles between
        /// start and stop using its own DemoConfig flag. Any exception thrown along the way, such
        /// as a bad IP string, is shown to the user instead of escaping the click.
        /// </summary>
        private void serverActionBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (rB_ConnectType_NET.Checked)
                    actionReaderForNet();
                else
                    actionReaderForComNew();


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Prompt");
            }
        }

        //开启关闭socket
        public void actionReaderForNet()
        {
            // Start path. The UDP search must be up before the TCP server starts. Both must
            // succeed before the client-state timer runs and the listening flag is set.
            if (!DemoConfig.isStartListen)
            {// 启动

                // Clears rows from any earlier session so stale devices do not show until the new
                // search replies arrive.
                listView_Reader.Items.Clear();

                //启动监听udp数据
                bool isSuccess = udpHandle.startUdp(localUdpPort);
                if (isSuccess)
                {
                    //开启搜索
                    this.timer_Search.Enabled = true;
                    //启动tcpServer监听
                    IPAddress ip = IPAddress.Parse(DemoConfig.serverIp);
                    // Listens on the address and port chosen by updateTcpServerConfig; readers
                    // connect here after setReaderServerConfig sends them these values.
                    isSuccess = ReaderControllor.ServerStart(ip, DemoConfig.serverPort);
                    if (isSuccess)
                    {
                        this.timer_GetClientInfo.Enabled = true;
                        DemoConfig.isStartListen = true;

                        serverActionBtn.Text = "Stop Listener";

                        // Disables the NET/COM choice so the transport cannot change while
                        // listening.
                        panel2.Enabled = false;

                    }
                    else
                    {
                        // If the TCP server fails to start, the search is stopped so its port is
                        // free again, and a new IP and free port are picked so the user's next
                        // attempt uses a fresh port.
                        this.timer_Search.Enabled = false;
                        udpHandle.stopUdp();
                        updateTcpServerConfig();
                        MessageBox.Show("The IP and port information has been updated. Please try again", "Prompt");
                    }

                }
                else
                {
                    MessageBox.Show("Please check whether there is a program on this computer that is searching for base station equipment", "Prompt");
                }

            }
            else
            {
                //还原显示状态，开启界面操作按钮
                label_DevId.Text = "-";
                label_DevId.ForeColor = Color.DimGray;

                // Stop path. It halts the search and the state polling before closing the server,
                // then clears devId so no row counts as the controlled device any more.
                this.timer_Search.Enabled = false;
                udpHandle.stopUdp();

                this.timer_GetClientInfo.Enabled = false;
                ReaderControllor.ServerClose();

                listView_Reader.Items.Clear();
                ControlDevice.devId = "";

                DemoConfig.isStartListen = false;
                serverActionBtn.Text = "Start Listener";

                panel2.Enabled = true;

            }

        }

        //打开关闭SerialPort
        public void actionReaderForCom()
        {
            // Dialog-driven serial connect. rB_ConnectType_NET_CheckedChanged calls it only while
            // isStartCom is true, so that caller always takes the closing branch below.
            if (!DemoConfig.isStartCom)
            {
                SerialPortParameter spp = new SerialPortParameter(this);
                spp.ShowDialog();
                if (spp.result)
                {
                    listView_Reader.Items.Clear();
                    bool isSuccess = ReaderControllor.ComStart(serialName, baudRate, dataBits, parity, stopbits);
                    if (isSuccess)
                    {
                        DemoConfig.isStartCom = true;

                        ControlDevice.devCom = serialName;
                        // Takes the first client entry as the serial reader, so ComStart is
                        // expected to have added exactly that entry.
                        ControlDevice.reader = ReaderControllor.GetClientInfos()[0];

                        // The row must exist before the version and IP replies arrive, because
                        // their handlers write into row 0.
                        addComReaderToListView();
                        ReaderControllor.GetAndroidMachineVer(ControlDevice.reader);
                        // Spaces the two requests 100 ms apart on the calling thread.
                        Thread.Sleep(100);
                        ReaderControllor.GetAmIpConfig(ControlDevice.reader);

                        serverActionBtn.Text = "DisConnect Com";
                        panel2.Enabled = false;
                    }
                }

            }
            else
            {

                //还原显示状态，开启界面操作按钮
                label_DevId.Text = "-";
                label_DevId.ForeColor = Color.DimGray;

                ReaderControllor.SerialPortClose();

                listView_Reader.Items.Clear();
                ControlDevice.devId = "";

                DemoConfig.isStartCom = false;
                serverActionBtn.Text = "Connect Com";

                panel2.Enabled = true;

            }

        }


        /// <summary>
        /// Button path for COM mode. It either probes ports through ConnectComReader or closes the
        /// open port and resets the display exactly as the stop branch of actionReaderForCom does.
        /// </summary>
        public void actionReaderForComNew()
        {
            if (!DemoConfig.isStartCom)
            {
                bool result = ConnectComReader();
                if (!result)
                {
                    NotifyHelper.ShowErrorNotify("The serial port of the device was not found");

                }


            }
            else
            {

                //还原显示状态，开启界面操作按钮
                label_DevId.Text = "-";
                label_DevId.ForeColor = Color.DimGray;

                ReaderControllor.SerialPortClose();

                listView_Reader.Items.Clear();
                ControlDevice.devId = "";

                DemoConfig.isStartCom = false;
                serverActionBtn.Text = "Connect Com";

                panel2.Enabled = true;

            }

        }

        /// <summary>
        /// 0713-V1.0.2-4：插上设备自动连接设备
        /// </summary>
        /// <returns></returns>
        public bool ConnectComReader()
        {
            // Tries each port the system lists, in order. For each, it opens the port, sends a
            // version request and waits 500 ms for ShowData to set isRecvReaderData. For example,
            // with ports COM3 and COM5, where COM3 opens but stays silent, COM3 is closed again
            // and COM5 is tried. If COM5 answers, it becomes the connected reader and the loop
            // stops. The result is true only when some port answered.
            bool result = false;
            try
            {
                string[] ports = System.IO.Ports.SerialPort.GetPortNames();
                bool isSuccess = false;
                AsyncSocketState reader;
                for (int i = 0; i < ports.Length; i++)
                {
                    try
                    {
                        // Cleared before each attempt so that a reply left over from a previous
                        // port cannot mark this one as a reader.
                        isRecvReaderData = false;
                        serialName = DemoTool.extractAsciiLettersAndDigits(ports[i]);

                        isSuccess = ReaderControllor.ComStart(serialName, baudRate, dataBits, parity, stopbits);
                        if (isSuccess)
                        {
                            reader = ReaderControllor.GetClientInfos()[0];
                            ReaderControllor.GetAndroidMachineVer(reader);
                            // Blocks the calling thread for the whole wait; the flag can change
                            // only through ShowData during this time.
                            Thread.Sleep(500);
                            if (isRecvReaderData)
                            {
                                listView_Reader.Items.Clear();

                                DemoConfig.isStartCom = true;
                                ControlDevice.devCom = serialName;
                                ControlDevice.reader = ReaderControllor.GetClientInfos()[0];

                                addComReaderToListView();
                                // The version request is sent again now that the placeholder row
                                // exists, so that GetAndroidVerRespond can write the id and
                                // version into row 0.
                                ReaderControllor.GetAndroidMachineVer(ControlDevice.reader);
                                Thread.Sleep(100);
                                ReaderControllor.GetAmIpConfig(ControlDevice.reader);

                                serverActionBtn.Text = "DisConnect Com";
                                panel2.Enabled = false;
                                result = true;
                                break;
                            }
                            else
                            {
                                reader = null;
                                // A port that opened but did not answer is closed before the next
                                // one is tried, so at most one port is left open.
                                ReaderControllor.SerialPortClose();
                            }
                        }

                    }
                    catch (Exception es) { }
                }
            }
            catch (Exception es)
            {
                result = false;
            }

            return result;

        }


        //串口模式下添加设备显示行
        public void addComReaderToListView()
        {
            // Adds a row of four empty cells that is coloured as online at once.
            // GetAndroidVerRespond and GetIpConfigRespond fill its id, version and MAC later by
            // writing to index 0.
            ListViewItem lvi = new ListViewItem("");
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            listView_Reader.Items.Add(lvi);
            listView_Reader.Items[0].ForeColor = Color.Black;
            listView_Reader.Items[0].BackColor = onlineTextColor;
        }


        //定时搜索设备
        private void timer_Search_Tick(object sender, EventArgs e)
        {
            // The same search request is broadcast on every 1000 ms tick while listening; readers
            // answer through recvDataHandle.
            string sendString = "{\"devId\":\"000000000000000\",\"productId\":\"rfid01\",\"msg\":{\"data\":{},\"msgType\":\"0000\",\"msgAction\":\"get\"}}";

            udpHandle.sendMsg(sendString);
        }

        //解析返回的设备数据
        public void recvDataHandle(object sender, UdpHandle.UdpRecvMsgEventArgs e)
        {
            // The outer JSON carries the inner message as a string, so it is deserialized twice.
            // Only replies whose msgType matches the search request are applied, and they go
            // through Invoke so the list is changed on the UI thread. A malformed packet throws
            // and is dropped by the catch.
            try
            {
                string jsonString = e.msg;

                SearchDevRspJsonData totalData = JsonHelper.DeserializeJsonToObject<SearchDevRspJsonData>(jsonString);
                UdpUtils.SearchDevRspJson.Msg result = JsonHelper.DeserializeJsonToObject<UdpUtils.SearchDevRspJson.Msg>(totalData.msg);

                switch (result.msgType)
                {
                    case "0000":
                        this.Invoke(new Action(() => updateReaders(totalData.devId, result.data.version, result.data.mac)));
                        break;
                    default:
                        break;
                }

            }
            catch (Exception es)
            {
            }
        }


        //更新界面显示在线设备列表
        public void updateReaders(string devId, string version, string mac)
        {
            // Rows are keyed by the device id in column 0. A repeat reply from a known device only
            // refreshes its version and MAC, so one device sending a reply every second keeps a
            // single row. A new device gets an empty State cell, which updateGetClientInfo fills
            // on its next tick.
            try
            {


                bool isFind = false;
                string text = "";
                for (int i = 0; i < listView_Reader.Items.Count; i++)
                {
                    text = listView_Reader.Items[i].Text;
                    if (text == devId)
                    {
                        listView_Reader.Items[i].SubItems[1].Text = version;
                        listView_Reader.Items[i].SubItems[2].Text = mac;
                        isFind = true;
                        break;
                    }

                }

                if (!isFind)
                {
                    ListViewItem lvi1 = new ListViewItem(devId);
                    lvi1.SubItems.Add(version);
                    lvi1.SubItems.Add(mac);
                    lvi1.SubItems.Add("");
                    listView_Reader.Items.Add(lvi1);
                }

            }
            catch (Exception es)
            {
                Debug.Print("更新列表设备信息异常=" + es);

            }

        }

        //被动接收Socket数据
        private void ShowData(object sender, ShowEPCEventArgs e)
        {
            // Any reply marks data as received, which is the signal that ConnectComReader waits
            // for.
            if (!isRecvReaderData)
                isRecvReaderData = true;
            //b0 b1 b2 b3 b4 b5 b6 b7 b8 b9 bA bB bC bD -- b1: 命令字 , b2: 长度, b3-b8: UID, b9: RSSI, b10: 安卓返回标志
            Debug.Print("e.CommandRespond=" + e.CommandRespond);
            // The appended comma guarantees that Split returns at least two entries, so result[1]
            // can always be indexed.
            string[] result = (e.CommandRespond + ",").Split(',');
            // The second field is parsed as hex, and its first byte selects the routing below.
            byte cmd = DemoTool.strToHexByte(result[1])[0];
            //处理参数列表页面数据显示
            if (readerParamsForm != null)
                readerParamsForm.rfidDataAnalysis(cmd, result);

            //处理标签盘点数据显示
            switch (cmd)
            {

                case Command.AsyncSendTagsMessage://单步盘存的返回
                case Command.MultiPasswordPolling://连续盘点完成后反馈命令结束
                case Command.MultiplePolling://连续盘存
                    // Keeps the flag raised while inventory replies keep arriving;
                    // timer_CheckMultiTagState lowers it once a full tick passes without one.
                    isMultingTags = true;
                    if (tagGridForm != null)
                        tagGridForm.rfidDataAnalysis(cmd, result);
                    break;

                case 0x98:

                    if (tagGridForm != null)
                        tagGridForm.rfidDataAnalysis(cmd, result);
                    break;

                // Power and antenna replies go to both tag forms, since each of them can show
                // these settings.
                case Command.SetPower:
                case Command.GetPower:
                case Command.GetWorkAnt:
                    if (tagGridForm != null)
                        tagGridForm.rfidDataAnalysis(cmd, result);
                    if (tagProgrammerForm != null)
                    {
                        tagProgrammerForm.rfidDataAnalysis(cmd, result);
                    }
                    break;

                // This reply is fanned out to all three forms that may be waiting on it.
                case 0x88://重启设备成功
                    if (restoreSetForm != null)
                    {
                        restoreSetForm.rfidDataAnalysis(cmd, result);
                    }
                    if (tagGridForm != null)
                        tagGridForm.rfidDataAnalysis(cmd, result);
                    if (tagProgrammerForm != null)
                    {
                        tagProgrammerForm.rfidDataAnalysis(cmd, result);
                    }
                    break;

                //0713-V1.0.3-2：将Tag Programmer和Restore页面的公共方法仅放在tag grid 页面
                case Command.SetWorkAnt:
                case Command.SetRfArea:
                case Command.G2WriteData:
                case Command.G2WriteEPC:
                case Command.G2Lock:
                case Command.G2Select:
                case Command.G2ReadData:
                case 0x8d:
                case 0x8e:
                case Command.GetRfArea:
                case Command.G2Kill:
                case 0x94:
                case Command.SetWorkTime:
                case Command.GetWorkTime:
                case Command.SetEpcAndTid:
                case Command.GetEpcAndTid:
                    if (tagGridForm != null)
                        tagGridForm.rfidDataAnalysis(cmd, result);
                    break;

                case 0x95://射频连续盖采
                case 0x99:
                case 0x9a:
                case 0x9b:
                case 0x9c:
                    if (tagProgrammerForm != null)
                    {//tagProgrammer功能页面数据显示在tagProgrammer
                        tagProgrammerForm.rfidDataAnalysis(cmd, result);
                    }
                    break;

                case 0x8a:
                case 0x8b:
                    if (workModeForm != null)
                    {//WorkMode页面数据显示在WorkMode
                        workModeForm.rfidDataAnalysis(cmd, result);
                    }
                    break;

                // Replies with this command byte carry a sub-command and a status in later fields,
                // which AndroidMachineRespondDataHandle decodes.
                case 0xc0:
                    AndroidMachineRespondDataHandle(result, e.CommandRespond);
                    break;


                case 0xcd:
                    if (restoreSetForm != null)
                    {
                        restoreSetForm.rfidDataAnalysis(cmd, result);
                    }
                    break;
            }
        }


        //返回值解析
        public void AndroidMachineRespondDataHandle(string[] result, string cmdRespondString)
        {
            // Fields 2 and 3 are read as hex: the sub-command and the status byte. Both must be
            // present and valid hex, otherwise Convert.ToByte throws here.
            byte cmd = Convert.ToByte(result[2], 16);
            byte respond = Convert.ToByte(result[3], 16);

            switch (cmd)
            {
                case 0x04:
                    // The list and label update runs on the UI thread through Invoke, while the
                    // work-mode form is called on the current thread.
                    this.Invoke(new Action(() => GetAndroidVerRespond(result)));
                    //workmode页面数据获取
                    if (workModeForm != null)
                    {
                        workModeForm.androidDataAnalysis(cmd, respond, result);
                    }
                    break;
                case 0x05:
                case 0x06:
                case 0x08:
                case 0x09:
                case 0xa2:
                    //workmode页面数据获取
                    if (workModeForm != null)
                    {
                        workModeForm.androidDataAnalysis(cmd, respond, result);
                    }
                    // The restore form sees these sub-commands only when the status byte equals
                    // 0x81; the work-mode form gets them for any status.
                    if (respond == 0x81)//对于重启机器成功时候的指令集合需要做处理
                    {
                        if (restoreSetForm != null)
                        {
                            restoreSetForm.androidDataAnalysis(cmd, respond, result);
                        }
                    }
                    break;
                case 0x07:
                    this.Invoke(new Action(() => GetIpConfigRespond(result)));
                    //workmode页面数据获取
                    if (workModeForm != null)
                    {
                        workModeForm.androidDataAnalysis(cmd, respond, result);
                    }
                    break;
                // Forwarded only while an OTA form exists; otherwise the reply is ignored.
                case 0xa0://目前仅用于OTA升级 固件版本
                    if (otaUpdateForm != null)
                    {
                        otaUpdateForm.androidDataAnalysis(result);
                    }
                    break;
                default:
                    break;
            }


        }



        //0821-V1.0.4-1:返回设备NET Mode下的IP配置信息
        public void GetIpConfigRespond(string[] result)
        {
            // Acts only in COM mode, and only when field 4 is "1". It writes field 5 into the MAC
            // column of row 0 only while that cell is empty, so the first value received stays.
            // With no rows yet, the index throws and the catch ignores it.
            try
            {
                if (rB_ConnectType_COM.Checked && result[4] == "1")//Com连接情况下才统一更新界面
                {

                    if (listView_Reader.Items[0].SubItems[2].Text == "")
                    {
                        listView_Reader.Items[0].SubItems[2].Text = result[5];
                    }

                }

            }
            catch (Exception ex)
            {
            }

        }


        //获取Android版本的返回状态指令,更新界面
        public void GetAndroidVerRespond(string[] result)
        {
            // Field 4 must be "1" for the reply to update anything. The version string from field
            // 5 gets a "V" prefix, so "1.2" is shown as "V1.2".
            if (result[4] == "1")
            {
                if (rB_ConnectType_NET.Checked)
                {
                    updateNetReaderVer(result);
                }
                else
                {
                    // In COM mode the single row at index 0 is the reader, so its id and version
                    // are written there directly, once that row has been added.
                    ControlDevice.devId = PrivateStringFormat.shortTolongNum(result[0]);
                    label_DevId.Text = ControlDevice.devId;
                    label_DevId.ForeColor = onlineTextColor;
                    if (listView_Reader.Items.Count > 0)
                    {
                        listView_Reader.Items[0].SubItems[0].Text = label_DevId.Text;
                        listView_Reader.Items[0].SubItems[1].Text = $"V{result[5]}";
                    }

                }
            }

        }


        /// <summary>
        /// 更新Net Reader的状态
        /// </summary>
        /// <param name="result"></param>
        public void updateNetReaderVer(string[] result)
        {
            // Converts the reply's device id with the same shortTolongNum call used for client
            // ids, so it compares in the form the rows hold. Only the first matching row changes,
            // and nothing happens if no row matches.
            string text = "";
            for (int i = 0; i < listView_Reader.Items.Count; i++)
            {
                text = listView_Reader.Items[i].SubItems[0].Text;
                if (text == PrivateStringFormat.shortTolongNum(result[0]))
                {
                    listView_Reader.Items[i].SubItems[1].Text = $"V{result[5]}";
                    return;
                }
            }

        }

        /// <summary>
        /// 用于Net模式下 刷新Metwork状态
        /// </summary>
        private void timer_GetClientInfo_Tick(object sender, EventArgs e)
        {
            // Runs every 2000 ms only while the NET listener is active, because actionReaderForNet
            // enables and disables this timer.
            updateGetClientInfo();
        }




        /// <summary>
        /// 更新设备的网络连接状态
        /// </summary>
        public void updateGetClientInfo()
        {

            // For each row, it looks up a connected TCP client with the same id and paints the row
            // Online or Offline. The controlled device's label takes the row's colour. When that
            // device is online, its current IP and socket state are copied into ControlDevice;
            // when offline, the earlier values are kept.
            List<AsyncSocketState> clients = ReaderControllor.GetClientInfos();

            string listviewDevId = "";
            for (int i = 0; i < listView_Reader.Items.Count; i++)
            {
                listviewDevId = listView_Reader.Items[i].SubItems[0].Text;
                AsyncSocketState result = getOnlineState(listviewDevId, clients);

                if (result != null)
                {
                    listView_Reader.Items[i].SubItems[3].Text = "Online";
                    listView_Reader.Items[i].ForeColor = Color.Black;
                    listView_Reader.Items[i].BackColor = onlineTextColor;
                }
                else
                {
                    listView_Reader.Items[i].SubItems[3].Text = "Offline";
                    listView_Reader.Items[i].ForeColor = Color.Black;
                    listView_Reader.Items[i].BackColor = Color.Red;

                }

                if (listviewDevId == ControlDevice.devId)
                {
                    label_DevId.ForeColor = listView_Reader.Items[i].BackColor;

                    if (result != null)//若处于在线状态，保存设备的Ip地址
                    {
                        ControlDevice.devIp = result.ip_addr;
                        ControlDevice.reader = result;
                    }

                }

            }

        }


        /// <summary>
        /// Linear search returning the first client whose converted dev id equals the row text, or
        /// null when none matches or the list is empty.
        /// </summary>
        public AsyncSocketState getOnlineState(string listviewDevId, List<AsyncSocketState> clients)
        {
            AsyncSocketState result = null;
            for (int j = 0; j < clients.Count; j++)
            {
                if (listviewDevId == PrivateStringFormat.shortTolongNum(clients[j].dev))
                {
                    result = clients[j];
                    break;
                }

            }

            return result;
        }


        //双击基站
        private void listView_Reader_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only in NET mode. The chosen device is told this server's IP and port over UDP and
            // becomes the controlled device, so the next state poll can find its TCP connection.
            if (rB_ConnectType_NET.Checked)
            {

                ListViewHitTestInfo hitTestInfo = listView_Reader.HitTest(e.X, e.Y);
                if (hitTestInfo.Item != null)
                {
                    ListViewItem item = hitTestInfo.Item;
                    string devId = item.SubItems.Count > 0 ? item.SubItems[0].Text : "";

                    setReaderServerConfig(devId);
                    updateControlClient(devId);
                }

            }
        }

        /// <summary>
        /// 开启UDP监听，向指定ID设备发起服务器配置修改
        /// </summary>
        /// <param name="devId">设备Id</param>
        public void setReaderServerConfig(string devId)
        {
            // The inner message is serialized to a string and stored in the outer msg field, which
            // is the same nesting that recvDataHandle unpacks. The port travels as text.
            UdpUtils.SetServerConfigJsonData.Data data = new UdpUtils.SetServerConfigJsonData.Data()
            {
                serverIp = DemoConfig.serverIp,
                serverPort = DemoConfig.serverPort.ToString()
            };

            UdpUtils.SetServerConfigJsonData.Msg msg = new UdpUtils.SetServerConfigJsonData.Msg()
            {
                msgType = "2001",
                msgAction = "set",
                data = data
            };

            SetServerConfigJsonData totalData = new SetServerConfigJsonData()
            {
                devId = devId,
                productId = "rfid01",
                msg = JsonHelper.SerializeObject(msg)
            };

            string jsonString = JsonHelper.SerializeObject(totalData);
            udpHandle.sendMsg(jsonString);
        }

        /// <summary>
        /// Only sets the id; the label colour changes on the next updateGetClientInfo tick once the
        /// row is matched.
        /// </summary>
        public void updateControlClient(string devId)
        {
            label_DevId.Text = devId;
            ControlDevice.devId = devId;
        }


        /// <summary>
        /// Both radio handlers fire on a switch, one for the button being unchecked and one for the
        /// button being checked, and only the checked side acts. An open serial connection is
        /// closed through actionReaderForCom's closing branch before the list is reset.
        /// </summary>
        private void rB_ConnectType_NET_CheckedChanged(object sender, EventArgs e)
        {
            if (rB_ConnectType_NET.Checked)
            {
                //关闭Com监听
                if (DemoConfig.isStartCom)
                    actionReaderForCom();

                listView_Reader.Items.Clear();
                serverActionBtn.Text = "Start Listener";
            }
        }

        /// <summary>
        /// An active listener is shut down through actionReaderForNet's stop branch before the list
        /// is cleared and the button relabelled for COM mode.
        /// </summary>
        private void rB_ConnectType_COM_CheckedChanged(object sender, EventArgs e)
        {
            if (rB_ConnectType_COM.Checked)
            {
                //关闭Net监听
                if (DemoConfig.isStartListen)
                    actionReaderForNet();


                listView_Reader.Items.Clear();
                serverActionBtn.Text = "Connect Com";
            }
        }

        #endregion


        // 标题栏最小化按钮点击事件
        private void TitleBar_MinimizeClicked(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        // 标题栏关闭按钮点击事件
        private void TitleBar_CloseClicked(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Every close request, including the title bar's close button, goes through the
        /// confirmation prompt.
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            showCloseFormPrompt(e);
        }


        /// <summary>
        /// 关闭软件时关闭相关进程
        /// </summary>
        public void showCloseFormPrompt(FormClosingEventArgs e = null)
        {
            // Both answers cancel this close event. When the user confirms, the process is ended
            // later by closeFormViewTimer_Tick rather than by the close completing. With e null,
            // as from the Quit menu, nothing needs cancelling.
            DialogResult result = MessageBox.Show("Are you sure you want to exit the software？", "Warm reminder", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (result == DialogResult.OK)
            {
                if (e != null) e.Cancel = true;

                //为防止过快退出，通过定时器显示关闭框
                closeFormViewTimerStart();
            }
            else
            {
                if (e != null) e.Cancel = true;
            }
        }

        //为防止过快退出，通过定时器显示关闭框
        public void closeFormViewTimerStart()
        {
            // A new timer is created on each call, and its first tick does the shutdown after 500
            // ms.
            System.Windows.Forms.Timer closeFormViewTimer = new System.Windows.Forms.Timer();
            closeFormViewTimer.Interval = 500; // 延时500毫秒关闭窗口
            closeFormViewTimer.Tick += closeFormViewTimer_Tick;
            closeFormViewTimer.Start();
        }

        /// <summary>
        /// Stops the search, the state polling, the TCP server and the serial port whatever the
        /// current mode, then waits 100 ms before exiting.
        /// </summary>
        private void closeFormViewTimer_Tick(object sender, EventArgs e)
        {
            //还原显示状态，开启界面操作按钮
            this.timer_Search.Enabled = false;
            udpHandle.stopUdp();
            this.timer_GetClientInfo.Enabled = false;
            ReaderControllor.ServerClose();
            ReaderControllor.SerialPortClose();
            Thread.Sleep(100);

            // Ends the whole process with exit code 0.
            Environment.Exit(0);

            ((System.Windows.Forms.Timer)sender).Enabled = false;

            ((System.Windows.Forms.Timer)sender).Stop();
        }

        /// <summary>
        /// This timer is enabled in the designer with a 1000 ms interval, so it runs from start-up
        /// and lowers the inventory flag each second.
        /// </summary>
        private void timer_CheckMultiTagState_Tick(object sender, EventArgs e)
        {
            isMultingTags = false;
        }


    }

}
