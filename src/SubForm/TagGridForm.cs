/*
 * Runs the tag inventory screen. It sends reader setup and inventory commands through
 * main.ReaderControllor. Parsed replies come back through rfidDataAnalysis, which routes each one
 * by its command byte to a handler that fills controls or shows a success or fail notice. A Get
 * button only sends the request, and its Respond method writes the values later. Each inventory
 * read goes through updateTagsListView into the tagsListView wrapper. A 200 ms timer redraws the
 * list, and a 1 s timer turns the Count label into reads per second. The static showTagsFlag gates
 * all of this, and closing stops both timers and closes the child config forms.
 */
using RfidDemo.AssignUtils;
using RfidDemo.AssignUtils.ViewUtils;
using RfidDemo.ListViewUtils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/************************************************************************
 * 此页面为：盘点标签演示界面
 * 
 ************************************************************************/

namespace RfidDemo.SubForm{
    /// <summary>
    /// Holds a reference to Main and the two config dialogs it opens, and clears main.tagGridForm
    /// when it closes.
    /// </summary>
    public class TagGridForm : Form  {
        /// <summary>
        /// Supplies ReaderControllor for every command this form sends.
        /// </summary>
        public Main main;   //主窗体
        /// <summary>
        /// Wraps listView_Tags and is created in initView; the dedupe check, add, update, clear and
        /// refresh all go through it, and it is nulled on close and in Dispose.
        /// </summary>
        public TagsListViewVirtualMode tagsListView;    //标签盘点展示列表
        /// <summary>
        /// Kept so that tag access replies (select, read, write, EPC write, lock, kill) can be
        /// forwarded to it from rfidDataAnalysis.
        /// </summary>
        public ReadExpertConfigForm readExpertConfigForm = null;
        /// <summary>
        /// Reused or replaced by showMultiConfigForm depending on its formState.
        /// </summary>
        public MultiConfigForm multiConfigForm = null;

        /// <summary>
        /// Set to false in FormClosing, the same flag this form reads on its child forms before
        /// opening a new one.
        /// </summary>
        public bool formState = true;   //窗体关闭标识
        /// <summary>
        /// Set by the Get handlers when sending a request throws; Load checks it so that the
        /// remaining startup requests are skipped.
        /// </summary>
        public bool isError = false;   //错误标识

        /// <summary>
        /// Static, so all instances share it: set to true on Load and false at the start of
        /// FormClosing; it gates tag list updates, list refresh and rate counting.
        /// </summary>
        public static bool showTagsFlag = true; //是否显示标签
        /// <summary>
        /// The value of label_Count at the previous rate tick; subtracting it from the current
        /// count gives the reads in the last second.
        /// </summary>
        public static int lastReadTagsCount = 0;    //最后读取标签的值
        /// <summary>
        /// Keeps the sort column and sort direction between header clicks.
        /// </summary>
        private MySorter mySorter = new MySorter(); //排序
        /// <summary>
        /// Reads with an RSSI below this value are dropped before they are counted; it starts at
        /// -90 to match the track bar and text box defaults.
        /// </summary>
        public double filterRssiValue = -90; //RSSI过滤值

        #region//非闪烁
        /// <summary>
        /// A ListView with double buffering, used for listView_Tags so that the frequent refreshes
        /// flicker less.
        /// </summary>
        private class ListViewNF : ListView
        {
            public ListViewNF()
            {
                // With these styles each frame is painted off screen and then copied, so rows are
                // not drawn over a visibly erased background.
                this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer |
                ControlStyles.OptimizedDoubleBuffer, true);

                // Applies the styles just set to the control.
                this.UpdateStyles();
            }

            protected override void OnNotifyMessage(Message m)
            {
                //Filter out the WM_ERASEBKGND message
                if (m.Msg != 0x14)
                {
                    base.OnNotifyMessage(m);
                }
            }
        }
        #endregion

        #region//基础封装
        //构造
        public TagGridForm(Main main){
            Control.CheckForIllegalCrossThreadCalls = false;
            this.main = main;
            InitializeComponent();
        }

        //当窗体载入时发生
        private void TagGridForm_Load(object sender, EventArgs e){
            // Set again here because a previous instance leaves this shared static false when it
            // closes.
            showTagsFlag = true;
            // Creates tagsListView, which the list, timer and Clear handlers use, so it has to
            // come before the startup requests below.
            initView(); // 初始化视图
            //首次载入界面时，直接去获取一次模块的射频参数
            if (ControlDevice.devId != "") {
                // Reads antenna, read config, power and work time in that order, with 50 ms
                // pauses; once a handler sets isError the later requests are skipped. The sender
                // and args are null because the handlers do not use them.
                getAntBtn_Click(null, null);
                if (!this.isError) System.Threading.Thread.Sleep(50);
                if (!this.isError) getReadConfigBtn_Click(null, null);
                if (!this.isError) System.Threading.Thread.Sleep(50);
                if (!this.isError) getPowerBtn_Click(null, null);
                if (!this.isError) System.Threading.Thread.Sleep(50);
                if (!this.isError) getWorkTimeBtn_Click(null, null);
            }
        }
        
        // 初始化视图
        public void initView() {
            //初始化标签复选框的颜色
            rB_EpcAndTid_On.checkedColor = Color.Green;
            
            //初始化自定义表格
            tagsListView = new TagsListViewVirtualMode(this.listView_Tags);
            
            //初始化标题栏
            customTitleBar.TitleText = ControlDevice.getReaderMessage();
            
            // 订阅自定义标题栏的最小化按钮点击事件
            customTitleBar.MinimizeClicked += TitleBar_MinimizeClicked;
            
            // 订阅自定义标题栏的关闭按钮点击事件
            customTitleBar.CloseClicked += TitleBar_CloseClicked;
        }

        //天线获取按钮
        private void getAntBtn_Click(object sender, EventArgs e){
            try{
                // The boxes stay cleared until GetWorkAntRespond sets them from the reply; if no
                // reply comes, they stay unchecked.
                this.cB_Ant1.Checked = this.cB_Ant2.Checked = this.cB_Ant3.Checked = this.cB_Ant4.Checked = false;
                main.ReaderControllor.GetWorkAnt(ControlDevice.reader);
            }
            catch (Exception ex){
                isError = true;
                NotifyHelper.ShowErrorNotify(ex.Message);
            }
        }

        //天线设置按钮
        private void setAntBtn_Click(object sender, EventArgs e){
            try{
                // Builds one bit per antenna; for example, Ant1 and Ant3 checked give 0x01 | 0x04
                // = 0x05, and no boxes checked sends 0x00.
                byte workAnt = 0x00;
                if (this.cB_Ant1.Checked) workAnt |= 0x01;
                if (this.cB_Ant2.Checked) workAnt |= 0x02;
                if (this.cB_Ant3.Checked) workAnt |= 0x04;
                if (this.cB_Ant4.Checked) workAnt |= 0x08;
                main.ReaderControllor.SetWorkAnt(ControlDevice.reader, workAnt);
            }
            catch (Exception ex){
                NotifyHelper.ShowErrorNotify(ex.Message);
            }
        }

        //射频功率获取按钮
        private void getPowerBtn_Click(object sender, EventArgs e){
            try{
                // The boxes stay blank until GetPowerRespond fills them; pressing Set before then
                // fails in byte.Parse.
                this.tB_Power_Ant1.Text = this.tB_Power_Ant2.Text= this.tB_Power_Ant3.Text = this.tB_Power_Ant4.Text = "";
                main.ReaderControllor.GetPower(ControlDevice.reader);
            }
            catch (Exception ex){
                isError = true;
                NotifyHelper.ShowErrorNotify(ex.Message);
            }
        }

        //射频功率设置按钮
        private void setPowerBtn_Click(object sender, EventArgs e){
            try{
                // All four values are parsed before the call, so empty text, non-digits or a value
                // above 255 throws, the catch shows the message and nothing is sent.
                byte readPower1 = byte.Parse(this.tB_Power_Ant1.Text);
                byte readPower2 = byte.Parse(this.tB_Power_Ant2.Text);
                byte readPower3 = byte.Parse(this.tB_Power_Ant3.Text);
                byte readPower4 = byte.Parse(this.tB_Power_Ant4.Text);

                main.ReaderControllor.SetPower(ControlDevice.reader, readPower1, readPower2, readPower3, readPower4);
            }
            catch (Exception ex){
                NotifyHelper.ShowErrorNotify(ex.Message);
            }
        }

        // 获取工作时间按钮
        private void getWorkTimeBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The values arrive through GetWorkTimeRespond; unlike the antenna and power Get
                // handlers, this one leaves the boxes as they are until then.
                main.ReaderControllor.GetWorkTime(ControlDevice.reader);
            }
            catch (Exception ex)
            {
                isError = true;
                NotifyHelper.ShowErrorNotify(ex.Message);
            }
        }

        //工作时间设置按钮
        private void setWorkTimeBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // ushort.Parse accepts 0 to 65535; one bad box stops the whole send. The fifth
                // argument is the wait time from tB_WaitTime.
                ushort time1 = ushort.Parse(this.tB_WorkTime_Ant1.Text);
                ushort time2 = ushort.Parse(this.tB_WorkTime_Ant2.Text);
                ushort time3 = ushort.Parse(this.tB_WorkTime_Ant3.Text);
                ushort time4 = ushort.Parse(this.tB_WorkTime_Ant4.Text);
                ushort time5 = ushort.Parse(this.tB_WaitTime.Text);
                main.ReaderControllor.SetWorkTime(ControlDevice.reader, time1, time2, time3, time4, time5);
            }
            catch (Exception ex) 
            {
                NotifyHelper.ShowErrorNotify(ex.Message);
            }
        }

        //获取读标签配置按钮
        private void getReadConfigBtn_Click(object sender, EventArgs e){
            try{
                // Sends two requests 100 ms apart; each reply comes back separately through
                // rfidDataAnalysis.
                main.ReaderControllor.GetEAT(ControlDevice.reader);
                System.Threading.Thread.Sleep(100);
                main.ReaderControllor.GetFrequencyArea(ControlDevice.reader);
            }
            catch (Exception ex){
                isError = true;
                NotifyHelper.ShowErrorNotify(ex.Message);
            }
        }

        //设置盘点时是否带TID
        private void setReadConfigBtn_Click(object sender, EventArgs e){
            try{
                // The same memory bank byte goes with both commands below.
                byte btMemBank = 0x01;

                //标签返回的数据的标识ID
                byte btOutputReturnTag = 0x00;
                // If neither radio button is checked, or Off is checked, the value stays 0x00.
                if (rB_EpcAndTid_On.Checked) btOutputReturnTag = 0x01;
                main.ReaderControllor.SetEAT(ControlDevice.reader, btOutputReturnTag, btMemBank);
                // Pauses half a second before sending the second command.
                System.Threading.Thread.Sleep(500);

                //频段组
                byte rfArea = 0x02;
                // Maps the names to 0x02, 0x03 and 0x04, the reverse of GetRfAreaRespond; text
                // that matches none of them keeps the 0x02 default.
                switch (this.cB_RfArea.Text){
                    case "China2":
                        rfArea = 0x02;
                        break;
                    case "Europe":
                        rfArea = 0x03;
                        break;
                    case "USA":
                        rfArea = 0x04;
                        break;
                }
                main.ReaderControllor.SetFrequencyArea(ControlDevice.reader, rfArea, btMemBank);
            }
            catch (Exception ex){
                NotifyHelper.ShowErrorNotify(ex.Message);
            }
        }
        #endregion

        #region//标签盘点功能
        // 开始读标签按钮
        private void readBtn_Click(object sender, EventArgs e) {
            try {
                //选择盘点类型
                string result = string.Empty;
                // multiType selects one of three start commands; any other value leaves result
                // empty, so the fail notice is shown.
                switch (MultiConfig.multiType) {
                    case 0:
                        result = main.ReaderControllor.StartMultiEPC(ControlDevice.reader);
                        break;
                    case 1:
                        // Both password modes need exactly 8 characters; with any other length the
                        // method returns early, before the rate timer starts.
                        if (MultiConfig.accessPwd.Length ==8) {
                            byte[] accessPwd = DemoTool.strToHexByte(MultiConfig.accessPwd);
                            result = main.ReaderControllor.StartMultiPwdEPC(ControlDevice.reader, accessPwd);
                        }
                        else {
                            NotifyHelper.ShowErrorNotify("AccessPwd Len Error");
                            return;
                        }
                        break;
                    case 2:
                        if (MultiConfig.accessPwd.Length == 8) {
                            byte[] accessPwd = DemoTool.strToHexByte(MultiConfig.accessPwd);
                            // int.Parse throws on a non-numeric user start address or length, and
                            // the catch reports it.
                            result = main.ReaderControllor.StartMultiTagsUser(ControlDevice.reader, accessPwd, int.Parse(MultiConfig.userStartAddr), int.Parse(MultiConfig.userLen));
                        }
                        else {
                            NotifyHelper.ShowErrorNotify("AccessPwd Len Error");
                            return;
                        }
                        break;
                }
                // The timer is switched on before the result is checked, so it also runs when the
                // start reply is not "0".
                timer_ReadRate.Enabled = true;
                // Only the string "0" counts as success.
                if (result == "0") {
                    NotifyHelper.ShowSuccessNotify("Multi Tags Success.");
                }
                else {
                    NotifyHelper.ShowFailNotify("Multi Tags Fail.");
                }
            }
            catch (Exception ex) {
                NotifyHelper.ShowErrorNotify(ex.Message);
            }
        }

        // 停止读标签按钮
        private void stopBtn_Click(object sender, EventArgs e) {
            try {
                // If StopMultiEPC throws, the next line is skipped and the rate timer keeps
                // running.
                main.ReaderControllor.StopMultiEPC(ControlDevice.reader);
                timer_ReadRate.Enabled = false;
            }
            catch (Exception ex) {
                NotifyHelper.ShowErrorNotify(ex.Message);
            }
        }

        //清除按钮
        private void clearBtn_Click(object sender, EventArgs e){
            label_Sum.Text = "0";
            label_Count.Text = "0";
            label_Time.Text = "0";
            label_Speed.Text = "0";
            // Reset together with label_Count; otherwise the next rate tick would subtract the old
            // total from a small new count, e.g. 5 - 500 gives a speed of -495.
            lastReadTagsCount = 0;
            // Empties the cached rows; refresh redraws the empty list at once instead of waiting
            // for the timer.
            tagsListView.clear();
            tagsListView.refresh();
        }

        //读标签配置按钮
        private void moduleConfigBtn_Click(object sender, EventArgs e) {
            showTagProgrammerForm();
        }

        //多标签配置按钮
        private void multiConfigBtn_Click(object sender, EventArgs e) {
            showMultiConfigForm();
        }

        //显示标签编程器窗体
        public void showTagProgrammerForm(){
            // ShowDialog is modal and blocks until the dialog closes. A new instance is created
            // when none exists or the old one reports formState false; if it still reports true,
            // nothing opens.
            if (readExpertConfigForm == null){
                readExpertConfigForm = new ReadExpertConfigForm(main, this);
                readExpertConfigForm.ShowDialog();
            }
            else{
                if (!readExpertConfigForm.formState){
                    readExpertConfigForm = new ReadExpertConfigForm(main, this);
                    readExpertConfigForm.ShowDialog();
                }
            }
        }

        //显示多标签配置窗体
        public void showMultiConfigForm() {
            // Follows the same reuse rule as showTagProgrammerForm, but MultiConfigForm receives
            // only main.
            if (multiConfigForm == null) {
                multiConfigForm = new MultiConfigForm(main);
                multiConfigForm.ShowDialog();
            }
            else {
                if (!this.multiConfigForm.formState) {
                    multiConfigForm = new MultiConfigForm(main);
                    multiConfigForm.ShowDialog();
                }
            }
        }

        #endregion

        #region//数据解析、处理函数
        //信鸽到达事件解析
        public void rfidDataAnalysis(byte cmdType, string[] result){
            // result holds the reply fields as strings; the handlers below treat result[2] == "1"
            // as success.
            switch (cmdType) {
                //AsyncSendTagsMessage、MultiplePolling、MultiPasswordPolling 函数处理方法
                case Command.AsyncSendTagsMessage:
                case Command.MultiplePolling:
                case Command.MultiPasswordPolling:
                    // Inventory reads are dropped while the shared flag is false, for example
                    // during closing.
                    if (showTagsFlag) updateTagsListView(result);
                    break;
                // AsyncSendTagData replies are accepted and ignored.
                case Command.AsyncSendTagData:
                    break;
                case Command.GetWorkAnt:
                    GetWorkAntRespond(result);
                    break;
                case Command.GetPower:
                    GetPowerRespond(result);
                    break;
                case Command.SetWorkAnt:
                    SetConfigRespond(result, "Work Ant");
                    break;
                case Command.SetPower:
                    SetConfigRespond(result, "Ant Power");
                    break;
                case Command.GetWorkTime:
                    GetWorkTimeRespond(result);
                    break;
                case Command.SetWorkTime:
                    SetConfigRespond(result, "Ant WorkTime");
                    break;
                case Command.GetEpcAndTid:
                    GetEpcAndTidRespond(result);
                    break;
                case Command.SetEpcAndTid:
                    SetConfigRespond(result, "Epc And Tid");
                    break;
                case Command.GetRfArea:
                    GetRfAreaRespond(result);
                    break;
                case Command.SetRfArea:
                    SetConfigRespond(result, "RF Area");
                    break;
                case Command.G2Select:
                case Command.G2ReadData:
                case Command.G2WriteData:
                case Command.G2WriteEPC:
                case Command.G2Lock:
                case Command.G2Kill:
                    // If no expert config form exists, these replies are dropped.
                    if (readExpertConfigForm != null) readExpertConfigForm.rfidDataAnalysis(cmdType, result);
                    break;
            }
        }

        //工作天线获取应答数据解析
        public void GetWorkAntRespond(string[] result){
            try{
                int dataLocation = 3;
                // The antenna mask is at result[dataLocation + 1], that is result[4], and each bit
                // sets one box; for example "5" = 0b0101 checks Ant1 and Ant3 and clears Ant2 and
                // Ant4.
                if (result[2] == "1"){
                    int tmpValue = 0;
                    byte data = byte.Parse(result[dataLocation + 1]);
                    tmpValue = data & 0x01;
                    if (tmpValue != 0) this.cB_Ant1.Checked = true;
                    else this.cB_Ant1.Checked = false;
                    tmpValue = data & 0x02;
                    if (tmpValue != 0) this.cB_Ant2.Checked = true;
                    else this.cB_Ant2.Checked = false;
                    tmpValue = data & 0x04;
                    if (tmpValue != 0) this.cB_Ant3.Checked = true;
                    else this.cB_Ant3.Checked = false;
                    tmpValue = data & 0x08;
                    if (tmpValue != 0) this.cB_Ant4.Checked = true;
                    else this.cB_Ant4.Checked = false;

                    NotifyHelper.ShowSuccessNotify("Get Work Ant Success.");
                }
                else{
                    NotifyHelper.ShowFailNotify("Get Work Ant Fail.");
                }
            }
            catch (Exception ex){
                NotifyHelper.ShowErrorNotify(ex.Message);
            }
        }

        //射频功率获取应答数据解析
        public void GetPowerRespond(string[] result){
            try{
                int dataLocation = 2;
                if (result[2] == "1"){
                    // With dataLocation 2, the four powers are result[5] to result[8], copied as
                    // text without parsing.
                    this.tB_Power_Ant1.Text = result[dataLocation + 3];
                    this.tB_Power_Ant2.Text = result[dataLocation + 4];
                    this.tB_Power_Ant3.Text = result[dataLocation + 5];
                    this.tB_Power_Ant4.Text = result[dataLocation + 6];
                    
                    NotifyHelper.ShowSuccessNotify("Get Power Success.");
                }
                else{
                    NotifyHelper.ShowFailNotify("Get Power Fail.");
                }
            }
            catch (Exception ex){
                NotifyHelper.ShowErrorNotify(ex.Message);
            }
        }

        //工作时间获取应答数据解析
        public void GetWorkTimeRespond(string[] result) {
            try {
                if (result[2] == "1") {
                    // Fields 3 to 6 are the antenna work times and field 7 is the wait time; a
                    // shorter reply throws IndexOutOfRangeException, which the catch reports.
                    this.tB_WorkTime_Ant1.Text = result[3];
                    this.tB_WorkTime_Ant2.Text = result[4];
                    this.tB_WorkTime_Ant3.Text = result[5];
                    this.tB_WorkTime_Ant4.Text = result[6];
                    this.tB_WaitTime.Text = result[7];
                    NotifyHelper.ShowSuccessNotify("Get Ant WorkTime Success.");
                }
                else {
                    NotifyHelper.ShowFailNotify("Get Ant WorkTime Fail.");
                }
            }
            catch (Exception ex) {
                NotifyHelper.ShowErrorNotify(ex.Message);
            }
        }

        //epc和tid获取应答数据解析
        public void GetEpcAndTidRespond(string[] result){
            try{
                if (result[2] == "1"){
                    // Any value other than "1" selects Off.
                    if (result[3] == "1")
                        this.rB_EpcAndTid_On.Checked = true;
                    else
                        this.rB_EpcAndTid_Off.Checked = true;

                    //进入成功
                    NotifyHelper.ShowSuccessNotify("Get Epc And Tid Success.");
                }
                else{
                    NotifyHelper.ShowFailNotify("Get Epc And Tid Fail.");
                }
            }
            catch (Exception ex){
                NotifyHelper.ShowErrorNotify(ex.Message);
            }
        }

        //射频频段获取应答数据解析
        public void GetRfAreaRespond(string[] result){
            try{
                if (result[2] == "1"){
                    // An area byte other than 0x02, 0x03 or 0x04 leaves the combo box unchanged
                    // but still shows the success notice.
                    byte area = byte.Parse(result[3]);
                    switch (area){
                        case 0x02:
                            this.cB_RfArea.Text = "China2";
                            break;
                        case 0x03:
                            this.cB_RfArea.Text = "Europe";
                            break;
                        case 0x04:
                            this.cB_RfArea.Text = "USA";
                            break;
                    }
                    NotifyHelper.ShowSuccessNotify("Get RF Area Success.");
                }
                else{
                    NotifyHelper.ShowFailNotify("Get RF Area Fail.");
                }
            }
            catch (Exception ex){
                NotifyHelper.ShowErrorNotify(ex.Message);
            }
        }

        /// <summary>
        /// Used for every Set reply; configName only labels the notice.
        /// </summary>
        public void SetConfigRespond(string[] result, string configName){
            try{
                if (result[2] == "1"){
                    NotifyHelper.ShowSuccessNotify("Set " + configName + " Success.");
                }
                else{
                    NotifyHelper.ShowFailNotify("Set " + configName + " Fail.");
                }
            }
            catch (Exception ex){
                NotifyHelper.ShowErrorNotify(ex.Message);
            }
        }
        #endregion

        #region//更新视图界面文字显示
        //单标签显示
        public void updateTagsListView(string[] result){
            // Any parse or list error inside the try drops this read without a notice.
            try{
                // Replies with fewer than 17 fields are ignored, because field 16 is read below.
                if (result.Length < 17) return;
                string ant = result[4];
                // Hyphens are removed from the EPC, TID and time fields before they are shown and
                // compared.
                string epc = result[5].Replace("-", "");
                string pc = result[6];
                string rssi = result[7];
                // The converted result[0] is part of the key that checkTagCountExist matches on.
                string devId = PrivateStringFormat.shortTolongNum(result[0]);
                string userdata = result[12];
                string tid = result[13].Replace("-", "");
                string current_verify_time = result[16].Replace("-", "");
                

                // The filter keeps the threshold itself: at -90, an RSSI of -90 passes and -91 is
                // dropped, and dropped reads are not counted.
                if (double.Parse(rssi) < filterRssiValue) return;
                // Count goes up on every accepted read, Sum only when no row has the same EPC,
                // device id and TID; for example, one tag read 3 times gives Count 3 and Sum 1.
                label_Count.Text = (int.Parse(label_Count.Text) + 1).ToString();
                bool isExist = tagsListView.checkTagCountExist(epc, devId, tid);
                if (!isExist){
                    label_Sum.Text = (int.Parse(label_Sum.Text) + 1).ToString();
                    tagsListView.add(ant, epc, pc, rssi, devId, userdata, tid, current_verify_time);
                }
                else{
                    tagsListView.update(ant, epc, pc, rssi, devId, userdata, tid, current_verify_time);
                }
            }
            catch (Exception){
            }
        }
        #endregion

        #region//UI组件触发事件
        /// <summary>
        /// Every 200 ms redraws the list from its cache; skipped while the shared flag is false.
        /// </summary>
        private void timer_UpdateListView_Tick(object sender, EventArgs e){
            if(showTagsFlag) tagsListView.refresh();
        }

        /// <summary>
        /// Each second while reading, Time goes up by one and Speed shows the reads since the last
        /// tick; for example, Count 1200 with lastReadTagsCount 1050 shows 150 and then stores
        /// 1200.
        /// </summary>
        private void timer_ReadRate_Tick(object sender, EventArgs e){
            if (showTagsFlag){
                label_Time.Text = (int.Parse(label_Time.Text) + 1).ToString();
                int count = int.Parse(label_Count.Text);
                int tmpCount = count - lastReadTagsCount;
                lastReadTagsCount = count;
                label_Speed.Text = tmpCount.ToString();
            }
        }

        //列表排序
        private void listView_Tags_ColumnClick(object sender, ColumnClickEventArgs e){
            // Clicking the same column flips the order, and a new column starts Ascending, so the
            // first click sorts Ascending and the second Descending.
            if (e.Column == mySorter.ColumnIndex){
                mySorter.SortOrder = (mySorter.SortOrder == SortOrder.Descending) ? SortOrder.Ascending : SortOrder.Descending;
            }else{
                mySorter.SortOrder = SortOrder.Ascending;
            }
            mySorter.ColumnIndex = e.Column;
            // Sorts the wrapper's cached rows in place; Invalidate makes the list repaint in the
            // new order.
            this.tagsListView.CurrentCacheItemsSource.Sort(mySorter);
            this.listView_Tags.Invalidate();
        }

        //RSSI强度选择条
        private void trackBar_Scroll(object sender, EventArgs e){
            // The track bar spans -160 to 0, which bounds the filter; typing in tB_FilterRssi does
            // not change filterRssiValue, only scrolling does.
            tB_FilterRssi.Text = trackBar.Value.ToString();
            filterRssiValue = double.Parse(tB_FilterRssi.Text);
        }

        //当窗体关闭时发生
        private void TagGridForm_FormClosing(object sender, FormClosingEventArgs e){
            // Cleared first, so replies that arrive during shutdown no longer touch the list or
            // the counters.
            showTagsFlag = false; // 停止更新列表操作
            this.formState = false;
            //停止绘制UI组件
            if (timer_UpdateListView != null){
                timer_UpdateListView.Stop();
                timer_UpdateListView.Dispose();
                // Nulled so that Dispose, which runs later, skips these timers.
                timer_UpdateListView = null;
            }
            //停止读取速率统计
            if (timer_ReadRate != null){
                timer_ReadRate.Stop();
                timer_ReadRate.Dispose();
                timer_ReadRate = null;
            }
            //移除自定义标题栏对应事件
            customTitleBar.MinimizeClicked -= TitleBar_MinimizeClicked;
            customTitleBar.CloseClicked -= TitleBar_CloseClicked;

            // Child dialogs are closed and disposed here; Dispose checks them again in case this
            // step did not run.
            if (readExpertConfigForm != null && !readExpertConfigForm.IsDisposed){
                readExpertConfigForm.Close();
                readExpertConfigForm.Dispose();
                readExpertConfigForm = null;
            }

            if (multiConfigForm != null && !multiConfigForm.IsDisposed) {
                multiConfigForm.Close();
                multiConfigForm.Dispose();
                multiConfigForm = null;
            }

            // 清理列表内容
            if (tagsListView != null){
                tagsListView.clear();
                tagsListView = null;
            }
            // Clears Main's reference to this form.
            main.tagGridForm = null;
        }
        
        //自定义标题最小化作件实现
        private void TitleBar_MinimizeClicked(object sender, EventArgs e){
            this.WindowState = FormWindowState.Minimized;
        }
        
        //自定义标题关闭事件实现
        private void TitleBar_CloseClicked(object sender, EventArgs e){
            this.Close();
        }

        protected override void Dispose(bool disposing){
            // Cleanup runs only on the disposing path once InitializeComponent has created
            // components; anything FormClosing already nulled is skipped.
            if (disposing && (components != null)){
                //停止绘制UI组件
                if (timer_UpdateListView != null){
                    timer_UpdateListView.Stop();
                    timer_UpdateListView.Dispose();
                }
                //停止读取速率统计
                if (timer_ReadRate != null){
                    timer_ReadRate.Stop();
                    timer_ReadRate.Dispose();
                }

                if (readExpertConfigForm != null && !readExpertConfigForm.IsDisposed){
                    readExpertConfigForm.Dispose();
                }

                if (multiConfigForm != null && !multiConfigForm.IsDisposed) {
                    multiConfigForm.Dispose();
                }

                // 清理列表内容
                if (tagsListView != null){
                    tagsListView.clear();
                    tagsListView = null;
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region//自动生成代码

        /// <summary>
        /// Designer layout. Wires the buttons, track bar, column header clicks, Load and
        /// FormClosing to the handlers above, and sets the defaults the code relies on: power 30,
        /// work times 300, wait 0, RSSI -90 on a -160 to 0 bar, RF area USA, the rate timer at 1000
        /// ms (off until Read) and the list timer at 200 ms (on from the start).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TagGridForm));
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.setAntBtn = new Button();
            this.getAntBtn = new Button();
            this.cB_Ant4 = new CheckBox();
            this.cB_Ant3 = new CheckBox();
            this.cB_Ant2 = new CheckBox();
            this.cB_Ant1 = new CheckBox();
            this.groupBox2 = new GroupBox();
            this.setPowerBtn = new Button();
            this.getPowerBtn = new Button();
            this.label6 = new Label();
            this.label4 = new Label();
            this.label7 = new Label();
            this.label3 = new Label();
            this.tB_Power_Ant4 = new TextBox();
            this.tB_Power_Ant2 = new TextBox();
            this.tB_Power_Ant3 = new TextBox();
            this.tB_Power_Ant1 = new TextBox();
            this.label8 = new Label();
            this.label5 = new Label();
            this.label9 = new Label();
            this.label2 = new Label();
            this.readBtn = new Button();
            this.groupBox3 = new GroupBox();
            this.setReadConfigBtn = new Button();
            this.cB_RfArea = new ComboBox();
            this.getReadConfigBtn = new Button();
            this.label11 = new Label();
            this.panel1 = new Panel();
            this.rB_EpcAndTid_Off = new CustomRadioButton();
            this.rB_EpcAndTid_On = new CustomRadioButton();
            this.label10 = new Label();
            this.groupBox5 = new GroupBox();
            this.label12 = new Label();
            this.tB_FilterRssi = new TextBox();
            this.label13 = new Label();
            this.trackBar = new TrackBar();
            this.groupBox6 = new GroupBox();
            this.label23 = new Label();
            this.label_Speed = new Label();
            this.label25 = new Label();
            this.label20 = new Label();
            this.label_Time = new Label();
            this.label22 = new Label();
            this.label17 = new Label();
            this.label_Count = new Label();
            this.label19 = new Label();
            this.label16 = new Label();
            this.label_Sum = new Label();
            this.label14 = new Label();
            this.moduleConfigBtn = new Button();
            this.multiConfigBtn = new Button();
            this.stopBtn = new Button();
            this.clearBtn = new Button();
            this.listView_Tags = new ListViewNF();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.columnHeader9 = new ColumnHeader();
            this.columnHeader10 = new ColumnHeader();
            this.label_DistinguishingLine = new Label();
            this.timer_ReadRate = new Timer(this.components);
            this.timer_UpdateListView = new Timer(this.components);
            this.groupBox4 = new GroupBox();
            this.label31 = new Label();
            this.tB_WaitTime = new TextBox();
            this.label32 = new Label();
            this.setWorkTimeBtn = new Button();
            this.getWorkTimeBtn = new Button();
            this.label18 = new Label();
            this.label21 = new Label();
            this.label24 = new Label();
            this.label26 = new Label();
            this.tB_WorkTime_Ant4 = new TextBox();
            this.tB_WorkTime_Ant2 = new TextBox();
            this.tB_WorkTime_Ant3 = new TextBox();
            this.tB_WorkTime_Ant1 = new TextBox();
            this.label27 = new Label();
            this.label28 = new Label();
            this.label29 = new Label();
            this.label30 = new Label();
            this.label15 = new Label();
            this.label33 = new Label();
            this.label_Trademark = new Label();
            this.customTitleBar = new CustomTitleBar();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((ISupportInitialize)(this.trackBar)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();

            this.label1.AutoSize = true;
            this.label1.BackColor = Color.FromArgb(255, 235, 60);
            this.label1.Font = new Font("Arial", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(12, 59);
            this.label1.Name = "label1";
            this.label1.Size = new Size(285, 27);
            this.label1.TabIndex = 3;
            this.label1.Text = "            Tag Grid              ";

            this.groupBox1.Controls.Add(this.setAntBtn);
            this.groupBox1.Controls.Add(this.getAntBtn);
            this.groupBox1.Controls.Add(this.cB_Ant4);
            this.groupBox1.Controls.Add(this.cB_Ant3);
            this.groupBox1.Controls.Add(this.cB_Ant2);
            this.groupBox1.Controls.Add(this.cB_Ant1);
            this.groupBox1.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = Color.FromArgb(255, 235, 60);
            this.groupBox1.Location = new Point(12, 108);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(278, 68);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Antenna Selection";

            this.setAntBtn.FlatStyle = FlatStyle.Flat;
            this.setAntBtn.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.setAntBtn.ForeColor = Color.White;
            this.setAntBtn.Location = new Point(228, 30);
            this.setAntBtn.Name = "setAntBtn";
            this.setAntBtn.Size = new Size(39, 26);
            this.setAntBtn.TabIndex = 13;
            this.setAntBtn.Text = "Set";
            this.setAntBtn.UseVisualStyleBackColor = true;
            this.setAntBtn.Click += new EventHandler(this.setAntBtn_Click);

            this.getAntBtn.FlatStyle = FlatStyle.Flat;
            this.getAntBtn.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.getAntBtn.ForeColor = Color.White;
            this.getAntBtn.Location = new Point(183, 30);
            this.getAntBtn.Name = "getAntBtn";
            this.getAntBtn.Size = new Size(39, 26);
            this.getAntBtn.TabIndex = 12;
            this.getAntBtn.Text = "Get";
            this.getAntBtn.UseVisualStyleBackColor = true;
            this.getAntBtn.Click += new EventHandler(this.getAntBtn_Click);

            this.cB_Ant4.AutoSize = true;
            this.cB_Ant4.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cB_Ant4.ForeColor = Color.White;
            this.cB_Ant4.Location = new Point(135, 34);
            this.cB_Ant4.Name = "cB_Ant4";
            this.cB_Ant4.Size = new Size(33, 19);
            this.cB_Ant4.TabIndex = 3;
            this.cB_Ant4.Text = "4";
            this.cB_Ant4.UseVisualStyleBackColor = true;

            this.cB_Ant3.AutoSize = true;
            this.cB_Ant3.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cB_Ant3.ForeColor = Color.White;
            this.cB_Ant3.Location = new Point(95, 34);
            this.cB_Ant3.Name = "cB_Ant3";
            this.cB_Ant3.Size = new Size(33, 19);
            this.cB_Ant3.TabIndex = 2;
            this.cB_Ant3.Text = "3";
            this.cB_Ant3.UseVisualStyleBackColor = true;

            this.cB_Ant2.AutoSize = true;
            this.cB_Ant2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cB_Ant2.ForeColor = Color.White;
            this.cB_Ant2.Location = new Point(55, 34);
            this.cB_Ant2.Name = "cB_Ant2";
            this.cB_Ant2.Size = new Size(33, 19);
            this.cB_Ant2.TabIndex = 1;
            this.cB_Ant2.Text = "2";
            this.cB_Ant2.UseVisualStyleBackColor = true;

            this.cB_Ant1.AutoSize = true;
            this.cB_Ant1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cB_Ant1.ForeColor = Color.White;
            this.cB_Ant1.Location = new Point(15, 34);
            this.cB_Ant1.Name = "cB_Ant1";
            this.cB_Ant1.Size = new Size(33, 19);
            this.cB_Ant1.TabIndex = 0;
            this.cB_Ant1.Text = "1";
            this.cB_Ant1.UseVisualStyleBackColor = true;

            this.groupBox2.Controls.Add(this.setPowerBtn);
            this.groupBox2.Controls.Add(this.getPowerBtn);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.tB_Power_Ant4);
            this.groupBox2.Controls.Add(this.tB_Power_Ant2);
            this.groupBox2.Controls.Add(this.tB_Power_Ant3);
            this.groupBox2.Controls.Add(this.tB_Power_Ant1);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = Color.FromArgb(255, 235, 60);
            this.groupBox2.Location = new Point(12, 182);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(278, 97);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Antenna Power Set";

            this.setPowerBtn.FlatStyle = FlatStyle.Flat;
            this.setPowerBtn.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.setPowerBtn.ForeColor = Color.White;
            this.setPowerBtn.Location = new Point(228, 62);
            this.setPowerBtn.Name = "setPowerBtn";
            this.setPowerBtn.Size = new Size(39, 26);
            this.setPowerBtn.TabIndex = 14;
            this.setPowerBtn.Text = "Set";
            this.setPowerBtn.UseVisualStyleBackColor = true;
            this.setPowerBtn.Click += new EventHandler(this.setPowerBtn_Click);

            this.getPowerBtn.FlatStyle = FlatStyle.Flat;
            this.getPowerBtn.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.getPowerBtn.ForeColor = Color.White;
            this.getPowerBtn.Location = new Point(228, 29);
            this.getPowerBtn.Name = "getPowerBtn";
            this.getPowerBtn.Size = new Size(39, 26);
            this.getPowerBtn.TabIndex = 14;
            this.getPowerBtn.Text = "Get";
            this.getPowerBtn.UseVisualStyleBackColor = true;
            this.getPowerBtn.Click += new EventHandler(this.getPowerBtn_Click);

            this.label6.AutoSize = true;
            this.label6.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = Color.White;
            this.label6.Location = new Point(179, 66);
            this.label6.Name = "label6";
            this.label6.Size = new Size(22, 15);
            this.label6.TabIndex = 24;
            this.label6.Text = "dB";

            this.label4.AutoSize = true;
            this.label4.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(179, 37);
            this.label4.Name = "label4";
            this.label4.Size = new Size(22, 15);
            this.label4.TabIndex = 18;
            this.label4.Text = "dB";

            this.label7.AutoSize = true;
            this.label7.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = Color.White;
            this.label7.Location = new Point(78, 66);
            this.label7.Name = "label7";
            this.label7.Size = new Size(22, 15);
            this.label7.TabIndex = 21;
            this.label7.Text = "dB";

            this.label3.AutoSize = true;
            this.label3.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(78, 37);
            this.label3.Name = "label3";
            this.label3.Size = new Size(22, 15);
            this.label3.TabIndex = 15;
            this.label3.Text = "dB";

            this.tB_Power_Ant4.BackColor = Color.Black;
            this.tB_Power_Ant4.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tB_Power_Ant4.ForeColor = Color.White;
            this.tB_Power_Ant4.Location = new Point(140, 63);
            this.tB_Power_Ant4.Name = "tB_Power_Ant4";
            this.tB_Power_Ant4.Size = new Size(33, 21);
            this.tB_Power_Ant4.TabIndex = 22;
            this.tB_Power_Ant4.Text = "30";

            this.tB_Power_Ant2.BackColor = Color.Black;
            this.tB_Power_Ant2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tB_Power_Ant2.ForeColor = Color.White;
            this.tB_Power_Ant2.Location = new Point(140, 34);
            this.tB_Power_Ant2.Name = "tB_Power_Ant2";
            this.tB_Power_Ant2.Size = new Size(33, 21);
            this.tB_Power_Ant2.TabIndex = 16;
            this.tB_Power_Ant2.Text = "30";

            this.tB_Power_Ant3.BackColor = Color.Black;
            this.tB_Power_Ant3.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tB_Power_Ant3.ForeColor = Color.White;
            this.tB_Power_Ant3.Location = new Point(39, 63);
            this.tB_Power_Ant3.Name = "tB_Power_Ant3";
            this.tB_Power_Ant3.Size = new Size(33, 21);
            this.tB_Power_Ant3.TabIndex = 19;
            this.tB_Power_Ant3.Text = "30";

            this.tB_Power_Ant1.BackColor = Color.Black;
            this.tB_Power_Ant1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tB_Power_Ant1.ForeColor = Color.White;
            this.tB_Power_Ant1.Location = new Point(39, 34);
            this.tB_Power_Ant1.Name = "tB_Power_Ant1";
            this.tB_Power_Ant1.Size = new Size(33, 21);
            this.tB_Power_Ant1.TabIndex = 14;
            this.tB_Power_Ant1.Text = "30";

            this.label8.AutoSize = true;
            this.label8.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = Color.White;
            this.label8.Location = new Point(107, 67);
            this.label8.Name = "label8";
            this.label8.Size = new Size(31, 15);
            this.label8.TabIndex = 23;
            this.label8.Text = "Ant4";

            this.label5.AutoSize = true;
            this.label5.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.White;
            this.label5.Location = new Point(107, 38);
            this.label5.Name = "label5";
            this.label5.Size = new Size(31, 15);
            this.label5.TabIndex = 17;
            this.label5.Text = "Ant2";

            this.label9.AutoSize = true;
            this.label9.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = Color.White;
            this.label9.Location = new Point(6, 67);
            this.label9.Name = "label9";
            this.label9.Size = new Size(31, 15);
            this.label9.TabIndex = 20;
            this.label9.Text = "Ant3";

            this.label2.AutoSize = true;
            this.label2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(6, 38);
            this.label2.Name = "label2";
            this.label2.Size = new Size(31, 15);
            this.label2.TabIndex = 14;
            this.label2.Text = "Ant1";

            this.readBtn.FlatStyle = FlatStyle.Flat;
            this.readBtn.Font = new Font("Arial", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.readBtn.ForeColor = Color.White;
            this.readBtn.Location = new Point(634, 75);
            this.readBtn.Name = "readBtn";
            this.readBtn.Size = new Size(180, 69);
            this.readBtn.TabIndex = 13;
            this.readBtn.Text = "Read";
            this.readBtn.UseVisualStyleBackColor = true;
            this.readBtn.Click += new EventHandler(this.readBtn_Click);

            this.groupBox3.Controls.Add(this.setReadConfigBtn);
            this.groupBox3.Controls.Add(this.cB_RfArea);
            this.groupBox3.Controls.Add(this.getReadConfigBtn);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.panel1);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.ForeColor = Color.FromArgb(255, 235, 60);
            this.groupBox3.Location = new Point(13, 399);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(278, 115);
            this.groupBox3.TabIndex = 14;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "ReadBasicsConfig";

            this.setReadConfigBtn.FlatStyle = FlatStyle.Flat;
            this.setReadConfigBtn.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.setReadConfigBtn.ForeColor = Color.White;
            this.setReadConfigBtn.Location = new Point(233, 76);
            this.setReadConfigBtn.Name = "setReadConfigBtn";
            this.setReadConfigBtn.Size = new Size(39, 26);
            this.setReadConfigBtn.TabIndex = 17;
            this.setReadConfigBtn.Text = "Set";
            this.setReadConfigBtn.UseVisualStyleBackColor = true;
            this.setReadConfigBtn.Click += new EventHandler(this.setReadConfigBtn_Click);

            this.cB_RfArea.BackColor = Color.Black;
            this.cB_RfArea.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cB_RfArea.ForeColor = Color.White;
            this.cB_RfArea.FormattingEnabled = true;
            this.cB_RfArea.Items.AddRange(new object[] {
            "China2",
            "Europe",
            "USA"});
            this.cB_RfArea.Location = new Point(122, 78);
            this.cB_RfArea.Name = "cB_RfArea";
            this.cB_RfArea.Size = new Size(105, 23);
            this.cB_RfArea.TabIndex = 16;
            this.cB_RfArea.Text = "USA";

            this.getReadConfigBtn.FlatStyle = FlatStyle.Flat;
            this.getReadConfigBtn.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.getReadConfigBtn.ForeColor = Color.White;
            this.getReadConfigBtn.Location = new Point(233, 39);
            this.getReadConfigBtn.Name = "getReadConfigBtn";
            this.getReadConfigBtn.Size = new Size(39, 26);
            this.getReadConfigBtn.TabIndex = 16;
            this.getReadConfigBtn.Text = "Get";
            this.getReadConfigBtn.UseVisualStyleBackColor = true;
            this.getReadConfigBtn.Click += new EventHandler(this.getReadConfigBtn_Click);

            this.label11.AutoSize = true;
            this.label11.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = Color.White;
            this.label11.Location = new Point(66, 81);
            this.label11.Name = "label11";
            this.label11.Size = new Size(50, 15);
            this.label11.TabIndex = 17;
            this.label11.Text = "RF Area";

            this.panel1.Controls.Add(this.rB_EpcAndTid_Off);
            this.panel1.Controls.Add(this.rB_EpcAndTid_On);
            this.panel1.Location = new Point(122, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(105, 37);
            this.panel1.TabIndex = 16;

            this.rB_EpcAndTid_Off.AutoSize = true;
            this.rB_EpcAndTid_Off.Font = new Font("Arial", 8.999999F);
            this.rB_EpcAndTid_Off.ForeColor = Color.White;
            this.rB_EpcAndTid_Off.Location = new Point(54, 8);
            this.rB_EpcAndTid_Off.Name = "rB_EpcAndTid_Off";
            this.rB_EpcAndTid_Off.Size = new Size(40, 19);
            this.rB_EpcAndTid_Off.TabIndex = 27;
            this.rB_EpcAndTid_Off.TabStop = true;
            this.rB_EpcAndTid_Off.Text = "Off";
            this.rB_EpcAndTid_Off.UseVisualStyleBackColor = true;

            this.rB_EpcAndTid_On.AutoSize = true;
            this.rB_EpcAndTid_On.Font = new Font("Arial", 8.999999F);
            this.rB_EpcAndTid_On.ForeColor = Color.White;
            this.rB_EpcAndTid_On.Location = new Point(3, 8);
            this.rB_EpcAndTid_On.Name = "rB_EpcAndTid_On";
            this.rB_EpcAndTid_On.Size = new Size(41, 19);
            this.rB_EpcAndTid_On.TabIndex = 26;
            this.rB_EpcAndTid_On.TabStop = true;
            this.rB_EpcAndTid_On.Text = "On";
            this.rB_EpcAndTid_On.UseVisualStyleBackColor = true;

            this.label10.AutoSize = true;
            this.label10.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = Color.White;
            this.label10.Location = new Point(9, 42);
            this.label10.Name = "label10";
            this.label10.Size = new Size(110, 15);
            this.label10.TabIndex = 16;
            this.label10.Text = "Read EPC And TID";

            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.tB_FilterRssi);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.trackBar);
            this.groupBox5.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.ForeColor = Color.FromArgb(255, 235, 60);
            this.groupBox5.Location = new Point(12, 513);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(278, 110);
            this.groupBox5.TabIndex = 16;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "RSSI Filtration";

            this.label12.AutoSize = true;
            this.label12.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = Color.White;
            this.label12.Location = new Point(136, 77);
            this.label12.Name = "label12";
            this.label12.Size = new Size(36, 16);
            this.label12.TabIndex = 20;
            this.label12.Text = "dBm";

            this.tB_FilterRssi.BackColor = Color.Black;
            this.tB_FilterRssi.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tB_FilterRssi.ForeColor = Color.White;
            this.tB_FilterRssi.Location = new Point(68, 74);
            this.tB_FilterRssi.Name = "tB_FilterRssi";
            this.tB_FilterRssi.Size = new Size(61, 24);
            this.tB_FilterRssi.TabIndex = 18;
            this.tB_FilterRssi.Text = "-90";

            this.label13.AutoSize = true;
            this.label13.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = Color.White;
            this.label13.Location = new Point(14, 77);
            this.label13.Name = "label13";
            this.label13.Size = new Size(39, 16);
            this.label13.TabIndex = 19;
            this.label13.Text = "RSSI";

            this.trackBar.BackColor = Color.Black;
            this.trackBar.Location = new Point(9, 29);
            this.trackBar.Maximum = 0;
            this.trackBar.Minimum = -160;
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new Size(258, 45);
            this.trackBar.TabIndex = 17;
            this.trackBar.TickFrequency = 3;
            this.trackBar.Value = -90;
            this.trackBar.Scroll += new EventHandler(this.trackBar_Scroll);

            this.groupBox6.Controls.Add(this.label23);
            this.groupBox6.Controls.Add(this.label_Speed);
            this.groupBox6.Controls.Add(this.label25);
            this.groupBox6.Controls.Add(this.label20);
            this.groupBox6.Controls.Add(this.label_Time);
            this.groupBox6.Controls.Add(this.label22);
            this.groupBox6.Controls.Add(this.label17);
            this.groupBox6.Controls.Add(this.label_Count);
            this.groupBox6.Controls.Add(this.label19);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Controls.Add(this.label_Sum);
            this.groupBox6.Controls.Add(this.label14);
            this.groupBox6.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox6.ForeColor = Color.FromArgb(255, 235, 60);
            this.groupBox6.Location = new Point(12, 626);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(278, 241);
            this.groupBox6.TabIndex = 17;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "ReadRateDisplay";

            this.label23.AutoSize = true;
            this.label23.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = Color.White;
            this.label23.Location = new Point(221, 199);
            this.label23.Name = "label23";
            this.label23.Size = new Size(41, 22);
            this.label23.TabIndex = 31;
            this.label23.Text = "A/S";

            this.label_Speed.AutoSize = true;
            this.label_Speed.Font = new Font("Arial", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_Speed.ForeColor = Color.White;
            this.label_Speed.Location = new Point(108, 195);
            this.label_Speed.Name = "label_Speed";
            this.label_Speed.Size = new Size(25, 27);
            this.label_Speed.TabIndex = 30;
            this.label_Speed.Text = "0";

            this.label25.AutoSize = true;
            this.label25.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = Color.White;
            this.label25.Location = new Point(16, 200);
            this.label25.Name = "label25";
            this.label25.Size = new Size(72, 22);
            this.label25.TabIndex = 29;
            this.label25.Text = "Speed:";

            this.label20.AutoSize = true;
            this.label20.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = Color.White;
            this.label20.Location = new Point(221, 145);
            this.label20.Name = "label20";
            this.label20.Size = new Size(23, 22);
            this.label20.TabIndex = 28;
            this.label20.Text = "S";

            this.label_Time.AutoSize = true;
            this.label_Time.Font = new Font("Arial", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_Time.ForeColor = Color.White;
            this.label_Time.Location = new Point(108, 141);
            this.label_Time.Name = "label_Time";
            this.label_Time.Size = new Size(25, 27);
            this.label_Time.TabIndex = 27;
            this.label_Time.Text = "0";

            this.label22.AutoSize = true;
            this.label22.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = Color.White;
            this.label22.Location = new Point(28, 148);
            this.label22.Name = "label22";
            this.label22.Size = new Size(57, 22);
            this.label22.TabIndex = 26;
            this.label22.Text = "Time:";

            this.label17.AutoSize = true;
            this.label17.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = Color.White;
            this.label17.Location = new Point(220, 94);
            this.label17.Name = "label17";
            this.label17.Size = new Size(23, 22);
            this.label17.TabIndex = 25;
            this.label17.Text = "A";

            this.label_Count.AutoSize = true;
            this.label_Count.Font = new Font("Arial", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_Count.ForeColor = Color.White;
            this.label_Count.Location = new Point(107, 90);
            this.label_Count.Name = "label_Count";
            this.label_Count.Size = new Size(25, 27);
            this.label_Count.TabIndex = 24;
            this.label_Count.Text = "0";

            this.label19.AutoSize = true;
            this.label19.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = Color.White;
            this.label19.Location = new Point(18, 95);
            this.label19.Name = "label19";
            this.label19.Size = new Size(65, 22);
            this.label19.TabIndex = 23;
            this.label19.Text = "Count:";

            this.label16.AutoSize = true;
            this.label16.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = Color.White;
            this.label16.Location = new Point(220, 42);
            this.label16.Name = "label16";
            this.label16.Size = new Size(23, 22);
            this.label16.TabIndex = 22;
            this.label16.Text = "A";

            this.label_Sum.AutoSize = true;
            this.label_Sum.Font = new Font("Arial", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_Sum.ForeColor = Color.White;
            this.label_Sum.Location = new Point(107, 38);
            this.label_Sum.Name = "label_Sum";
            this.label_Sum.Size = new Size(25, 27);
            this.label_Sum.TabIndex = 21;
            this.label_Sum.Text = "0";

            this.label14.AutoSize = true;
            this.label14.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = Color.White;
            this.label14.Location = new Point(32, 42);
            this.label14.Name = "label14";
            this.label14.Size = new Size(54, 22);
            this.label14.TabIndex = 20;
            this.label14.Text = "Sum:";

            this.moduleConfigBtn.FlatStyle = FlatStyle.Flat;
            this.moduleConfigBtn.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.moduleConfigBtn.ForeColor = Color.White;
            this.moduleConfigBtn.Location = new Point(12, 876);
            this.moduleConfigBtn.Name = "moduleConfigBtn";
            this.moduleConfigBtn.Size = new Size(279, 41);
            this.moduleConfigBtn.TabIndex = 18;
            this.moduleConfigBtn.Text = "ReadExpertConfig";
            this.moduleConfigBtn.UseVisualStyleBackColor = true;
            this.moduleConfigBtn.Click += new EventHandler(this.moduleConfigBtn_Click);

            this.multiConfigBtn.FlatStyle = FlatStyle.Flat;
            this.multiConfigBtn.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.multiConfigBtn.ForeColor = Color.White;
            this.multiConfigBtn.Location = new Point(12, 923);
            this.multiConfigBtn.Name = "multiConfigBtn";
            this.multiConfigBtn.Size = new Size(279, 41);
            this.multiConfigBtn.TabIndex = 19;
            this.multiConfigBtn.Text = "MultiConfig";
            this.multiConfigBtn.UseVisualStyleBackColor = true;
            this.multiConfigBtn.Click += new EventHandler(this.multiConfigBtn_Click);

            this.stopBtn.FlatStyle = FlatStyle.Flat;
            this.stopBtn.Font = new Font("Arial", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.stopBtn.ForeColor = Color.White;
            this.stopBtn.Location = new Point(897, 75);
            this.stopBtn.Name = "stopBtn";
            this.stopBtn.Size = new Size(180, 69);
            this.stopBtn.TabIndex = 20;
            this.stopBtn.Text = "Stop";
            this.stopBtn.UseVisualStyleBackColor = true;
            this.stopBtn.Click += new EventHandler(this.stopBtn_Click);

            this.clearBtn.FlatStyle = FlatStyle.Flat;
            this.clearBtn.Font = new Font("Arial", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.clearBtn.ForeColor = Color.White;
            this.clearBtn.Location = new Point(1164, 75);
            this.clearBtn.Name = "clearBtn";
            this.clearBtn.Size = new Size(180, 69);
            this.clearBtn.TabIndex = 21;
            this.clearBtn.Text = "Clear";
            this.clearBtn.UseVisualStyleBackColor = true;
            this.clearBtn.Click += new EventHandler(this.clearBtn_Click);

            this.listView_Tags.BackColor = Color.FromArgb(43, 43, 43);
            this.listView_Tags.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10});
            this.listView_Tags.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.listView_Tags.ForeColor = Color.White;
            this.listView_Tags.FullRowSelect = true;
            this.listView_Tags.HideSelection = false;
            this.listView_Tags.Location = new Point(308, 161);
            this.listView_Tags.Name = "listView_Tags";
            this.listView_Tags.Size = new Size(1341, 798);
            this.listView_Tags.TabIndex = 22;
            this.listView_Tags.UseCompatibleStateImageBehavior = false;
            this.listView_Tags.View = View.Details;
            this.listView_Tags.ColumnClick += new ColumnClickEventHandler(this.listView_Tags_ColumnClick);

            this.columnHeader1.Text = "Num";
            this.columnHeader2.Text = "Ant";
            this.columnHeader3.Text = "EPC";
            this.columnHeader3.Width = 240;
            this.columnHeader4.Text = "PC";
            this.columnHeader5.Text = "RSSI";
            this.columnHeader6.Text = "Count";
            this.columnHeader7.Text = "DevID";
            this.columnHeader7.Width = 140;
            this.columnHeader8.Text = "LastTime";
            this.columnHeader8.Width = 180;
            this.columnHeader9.Text = "TID";
            this.columnHeader9.Width = 265;
            this.columnHeader10.Text = "User";
            this.columnHeader10.Width = 180;

            this.label_DistinguishingLine.AutoSize = true;
            this.label_DistinguishingLine.Font = new Font("思源黑体 CN", 18F);
            this.label_DistinguishingLine.ForeColor = Color.FromArgb(255, 235, 60);
            this.label_DistinguishingLine.Location = new Point(12, 964);
            this.label_DistinguishingLine.Name = "label_DistinguishingLine";
            this.label_DistinguishingLine.Size = new Size(1640, 35);
            this.label_DistinguishingLine.TabIndex = 23;
            this.label_DistinguishingLine.Text = "_____________________________________________________________________________________________________________________________";

            this.timer_ReadRate.Interval = 1000;
            this.timer_ReadRate.Tick += new EventHandler(this.timer_ReadRate_Tick);

            this.timer_UpdateListView.Enabled = true;
            this.timer_UpdateListView.Interval = 200;
            this.timer_UpdateListView.Tick += new EventHandler(this.timer_UpdateListView_Tick);

            this.groupBox4.Controls.Add(this.label31);
            this.groupBox4.Controls.Add(this.tB_WaitTime);
            this.groupBox4.Controls.Add(this.label32);
            this.groupBox4.Controls.Add(this.setWorkTimeBtn);
            this.groupBox4.Controls.Add(this.getWorkTimeBtn);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.label24);
            this.groupBox4.Controls.Add(this.label26);
            this.groupBox4.Controls.Add(this.tB_WorkTime_Ant4);
            this.groupBox4.Controls.Add(this.tB_WorkTime_Ant2);
            this.groupBox4.Controls.Add(this.tB_WorkTime_Ant3);
            this.groupBox4.Controls.Add(this.tB_WorkTime_Ant1);
            this.groupBox4.Controls.Add(this.label27);
            this.groupBox4.Controls.Add(this.label28);
            this.groupBox4.Controls.Add(this.label29);
            this.groupBox4.Controls.Add(this.label30);
            this.groupBox4.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.ForeColor = Color.FromArgb(255, 235, 60);
            this.groupBox4.Location = new Point(12, 280);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(278, 120);
            this.groupBox4.TabIndex = 26;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Ant WorkTime";

            this.label31.AutoSize = true;
            this.label31.Font = new Font("Arial", 8.999999F);
            this.label31.ForeColor = Color.White;
            this.label31.Location = new Point(79, 92);
            this.label31.Name = "label31";
            this.label31.Size = new Size(25, 15);
            this.label31.TabIndex = 27;
            this.label31.Text = "ms";

            this.tB_WaitTime.BackColor = Color.Black;
            this.tB_WaitTime.Font = new Font("Arial", 8.999999F);
            this.tB_WaitTime.ForeColor = Color.White;
            this.tB_WaitTime.Location = new Point(40, 89);
            this.tB_WaitTime.Name = "tB_WaitTime";
            this.tB_WaitTime.Size = new Size(33, 21);
            this.tB_WaitTime.TabIndex = 25;
            this.tB_WaitTime.Text = "0";

            this.label32.AutoSize = true;
            this.label32.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label32.ForeColor = Color.White;
            this.label32.Location = new Point(7, 93);
            this.label32.Name = "label32";
            this.label32.Size = new Size(31, 15);
            this.label32.TabIndex = 26;
            this.label32.Text = "Wait";

            this.setWorkTimeBtn.FlatStyle = FlatStyle.Flat;
            this.setWorkTimeBtn.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.setWorkTimeBtn.ForeColor = Color.White;
            this.setWorkTimeBtn.Location = new Point(228, 78);
            this.setWorkTimeBtn.Name = "setWorkTimeBtn";
            this.setWorkTimeBtn.Size = new Size(39, 26);
            this.setWorkTimeBtn.TabIndex = 14;
            this.setWorkTimeBtn.Text = "Set";
            this.setWorkTimeBtn.UseVisualStyleBackColor = true;
            this.setWorkTimeBtn.Click += new EventHandler(this.setWorkTimeBtn_Click);

            this.getWorkTimeBtn.FlatStyle = FlatStyle.Flat;
            this.getWorkTimeBtn.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.getWorkTimeBtn.ForeColor = Color.White;
            this.getWorkTimeBtn.Location = new Point(228, 33);
            this.getWorkTimeBtn.Name = "getWorkTimeBtn";
            this.getWorkTimeBtn.Size = new Size(39, 26);
            this.getWorkTimeBtn.TabIndex = 14;
            this.getWorkTimeBtn.Text = "Get";
            this.getWorkTimeBtn.UseVisualStyleBackColor = true;
            this.getWorkTimeBtn.Click += new EventHandler(this.getWorkTimeBtn_Click);

            this.label18.AutoSize = true;
            this.label18.Font = new Font("Arial", 8.999999F);
            this.label18.ForeColor = Color.White;
            this.label18.Location = new Point(180, 64);
            this.label18.Name = "label18";
            this.label18.Size = new Size(25, 15);
            this.label18.TabIndex = 24;
            this.label18.Text = "ms";

            this.label21.AutoSize = true;
            this.label21.Font = new Font("Arial", 8.999999F);
            this.label21.ForeColor = Color.White;
            this.label21.Location = new Point(180, 35);
            this.label21.Name = "label21";
            this.label21.Size = new Size(25, 15);
            this.label21.TabIndex = 18;
            this.label21.Text = "ms";

            this.label24.AutoSize = true;
            this.label24.Font = new Font("Arial", 8.999999F);
            this.label24.ForeColor = Color.White;
            this.label24.Location = new Point(79, 64);
            this.label24.Name = "label24";
            this.label24.Size = new Size(25, 15);
            this.label24.TabIndex = 21;
            this.label24.Text = "ms";

            this.label26.AutoSize = true;
            this.label26.Font = new Font("Arial", 8.999999F);
            this.label26.ForeColor = Color.White;
            this.label26.Location = new Point(79, 35);
            this.label26.Name = "label26";
            this.label26.Size = new Size(25, 15);
            this.label26.TabIndex = 15;
            this.label26.Text = "ms";

            this.tB_WorkTime_Ant4.BackColor = Color.Black;
            this.tB_WorkTime_Ant4.Font = new Font("Arial", 8.999999F);
            this.tB_WorkTime_Ant4.ForeColor = Color.White;
            this.tB_WorkTime_Ant4.Location = new Point(141, 61);
            this.tB_WorkTime_Ant4.Name = "tB_WorkTime_Ant4";
            this.tB_WorkTime_Ant4.Size = new Size(33, 21);
            this.tB_WorkTime_Ant4.TabIndex = 22;
            this.tB_WorkTime_Ant4.Text = "300";

            this.tB_WorkTime_Ant2.BackColor = Color.Black;
            this.tB_WorkTime_Ant2.Font = new Font("Arial", 8.999999F);
            this.tB_WorkTime_Ant2.ForeColor = Color.White;
            this.tB_WorkTime_Ant2.Location = new Point(141, 32);
            this.tB_WorkTime_Ant2.Name = "tB_WorkTime_Ant2";
            this.tB_WorkTime_Ant2.Size = new Size(33, 21);
            this.tB_WorkTime_Ant2.TabIndex = 16;
            this.tB_WorkTime_Ant2.Text = "300";

            this.tB_WorkTime_Ant3.BackColor = Color.Black;
            this.tB_WorkTime_Ant3.Font = new Font("Arial", 8.999999F);
            this.tB_WorkTime_Ant3.ForeColor = Color.White;
            this.tB_WorkTime_Ant3.Location = new Point(40, 61);
            this.tB_WorkTime_Ant3.Name = "tB_WorkTime_Ant3";
            this.tB_WorkTime_Ant3.Size = new Size(33, 21);
            this.tB_WorkTime_Ant3.TabIndex = 19;
            this.tB_WorkTime_Ant3.Text = "300";

            this.tB_WorkTime_Ant1.BackColor = Color.Black;
            this.tB_WorkTime_Ant1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tB_WorkTime_Ant1.ForeColor = Color.White;
            this.tB_WorkTime_Ant1.Location = new Point(40, 32);
            this.tB_WorkTime_Ant1.Name = "tB_WorkTime_Ant1";
            this.tB_WorkTime_Ant1.Size = new Size(33, 21);
            this.tB_WorkTime_Ant1.TabIndex = 14;
            this.tB_WorkTime_Ant1.Text = "300";

            this.label27.AutoSize = true;
            this.label27.Font = new Font("Arial", 8.999999F);
            this.label27.ForeColor = Color.White;
            this.label27.Location = new Point(108, 65);
            this.label27.Name = "label27";
            this.label27.Size = new Size(31, 15);
            this.label27.TabIndex = 23;
            this.label27.Text = "Ant4";

            this.label28.AutoSize = true;
            this.label28.Font = new Font("Arial", 8.999999F);
            this.label28.ForeColor = Color.White;
            this.label28.Location = new Point(108, 36);
            this.label28.Name = "label28";
            this.label28.Size = new Size(31, 15);
            this.label28.TabIndex = 17;
            this.label28.Text = "Ant2";

            this.label29.AutoSize = true;
            this.label29.Font = new Font("Arial", 8.999999F);
            this.label29.ForeColor = Color.White;
            this.label29.Location = new Point(7, 65);
            this.label29.Name = "label29";
            this.label29.Size = new Size(31, 15);
            this.label29.TabIndex = 20;
            this.label29.Text = "Ant3";

            this.label30.AutoSize = true;
            this.label30.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = Color.White;
            this.label30.Location = new Point(7, 36);
            this.label30.Name = "label30";
            this.label30.Size = new Size(31, 15);
            this.label30.TabIndex = 14;
            this.label30.Text = "Ant1";

            this.label15.AutoSize = true;
            this.label15.Font = new Font("Arial", 10.5F);
            this.label15.ForeColor = Color.FromArgb(251, 251, 251);
            this.label15.Location = new Point(135, 1006);
            this.label15.Name = "label15";
            this.label15.Size = new Size(56, 16);
            this.label15.TabIndex = 29;
            this.label15.Text = "WEAVE®";

            this.label33.AutoSize = true;
            this.label33.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label33.ForeColor = Color.FromArgb(251, 251, 251);
            this.label33.Location = new Point(83, 1006);
            this.label33.Name = "label33";
            this.label33.Size = new Size(57, 16);
            this.label33.TabIndex = 28;
            this.label33.Text = "NOVA";

            this.label_Trademark.AutoSize = true;
            this.label_Trademark.Font = new Font("Arial", 10.5F);
            this.label_Trademark.ForeColor = Color.FromArgb(251, 251, 251);
            this.label_Trademark.Location = new Point(35, 1006);
            this.label_Trademark.Name = "label_Trademark";
            this.label_Trademark.Size = new Size(54, 16);
            this.label_Trademark.TabIndex = 27;
            this.label_Trademark.Text = "© 2025";

            this.customTitleBar.BackColor = Color.FromArgb(255, 255, 255);
            this.customTitleBar.Dock = DockStyle.Top;
            this.customTitleBar.IconImage = ((Image)(resources.GetObject("customTitleBar.IconImage")));
            this.customTitleBar.Location = new Point(0, 0);
            this.customTitleBar.Name = "customTitleBar";
            this.customTitleBar.Size = new Size(1661, 50);
            this.customTitleBar.TabIndex = 30;
            this.customTitleBar.TitleText = "";

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(1661, 1035);
            this.Controls.Add(this.customTitleBar);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.label_Trademark);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.label_DistinguishingLine);
            this.Controls.Add(this.listView_Tags);
            this.Controls.Add(this.clearBtn);
            this.Controls.Add(this.stopBtn);
            this.Controls.Add(this.multiConfigBtn);
            this.Controls.Add(this.moduleConfigBtn);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.readBtn);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Font = new Font("Arial", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "TagGridForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "TagGridForm";
            this.FormClosing += new FormClosingEventHandler(this.TagGridForm_FormClosing);
            this.Load += new EventHandler(this.TagGridForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((ISupportInitialize)(this.trackBar)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private GroupBox groupBox1;
        private CheckBox cB_Ant1;
        private CheckBox cB_Ant4;
        private CheckBox cB_Ant3;
        private CheckBox cB_Ant2;
        private Button getAntBtn;
        private Button setAntBtn;
        private GroupBox groupBox2;
        private Button readBtn;
        private Label label2;
        private TextBox tB_Power_Ant1;
        private Label label3;
        private Label label4;
        private TextBox tB_Power_Ant2;
        private Label label5;
        private Label label6;
        private Label label7;
        private TextBox tB_Power_Ant4;
        private TextBox tB_Power_Ant3;
        private Label label8;
        private Label label9;
        private Button setPowerBtn;
        private Button getPowerBtn;
        private GroupBox groupBox3;
        private Label label10;
        private Panel panel1;
        private Label label11;
        private ComboBox cB_RfArea;
        private Button setReadConfigBtn;
        private Button getReadConfigBtn;
        private GroupBox groupBox5;
        private TrackBar trackBar;
        private Label label12;
        private TextBox tB_FilterRssi;
        private Label label13;
        private GroupBox groupBox6;
        /// <summary>
        /// Its text is parsed and incremented for every new tag, so it holds the number of distinct
        /// tags.
        /// </summary>
        private Label label_Sum;
        private Label label14;
        private Label label16;
        private Label label23;

        private Label label_Speed;
        private Label label25;
        private Label label20;
        private Label label_Time;
        private Label label22;
        private Label label17;
        /// <summary>
        /// Its text is the running read total that updateTagsListView increments and the rate timer
        /// reads.
        /// </summary>
        private Label label_Count;
        private Label label19;
        private Button moduleConfigBtn;
        private Button multiConfigBtn;
        private Button stopBtn;
        private Button clearBtn;
        /// <summary>
        /// Declared as the double-buffered subclass; tagsListView wraps it.
        /// </summary>
        private ListViewNF listView_Tags;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private Label label_DistinguishingLine;
        /// <summary>
        /// Fires every 1000 ms; Read enables it, Stop disables it and close disposes it.
        /// </summary>
        private Timer timer_ReadRate;
        /// <summary>
        /// Fires every 200 ms from creation until the form closes.
        /// </summary>
        private Timer timer_UpdateListView;
        private GroupBox groupBox4;
        private Button setWorkTimeBtn;
        private Button getWorkTimeBtn;
        private Label label18;
        private Label label21;
        private Label label24;
        private Label label26;
        private TextBox tB_WorkTime_Ant4;
        private TextBox tB_WorkTime_Ant2;
        private TextBox tB_WorkTime_Ant3;
        private TextBox tB_WorkTime_Ant1;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label30;
        private Label label31;
        private TextBox tB_WaitTime;
        private Label label32;
        private CustomRadioButton rB_EpcAndTid_On;
        private CustomRadioButton rB_EpcAndTid_Off;

        private Label label15;
        private Label label33;
        private Label label_Trademark;
        private CustomTitleBar customTitleBar;

        /// <summary>
        /// Owns both timers; Dispose does its cleanup only when this is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
