/*
 * Declares the public notification surface of the DradaVan device class, along with a few
 * process-wide lookup values and the per-instance state of a TCP server. One region groups the
 * events by topic: authorization, base information, power, phase locking, climate control, power
 * supplies and alarms. Outside code can only attach or detach handlers on these events, while
 * invoking them is reserved to DradaVan's own partial declarations. The static members belong to
 * the whole process: the double-wave flag, the two model-name lists and the test flag. The
 * listener, worker thread, client socket, peer address, wait handle and connection flag belong to
 * each instance, and they start out null or false until other members of the class assign them.
 */
using System.Collections.Generic;
using System.Management;
using System.Net.Sockets;
using System.Threading;

namespace DradaVan
{
    public partial class DradaVan
    {
        #region /*------------事件----------*/

        //认证授权参数
        public event dReceive_BOOL CallBack_Lease_Mode_Enable; //获取租赁模式使能消息回调。
        /// <summary>
        /// The day-use account and password events carry dReceive_Str, the same type as the serial
        /// number, product code and version events, so one method can be attached to all of them.
        /// </summary>
        public event dReceive_Str CallBack_Agent_User_Account_Day; //获取代理用户帐号，日用。
        public event dReceive_Str CallBack_Agent_User_Password_Day; //获取代理用户密码，日用。
        public event dReceive_BOOL CallBack_Agent_User_Enable_Day; //获取代理用户权限使能，日用。
        /// <summary>
        /// Unlike the day-use account and password events, these four use dReceive_BOOL, so any
        /// handler attached to them must fit that delegate's signature rather than dReceive_Str's.
        /// </summary>
        public event dReceive_BOOL CallBack_Manufacturer_User_Account; //获取厂商用户帐号回调
        public event dReceive_BOOL CallBack_Manufacturer_User_Password; //获取厂商用户密码回调
        public event dReceive_BOOL CallBack_Agent_User_Account; //获取代理用户帐号回调
        public event dReceive_BOOL CallBack_Agent_User_Password; //获取代理用户密码回调

        //基础参数
        public event dReceive_Bool CallBack_Enable_BaseInfo; //获取设备基础参数回调
        /// <summary>
        /// dReceive_Module is also the type of the power-supply bus address event, so a single
        /// method can be attached to both address reports.
        /// </summary>
        public event dReceive_Module CallBack_ModuleID; //获取模块地址回调
        public event dReceive_Str CallBack_PN; //获取产品代号回调
        public event dReceive_Str CallBack_SN; //获取机号回调
        public event dReceive_Type CallBack_Type; //获取激光器类型回调
        /// <summary>
        /// This is the only event declared with dReceive_NoParam, so its handlers fit a different
        /// signature from the version-string event that follows.
        /// </summary>
        public event dReceive_NoParam CallBack_MCU_VersionChange; //获取MCU版本变更信息回调
        public event dReceive_Str CallBack_MCU_VersionStr; //获取MCU版本号回调
        public event dReceive_Str CallBack_FPGA_VersionStr; //获取FPGA版本号回调
        public event dReceive_Str CallBack_Hardware_Version; //获取硬件版本回调
        /// <summary>
        /// dReceive_TIME is shared by the production date, machine date, machine time, licence
        /// expiry and power-supply production date events, so one method can listen to all five.
        /// </summary>
        public event dReceive_TIME CallBack_Production_Date; //获取生产日期回调
        public event dReceive_TIME CallBack_Machine_Date; //机器时钟设置日期回调
        public event dReceive_TIME CallBack_Machine_Time; //机器时钟设置时间回调

        //日志
        public event dReceive_TIME CallBack_Expiry_Date; //获取licence过期时间回调

        /// <summary>
        /// dReceive_Language appears on no other event in this declaration.
        /// </summary>
        public event dReceive_Language CallBack_Language; //获取语言回调

        //工作时间
        public event dReceive_Double CallBack_Run_Time_Total; //获取累积运行时间回调
        public event dReceive_Double CallBack_Output_Time_Total; //获取累计出光时间回调
        public event dReceive_Double CallBack_Run_Time_ThisTime; //获取本次运行时间回调
        public event dReceive_Double CallBack_Output_Time_ThisTime; //获取本次出光时间回调

        //密码
        public event dReceive_Int32_Num CallBack_TimeLimit_Manf; //时间期限获取消息回调
        public event dReceive_Int32_Num CallBack_TimeLimit_Agent; //反馈代理设置的时间期限
        public event dReceive_Str_Num CallBack_Password_Manf; //厂商密码回调
        public event dReceive_Str_Num CallBack_Password_Agent; //代理设置的密码
        public event dReceive_Str CallBack_Super_Password_Manf; //厂商超级密码回调
        public event dReceive_Str CallBack_Super_Password_Agent; //代理超级密码
        /// <summary>
        /// The due-date events use dReceive_Int32, unlike the time-limit events just above, which
        /// use dReceive_Int32_Num, so the two groups are of different delegate types.
        /// </summary>
        public event dReceive_Int32 CallBack_Due_Manufacturer; //获取厂商设置的密码到期时间回调
        public event dReceive_Int32 CallBack_Due_Agent; //获取代理设置的密码到期时间回调
        /// <summary>
        /// LimitFlag is declared with dReceive_BOOL and Reset with dReceive_Bool, so the two result
        /// notifications in this group have different delegate types.
        /// </summary>
        public event dReceive_BOOL CallBack_LimitFlag; //时间限制相关操作结果通知
        public event dReceive_Bool CallBack_Reset; //重置反馈

        //锁相环
        public event dReceive_Int32 CallBack_QBHT_Lock_Count; //获取QBH锁温次数回调
        public event dReceive_Int32 CallBack_Fwd_Lock_Count; //获取Fwd锁相次数回调
        public event dReceive_Int32 CallBack_Bwd_Lock_Count; //获取Bwd锁相次数回调
        public event dReceive_Double CallBack_Forward_VRef; //获取正向峰值锁相参考值回调
        public event dReceive_Double CallBack_Red_VRef; //获取红光峰值锁相参考值回调
        public event dReceive_Double CallBack_Iover_VRef; //获取过流阈值对应的锁相参考值回调
        public event dReceive_Double CallBack_Iover_VRef_PA; //获取取PA阈值对应的锁相参考值回调
        public event dReceive_Int32 CallBack_QBHT_Lock_Cycle; //获取QBH锁温间隔时间回调
        public event dReceive_Int32 CallBack_Bwd_Lock_Cycle; //获取Bwd锁相间隔时间回调

        //功率
        public event dReceive_Double CallBack_10Percent_VRef;
        /// <summary>
        /// CallBack_Pout and CallBack_Pout_915nm are separate events of the same type, so
        /// subscribing to one does not attach anything to the other.
        /// </summary>
        public event dReceive_Int32 CallBack_Pout; //获取输出功率回调
        public event dReceive_Int32 CallBack_Pout_915nm;
        public event dReceive_Int32 CallBack_EX_Pwr_Display_Calibration; //显示功率线性校准值
        public event dReceive_Int32 CallBack_Pwr_Calibration_Outer; //外部通道功率矫正回调
        public event dReceive_Int32 CallBack_Pwr_Calibration_Inner; //内部通道功率矫正回调
        public event dReceive_Int32 CallBack_Pwr_Calibration_MO; //MO功率矫正回调
        public event dReceive_Int32 CallBack_Pwr_Calibration_PA; //PA功率矫正回调
        public event dReceive_Bool CallBack_Power_Closed_Loop_Enable; //输出功率闭环调节使能回调
        /// <summary>
        /// dReceive_Int32_BOOL_Int32_Int32 is used by no other event in this declaration.
        /// </summary>
        public event dReceive_Int32_BOOL_Int32_Int32 CallBack_Power_Linearity_Calibration; //输出功率的线性度校正系数回调

        /// <summary>
        /// The three MO feedback events are distinct members, so a subscriber that needs the total,
        /// 1080nm and 915nm readings has to attach to each one.
        /// </summary>
        public event dReceive_Int32 CallBack_Pout_MO; //MO反馈功率回调
        public event dReceive_Int32 CallBack_Pout_MO_1080nm; //MO反馈1080nm功率回调
        public event dReceive_Int32 CallBack_Pout_MO_915nm; //MO反馈915nm功率回调

        //控制
        public event dReceive_Bool CallBack_InnerCtrl; //控制方式改变回调
        public event dReceive_CtrlMode CallBack_CtrlMode; //控制方式结果通知
        public event dReceive_Bool CallBack_Red_Switch; //红光开关回调
        public event dReceive_Bool CallBack_LaserOn; //激光输出使能回调
        public event dReceive_Bool CallBack_Dewed; //除湿机开关回调
        public event dReceive_Bool CallBack_Inner_Power; //设置内部通道功率回调
        public event dReceive_Bool CallBack_Inner_PWM; //设置内部通道PWM回调
        public event dReceive_Bool CallBack_Inner_Enable; //设置内部通道开关回调
        public event dReceive_Bool CallBack_SIM_Ctrl; //调制信号控制回调
        public event dReceive_Bool CallBack_915nm_Switch;
        public event dReceive_Bool CallBack_SIM_EN;
        /// <summary>
        /// The frequency and pulse-width events use dReceive_Int32, while the switch events beside
        /// them use dReceive_Bool.
        /// </summary>
        public event dReceive_Int32 CallBack_SIM_MOD_FREQ; //写调制频率回调
        public event dReceive_Int32 CallBack_SIM_MOD_PW; //写调制脉宽回调
        /// <summary>
        /// dReceive_Int64 is shared with CallBack_ModSwitches and CallBack_Register_State, the only
        /// other events of that type.
        /// </summary>
        public event dReceive_Int64 CallBack_Pump_Select; //泵浦选择反馈。

        public event dReceive_Int32 CallBack_Test_20us; //闪烁时间测试回调
        /// <summary>
        /// Its comment matches the event above, but it is a separate member with its own delegate
        /// type, dReceive_Optical_Damage_Test, which no other event uses.
        /// </summary>
        public event dReceive_Optical_Damage_Test CallBack_Test_20us_Optical_Damage_Test; //闪烁时间测试回调

        /// <summary>
        /// The open and close delay events for the light source and for the PD1 and PD3 variants
        /// all use dReceive_Int32. Each is an independent member that needs its own subscription.
        /// </summary>
        public event dReceive_Int32 CallBack_Source_Open_Delay; //光源打开延时回调
        public event dReceive_Int32 CallBack_Source_Close_Delay; //光源关闭延时回调
        /// <summary>
        /// dReceive_Double_Mod_IT is shared with the digital ILD, TLD and PD reading events, so one
        /// method fits all four.
        /// </summary>
        public event dReceive_Double_Mod_IT CallBack_PD_Gain; //光电增益回调
        public event dReceive_Int32 CallBack_PowerPD_Gain; //功率光电增益回调
        public event dReceive_Int32 CallBack_PD1_Open_Delay; //5000系列光源打开延时回调
        public event dReceive_Int32 CallBack_PD1_Close_Delay; //5000系列光源关闭延时回调
        public event dReceive_Int32 CallBack_PD3_Open_Delay; //5000系列光源打开延时回调
        public event dReceive_Int32 CallBack_PD3_Close_Delay; //5000系列光源关闭延时回调

        /// <summary>
        /// These three events carry the same existing description but differ in type: the
        /// coefficient and range events use dReceive_Int32, while the enable event uses
        /// dReceive_BOOL.
        /// </summary>
        public event dReceive_Int32 CallBack_Power_Calibration_Coefficient; //光功率线性度调整回调
        public event dReceive_Int32 CallBack_Power_Calibration_Range; //光功率线性度调整回调
        public event dReceive_BOOL CallBack_Power_Calibration_Enable; //光功率线性度调整回调

        public event dReceive_Int32 CallBack_Regular_Maintenance_Interval; //获取定期维护信息回响报文
        public event dReceive_BOOL CallBack_Regular_Maintenance_Flag; //定期维护标志，提示YES必须进行维护，NO不必强制维护

        /// <summary>
        /// dReceive_Num_Value is used by no other event declared here.
        /// </summary>
        public event dReceive_Num_Value CallBack_Pump_Idle_Current; //泵浦空闲电流回调

        // 单泵浦模式
        public event dReceive_Str CallBack_Bus_System;//总线系统
        public event dReceive_Str CallBack_Bus_Mode;//当前总线模式
        public event dReceive_Str CallBack_Bus_State;//总线运行状态
        public event dReceive_Double CallBack_Water_Thr;//水温温控目标上限

        public event dReceive_Int64 CallBack_ModSwitches;
        /// <summary>
        /// The numbered forward reference events 2 to 5 are members separate from
        /// CallBack_Forward_VRef in the locking group, although all of them share dReceive_Double.
        /// </summary>
        public event dReceive_Double CallBack_Forward_VRef2; //获取正向峰值锁相参考值回调
        public event dReceive_Double CallBack_Forward_VRef3; //获取正向峰值锁相参考值回调
        public event dReceive_Double CallBack_Forward_VRef4; //获取正向峰值锁相参考值回调
        public event dReceive_Double CallBack_Forward_VRef5; //获取正向峰值锁相参考值回调
        public event dReceive_Double CallBack_Bwd_no_load_Volt;
        public event dReceive_Double CallBack_Back_VRef; //获取反向锁相参考值回调
        public event dReceive_Double CallBack_Power_AD; //获取光功率自动调整状态回调

        // 三期v8.2026
        public event dReceive_BOOL CallBack_QBH_Install_Alarm_Enable; //QBH安装使能状态。
        public event dReceive_BOOL CallBack_QBHT_Alarm_Enable; //QBHT温度使能状态。
        public event dReceive_BOOL CallBack_BackLight_Alarm_Enable; //后向回光报错使能。
        public event dReceive_Int32 CallBack_BackLight_Alarm_Delay; //后向回光报警延时。
        public event dReceive_Int32 CallBack_BackLight_AlarmTime; //后向回光报错时间

        public event dReceive_Double CallBack_MainBoard_Temp; // 主板温度。
        public event dReceive_Double CallBack_MainBoard_Humi; // 主板湿度。
        public event dReceive_Double CallBack_K_value; // 设置湿度斜率。
        public event dReceive_Double CallBack_B_value; // 设置湿度截距。

        /// <summary>
        /// dReceive_Float is used only by the PowerA, PowerB and PowerC events. It is a delegate
        /// type distinct from dReceive_Double, so delegate instances of one cannot be added to the
        /// other.
        /// </summary>
        public event dReceive_Float CallBack_PowerA; // PowerA滤波常数回调。
        public event dReceive_Float CallBack_PowerB; // PowerB滤波系数回调。
        public event dReceive_Float CallBack_PowerC; // PowerC线性度表值。

        public event dReceive_Double CallBack_MB_Thr_Condensation_Time; // 主板设置露点时间阈值。
        public event dReceive_Double CallBack_MB_Thr_Humi_Slope; // 主板设置高湿度斜率。
        public event dReceive_Double CallBack_Thr_LowTemp; // 环境温度阈值。

        public event dReceive_Double CallBack_Light_Leak_RefVolt; // 漏光报警参考值回调。
        public event dReceive_Double CallBack_Light_Leak_Time; // 漏光报警检测时间回调。
        public event dReceive_BOOL CallBack_Light_Leak_Alarm_Enable; // 漏光报警使能回调。

        // 高功率 V8.5.2024.05
        public event dReceive_Double_Mod_IT CallBack_ILD; // 数字ILD读数回调。
        public event dReceive_Double_Mod_IT CallBack_TLD; // 数字TLD读数回调。

        public event dReceive_Double CallBack_ILD_Avg; // ILD平均值。
        public event dReceive_Double CallBack_TLD_Avg; // TLD平均值。
        public event dReceive_Double CallBack_ILD_Max; // ILD峰值。
        public event dReceive_Double CallBack_TLD_Max; // TLD峰值。

        public event dReceive_Double CallBack_Water_Flow; // 水流回调。
        public event dReceive_Double CallBack_OMT; // OMT温度回调。
        public event dReceive_Double CallBack_OMH; // OMH湿度回调。
        public event dReceive_Double CallBack_Fwd_PD; // 正向PD回调。
        public event dReceive_Double CallBack_Bwd_PD; // 后向PD回调。
        public event dReceive_Double CallBack_Power_PD; // 功率PD回调。
        public event dReceive_Double CallBack_Red_Current; // 红光电流回调。
        /// <summary>
        /// dReceive_WBT covers the EWBT, OWBT, QBH, combiner, coupler, CPS, WBT and pump
        /// temperature events in this block. The box temperature and humidity readings among them
        /// use dReceive_Double instead.
        /// </summary>
        public event dReceive_WBT CallBack_EWBT; // EWBT温度回调。
        public event dReceive_WBT CallBack_OWBT; // OWBT温度回调。
        public event dReceive_WBT CallBack_QBH_Temp; // QBH温度回调。
        public event dReceive_WBT CallBack_CombinerTemp1; // Combiner温度1回调。
        public event dReceive_WBT CallBack_CombinerTemp2; // Combiner温度2回调。
        public event dReceive_Double CallBack_Drive1_43V; // Drive1功率回调。
        public event dReceive_Double CallBack_Drive2_43V; // Drive2功率回调。
        public event dReceive_Double CallBack_Drive3_43V; // Drive3功率回调。
        public event dReceive_Double CallBack_Drive4_43V; // Drive4功率回调。
        public event dReceive_Double CallBack_Power_W; // 功率平均。
        public event dReceive_WBT CallBack_CouplerT; // CouplerT温度回调
        public event dReceive_Double CallBack_BoxT; // 箱体温度回调。
        public event dReceive_Double CallBack_BoxH; // 箱体湿度回调。
        public event dReceive_WBT CallBack_CPST1; // CPS1温度回调。
        public event dReceive_WBT CallBack_CPST2; // CPS2温度回调。
        public event dReceive_WBT CallBack_WBT_First; // WBT壳温回调。
        public event dReceive_WBT CallBack_WBT_Second; // WBT外壁回调。
        public event dReceive_WBT CallBack_PumpT_Second; // pump温度平均回调。
        /// <summary>
        /// Shares dReceive_WBT with the other pump temperature event above, but it is a separate
        /// member.
        /// </summary>
        public event dReceive_WBT CallBack_PumpT2_35W;
        public event dReceive_Double_Mod_IT CallBack_PD; // PD回调。
        public event dReceive_Double CallBack_Power_W2; // 瓦数回调。
        /// <summary>
        /// The threshold events use dReceive_Double even where the matching reading uses
        /// dReceive_WBT, as with the QBH, WBT and OWBT temperatures.
        /// </summary>
        public event dReceive_Double CallBack_QBHT_Thr; // QBH温度阈值回调。
        public event dReceive_Double CallBack_WBT_Thr; // WBT壳温阈值回调。
        public event dReceive_Double CallBack_OWBT_Thr; // OWBT壳温阈值回调。
        public event dReceive_Double CallBack_EWBT_Thr; // EWBT温度阈值回调。
        public event dReceive_Double CallBack_OMT_Thr; // OMT温度阈值回调。
        public event dReceive_Double CallBack_OMH_Thr; // OMH湿度阈值回调。

        public event dReceive_Double CallBack_PumpT_Thr; // PumpT温度阈值回调。
        public event dReceive_Double CallBack_PumpI_Thr; // PumpI电流阈值回调。

        public event dReceive_Double CallBack_CouplerT_Thr; // couplerT温度阈值回调。
        public event dReceive_Double CallBack_CpsT_Thr; // Ctrler温度阈值回调。
        public event dReceive_Double CallBack_BoxT_Thr; // BoxT温度阈值回调。
        public event dReceive_Double CallBack_BoxH_Thr; // BoxH湿度阈值回调。
        /// <summary>
        /// These enable flags use dReceive_Bool, whereas the QBH, QBHT, back-light and light-leak
        /// enable events use dReceive_BOOL.
        /// </summary>
        public event dReceive_Bool CallBack_BoxT_Alarm_Enable; // BoxT报警使能回调。
        public event dReceive_Bool CallBack_BoxH_Alarm_Enable; // BoxH报警使能回调。

        public event dReceive_Double CallBack_WaterTemp_Thr; // 水温目标值。
        public event dReceive_Double CallBack_WaterTemp_Thr2; // 水温温控目标值上限。

        /// <summary>
        /// These nine FPGA risk-value events are separate members sharing dReceive_Double, so each
        /// needs its own subscription.
        /// </summary>
        public event dReceive_Double CallBack_FPGA_Risk_Value_Burning_Fiber; // 烧光纤风险值，限制在200以内。
        public event dReceive_Double CallBack_FPGA_Risk_Value_PD_SD1_Open; // 开SD1打PD异常的风险值，限制检测时间在5s以内。
        public event dReceive_Double CallBack_FPGA_Risk_Value_PD_SD1_Close; // 关SD1不回PD的风险值，限制检测时间在5s以内。
        public event dReceive_Double CallBack_FPGA_Risk_Value_PD1_Open; // 开PD1出峰值风险值，限制检测时间在10us以内。
        public event dReceive_Double CallBack_FPGA_Risk_Value_PD1_Close; // 关PD1出峰值风险值，限制检测时间在10us以内。
        public event dReceive_Double CallBack_FPGA_Risk_Value_PD2_Open; // 开PD2出峰值风险值，限制检测时间在10us以内。
        public event dReceive_Double CallBack_FPGA_Risk_Value_PD2_Close; // 关PD2出峰值风险值，限制检测时间在10us以内。
        public event dReceive_Double CallBack_FPGA_Risk_Value_Bwd; // Bwd回光风险值，限制检测时间在1us以内。
        public event dReceive_Double CallBack_FPGA_Risk_Value_Bwd_Strong; // Bwd强回光风险值，限制检测时间在1us以内。
        public event dReceive_Double CallBack_FPGA_Ratio_Power_Attenuation; // 功率衰减平均值。
        public event dReceive_Double CallBack_FPGA_Pwd_PD_Volt; // 后向光电探测器电压均值，后向光功率。
        public event dReceive_Double CallBack_FPGA_Thr_Condensation_Time; // FPGA设置露点时间阈值。
        public event dReceive_Double CallBack_FPGA_Thr_OMH_Slope; // FPGA设置高湿度的斜率。
        public event dReceive_Double CallBack_FPGA_Thr_EMH_Slope; // FPGA设置环境湿度的斜率。
        /// <summary>
        /// Unlike the FPGA values around it, this event uses dReceive_BOOL.
        /// </summary>
        public event dReceive_BOOL CallBack_MO_DAC_Enable; // MO DAC数值。
        public event dReceive_Double CallBack_FPGA_S_External_Control_Power_Correction; // 获取外部遥控通道以及内控通道功率矫正值。
        public event dReceive_Double CallBack_FPGA_S_Current_Beforehand_1; // 获取DA1 & DA2预置寄存器的值。
        public event dReceive_Double CallBack_FPGA_S_Current_Beforehand_2; // 获取DA3 & DA4预置寄存器的值。
        public event dReceive_Double CallBack_FPGA_S_Current_Beforehand_TIM; // 获取脉冲控制预置寄存器的值。

        // SD卡数据读写。
        public event dReceive_Bool CallBack_Request_Read_SD_Card; // 请求读取 SD 卡数据回调。
        public event dReceive_Int32 CallBack_Read_SD_File; // SD卡读取结果回调。
        public event dReceive_Queue CallBack_Read_Data_Block; // 读取数据块回调。
        public event dReceive_Bool CallBack_Send_EOT; // 发送EOT回响报文回调。

        // 波形编程。
        public event dReceive_BOOL CallBack_WaveProgram_Statue; // 波形编程状态构建报文回调。
        public event dReceive_Int32 CallBack_WaveProgram_No; // 获取序列编号回调。
        /// <summary>
        /// dReceive_Array is used by no other event here, and the status event in this group uses
        /// dReceive_BOOL.
        /// </summary>
        public event dReceive_Array CallBack_WaveProgram_Param; // 获取组合内容回调。

        // 热湿环控。
        public event dReceive_Double CallBack_DewTemp; // 露点温度回调
        public event dReceive_Double CallBack_Air_Current_Temp; // 空调机组当前温度回调
        public event dReceive_Double CallBack_Air_Current_Humi; // 空调机组当前湿度回调
        /// <summary>
        /// The air-unit target temperature and humidity use dReceive_Int32, whereas the current
        /// readings above them use dReceive_Double.
        /// </summary>
        public event dReceive_Int32 CallBack_Air_Target_Temp; // 空调机组目标温度回调
        public event dReceive_Int32 CallBack_Air_Target_Humi; // 空调机组目标湿度回调
        public event dReceive_Double CallBack_Chiller_Thr_Flow; // 冷水机水流阈值回调
        public event dReceive_Double CallBack_Chiller_Thr_Temp; // 冷水机温度阈值回调
        public event dReceive_Double CallBack_Chiller_High_Temp; // 冷水机返回当前高温值回调
        public event dReceive_Double CallBack_Chiller_Low_Temp; // 冷水机返回当前低温值回调
        public event dReceive_Double CallBack_Chiller_Target_High_Temp; // 冷水机返回寄存器设置高温值回调
        public event dReceive_Double CallBack_Chiller_Target_Low_Temp; // 冷水机返回寄存器设置低温值回调
        public event dReceive_Double CallBack_Chiller_Flow_Low; // 冷水机返回当前低流量值回调
        public event dReceive_Double CallBack_Chiller_Flow_High; // 冷水机返回当前高流量值回调
        /// <summary>
        /// The two flow-state events use dReceive_BOOL, while the flow values just before them use
        /// dReceive_Double.
        /// </summary>
        public event dReceive_BOOL CallBack_Chiller_Flow_Low_Normal; // 冷水机返回当前低流量状态        
        public event dReceive_BOOL CallBack_Chiller_Flow_High_Normal; // 冷水机返回当前高流量状态
        public event dReceive_Double CallBack_Dehumidifier_Current_Temp; // 除湿机返回当前温度回调
        public event dReceive_Double CallBack_Dehumidifier_Current_Humi; // 除湿机返回当前湿度回调
        public event dReceive_Double CallBack_Dehumidifier_Current_DewTemp; // 除湿机返回当前露点回调
        public event dReceive_Double CallBack_Dehumidifier_Thr_DewTemp; // 除湿机返回设置露点阈值回调

        // 电源相关
        public event dReceive_Str CallBack_PS_SN;//返回电源SN
        /// <summary>
        /// Same delegate type as the module address event, dReceive_Module.
        /// </summary>
        public event dReceive_Module CallBack_PS_Addr;//返回电源总线地址
        public event dReceive_Str CallBack_PS_Type;//返回电源型号
        public event dReceive_Str CallBack_PS_Version;//返回电源版本号
        public event dReceive_Double CallBack_PS_Nominal_Output_Voltage;//返回电源额定输出电压
        public event dReceive_Double CallBack_PS_Nominal_Output_Current;//返回电源额定输出电流
        public event dReceive_TIME CallBack_PS_Production_Date;//返回电源生产日期
        /// <summary>
        /// dReceive_Double2 is used only by this voltage-range event.
        /// </summary>
        public event dReceive_Double2 CallBack_PS_Output_Voltage_Range;//返回电源输出电压范围
        public event dReceive_Double CallBack_PS_Thr_Temp;//返回电源阈值温度
        public event dReceive_Double CallBack_PS_Thr_Output_OverVoltage;//返回电源阈值输出过压
        public event dReceive_Double CallBack_PS_Preset_Output_Voltage;//返回电源预设输出电压
        public event dReceive_Bool CallBack_PS_Output_Switch;//返回电源输出开关状态
        public event dReceive_Double CallBack_PS_Input_Voltage;//返回电源输入电压
        public event dReceive_Double CallBack_PS_Output_Voltage;//返回电源输出电压
        public event dReceive_Double CallBack_PS_Output_Current;//返回电源输出电流
        public event dReceive_Double CallBack_PS_Floor_Temp;//返回电源环境温度

        /// <summary>
        /// All power-supply status and alarm flags in this block use dReceive_Bool.
        /// </summary>
        public event dReceive_Bool CallBack_PS_Statue_Input_AC;//返回电源交流输入状态
        public event dReceive_Bool CallBack_PS_Statue_Output_DC;//返回电源直流输出状态
        public event dReceive_Bool CallBack_PS_Alarm_Input_UnderVoltage;//返回电源输入欠压
        public event dReceive_Bool CallBack_PS_Alarm_Input_OverVoltage;//返回电源输入过压
        public event dReceive_Bool CallBack_PS_Alarm_OverTemp;//返回电源过温
        public event dReceive_Bool CallBack_PS_Alarm_Output_ShortCircuit;//返回电源输出短路
        public event dReceive_Bool CallBack_PS_Alarm_Output_OverVoltage;//返回电源输出过压
        public event dReceive_Bool CallBack_PS_Alarm_Output_OverCurrent;//返回电源输出过流

        // 报警回调
        public event dReceive_Bool CallBack_Lock_RTC;//返回硬件锁时钟信号
        /// <summary>
        /// Shares its existing description with CallBack_Lock_RTC, yet it is a separate event with
        /// its own handler list.
        /// </summary>
        public event dReceive_Bool CallBack_Warning_RTC;//返回硬件锁时钟信号
        public event dReceive_Bool CallBack_MST_SafeLock1;//返回报警状态右上
        public event dReceive_Bool CallBack_MST_SafeLock2;//返回报警状态右下
        public event dReceive_Bool CallBack_Alarm_SafeLock;
        public event dReceive_Bool CallBack_COMM_SD_Card;//返回报警状态左上
        public event dReceive_Bool CallBack_COMM_Chiller;//返回报警状态左中
        public event dReceive_Bool CallBack_Alarm_Chiller;
        public event dReceive_Bool CallBack_Alarm_Chiller_High_Temp;
        public event dReceive_Bool CallBack_COMM_AirConditioner;//返回报警状态左中
        public event dReceive_Bool CallBack_Alarm_Air_Alarm;
        public event dReceive_Bool CallBack_COMM_FieldBus;//返回报警状态左下
        public event dReceive_Bool CallBack_COMM_Dehumidifier;//返回干燥机通信
        public event dReceive_Bool CallBack_Alarm_Dehumidifier;//返回干燥机报警状态状态
        /// <summary>
        /// The dehumidifier run state uses dReceive_BOOL, unlike the surrounding alarm events of
        /// type dReceive_Bool.
        /// </summary>
        public event dReceive_BOOL CallBack_Dehumidifier_RunState;//返回除湿器运行状态
        public event dReceive_Bool CallBack_First_Leave_Factory_Lock;
        public event dReceive_Bool CallBack_First_Leave_Factory_Unlock;
        public event dReceive_Bool CallBack_Alarm_Fwd_Lock;//返回报警状态中上
        public event dReceive_Bool CallBack_Alarm_Bwd_Lock;//返回报警状态中中
        public event dReceive_Bool CallBack_Alarm_QBHT_Lock;//返回激光器报警状态3
        /// <summary>
        /// Several of these events carry the same description, yet each is an independent member,
        /// so attaching to one does not attach to the others.
        /// </summary>
        public event dReceive_Bool CallBack_Ready;//返回激光器报警状态右上2
        public event dReceive_Bool CallBack_PowerRun;//返回激光器报警状态右中2
        public event dReceive_Bool CallBack_OuterLine_EN;//返回激光器报警状态右中2
        public event dReceive_Bool CallBack_OuterLine_PWM;//返回激光器报警状态右中2
        public event dReceive_Bool CallBack_OuterLine_10Vol;//返回激光器报警状态右中2
        public event dReceive_Bool CallBack_OuterLine_Ctrl;//返回激光器报警状态右中2
        public event dReceive_Bool CallBack_Alarm_OverVoltage;//返回激光器报警状态右上3
        public event dReceive_Bool CallBack_Alarm_UnderVoltage;//返回激光器报警状态右下3
        public event dReceive_Bool CallBack_Alarm_WaterFlow;//返回激光器报警状态右上3
        public event dReceive_Bool CallBack_Alarm_E_Stop;//返回硬件锁E-stop
        public event dReceive_Bool CallBack_Alarm_QBH_Miss;//返回QBH丢失
        public event dReceive_Bool CallBack_Alarm_QBH_Temp_Over;//返回激光器报警状态右下1
        public event dReceive_Bool CallBack_Alarm_EWBT_Over;
        public event dReceive_Bool CallBack_Alarm_OWBT_Over;
        public event dReceive_Bool CallBack_Alarm_OMT_Over;
        public event dReceive_Bool CallBack_Alarm_OMH_Over;
        public event dReceive_Bool CallBack_Alarm_ReturnLight;//返回后向回光
        public event dReceive_Bool CallBack_Alarm_UltraStrongReturnLight;//返回后向强回光报警状态16
        public event dReceive_Bool CallBack_Alarm_RedCurr;//返回红光电流过大
        public event dReceive_Bool CallBack_Alarm_PMOS;//返回MO使能开关
        public event dReceive_Bool CallBack_Alarm_PowerSupply;
        public event dReceive_Bool CallBack_Alarm_CombinerReturnLightWarning;//返回合束器版本错误
        public event dReceive_Bool CallBack_Alarm_QBHT65warn;//返回65温度警告
        public event dReceive_Bool CallBack_Alarm_CombinerUltraStrongReturnLightAlarm;//返回合束器强回光报警
        public event dReceive_Bool CallBack_Alarm_ForwardLight;//返回泵浦异常
        public event dReceive_Bool CallBack_Alarm_I;
        public event dReceive_Bool CallBack_Alarm_T;
        public event dReceive_Bool CallBack_Alarm_MB_VersionError;//返回主板版本错误
        public event dReceive_Bool CallBack_Alarm_MB_Temp;//返回主板温度报警 ---
        public event dReceive_Bool CallBack_Alarm_MB_Humi;//返回主板湿度报警 ---
        /// <summary>
        /// Uses dReceive_Int64 like the pump selection and module switch events, rather than the
        /// dReceive_Bool used by the alarms around it.
        /// </summary>
        public event dReceive_Int64 CallBack_Register_State;//左上主板报警寄存器状态

        public event dReceive_Bool CallBack_Alarm_CouplerT;
        public event dReceive_Bool CallBack_Alarm_Outage;
        public event dReceive_Bool CallBack_Alarm_FPGA_LoadFailed;
        public event dReceive_Bool CallBack_Alarm_FPGA_HandShakeFailed;

        /// <summary>
        /// The unsplit AC and DC supply alarms are events separate from the numbered ones below, so
        /// attaching to one set does not attach to the other.
        /// </summary>
        public event dReceive_Bool CallBack_Alarm_Power_AC;//电源交流供电报警（不分）
        public event dReceive_Bool CallBack_Alarm_Power_DC;//电源直流供电报警（不分）

        /// <summary>
        /// Four numbered AC alarms and four numbered DC alarms follow, each an independent
        /// dReceive_Bool event.
        /// </summary>
        public event dReceive_Bool CallBack_Alarm_Power_AC1;//电源1交流供电报警
        public event dReceive_Bool CallBack_Alarm_Power_AC2;//电源2交流供电报警
        public event dReceive_Bool CallBack_Alarm_Power_AC3;//电源3交流供电报警
        public event dReceive_Bool CallBack_Alarm_Power_AC4;//电源4交流供电报警

        public event dReceive_Bool CallBack_Alarm_Power_DC1;//电源1直流供电报警
        public event dReceive_Bool CallBack_Alarm_Power_DC2;//电源2直流供电报警
        public event dReceive_Bool CallBack_Alarm_Power_DC3;//电源3直流供电报警
        public event dReceive_Bool CallBack_Alarm_Power_DC4;//电源4直流供电报警

        /// <summary>
        /// dReceive_Bool_Pump and dReceive_Bool_Num each appear only on these two events, so their
        /// handlers differ from those of the other alarm events.
        /// </summary>
        public event dReceive_Bool_Pump CallBack_Alarm_I_Single;//返回泵浦电流报警
        public event dReceive_Bool_Num CallBack_Alarm_PD;//返回PD报警
        public event dReceive_Bool CallBack_Alarm_CPST1;//返回激光器报警状态右下
        public event dReceive_Bool CallBack_Alarm_CPST2;//返回激光器报警状态右下
        public event dReceive_Bool CallBack_Alarm_WBT_First;//返回激光器报警状态右下
        public event dReceive_Bool CallBack_Alarm_WBT_Second;//返回激光器报警状态右下
        public event dReceive_Bool CallBack_Alarm_PumpT_Second;//返回激光器报警状态右下
        public event dReceive_Bool CallBack_Alarm_BoxT;//返回激光器报警状态右下2
        public event dReceive_Bool CallBack_Alarm_BoxH;//返回激光器报警状态右下1


        /// <summary>
        /// The second alarm group consists entirely of dReceive_Bool events, each with its own
        /// handler list.
        /// </summary>
        public event dReceive_Bool CallBack_Alarm2_Burning_Fiber;
        public event dReceive_Bool CallBack_Alarm2_PD_SD1_Open;
        public event dReceive_Bool CallBack_Alarm2_PD_SD1_Close;
        public event dReceive_Bool CallBack_Alarm2_PD1_Open;
        public event dReceive_Bool CallBack_Alarm2_PD1_Close;
        public event dReceive_Bool CallBack_Alarm2_PD2_Open;
        public event dReceive_Bool CallBack_Alarm2_PD2_Close;
        public event dReceive_Bool CallBack_Alarm2_Pump_Powered;
        public event dReceive_Bool CallBack_Alarm2_MO_MOS;
        public event dReceive_Bool CallBack_Alarm2_PA_MOS;
        public event dReceive_Bool CallBack_Alarm2_WBT;
        public event dReceive_Bool CallBack_Alarm2_Power_Attenuation;
        public event dReceive_Bool CallBack_Alarm2_PowerSupply;

        public event dReceive_Bool CallBack_Alarm2_Signal;

        public event dReceive_Bool CallBack_Alarm2_OMH_Slope;
        public event dReceive_Bool CallBack_Alarm2_EMH_Slope;

        #endregion

        /// <summary>
        /// This flag is static, so every DradaVan instance in the process shares one value. Setting
        /// it for one device changes it for all of them. It starts as false.
        /// </summary>
        public static bool doubleWave_MFSC = false;//双波长
        /// <summary>
        /// A private static list, built once when the type is initialized and shared by every
        /// DradaVan instance. Because List&lt;string&gt; is mutable, any change made through one
        /// instance is visible to all of them. It holds twelve combiner model strings, and the
        /// trailing comma after the last entry is allowed by collection initializer syntax.
        /// </summary>
        static List<string> list_TypeStr_SC = new List<string> {
            "FSC-1000C-AXX-T500",  "FSC-2000C-AXX-T750",  "FSC-3000C-AXX-T1000",
             "FSC-500D-IA1-T1000",  "FSC-1000D-IA1-T1000",  "FSC-2000D-IA1-T1000",  "FSC-3000D-IA1-T1000", "FSC-500C-AXX-T750", "FSC-200C-CXX-T1000", "FSC-100C-CXX-T1000", "FSC-60C-CA1-T750",
            "FSC-400C-MP1-CXX-T1000",  } ;//合束机型号。

        /// <summary>
        /// Like the combiner list, this is static and mutable, so one list of six multi-channel
        /// model strings is shared by all instances.
        /// </summary>
        static List<string> list_TypeStr_MC = new List<string> {
             "FMC-5000C-AXX-T1000", "FMC-4000C-AXX-T1000", "FMC-3000C-AXX-T1000","FMC-6000C-AXX-T1000", "FMC-7500C-AXX-T1000",
                                          "FMC-1800-AC1-T1000"};// 多通道机型号。

        /// <summary>
        /// Public and static like doubleWave_MFSC, so setting it affects every instance in the
        /// process; it starts as false.
        /// </summary>
        public static bool isRQ_Test=false;

        #region /*-----TCPServer----*/
        /// <summary>
        /// Being const, the value is fixed at compile time and cannot differ between instances or
        /// change at run time.
        /// </summary>
        private const int port = 8889; // 通信端口

        /// <summary>
        /// Null until assigned; a TcpListener accepts connections only after Start has been called
        /// on it.
        /// </summary>
        private TcpListener myListener; // 偷听端口的工具
        /// <summary>
        /// Null until a thread is created and assigned.
        /// </summary>
        private Thread thread_Client; // 客户端线程
        /// <summary>
        /// A single field per instance, so it can refer to at most one client connection at a time.
        /// </summary>
        private Socket clientSocket; // 客户端套接字
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private string remoteTcpServerIP; // 客户端IP
        #endregion

        #region /*-----线程通知对象----*/
        /// <summary>
        /// Once Set, a ManualResetEvent stays signaled and releases every waiter until Reset is
        /// called. The field is null until an event object is created.
        /// </summary>
        private ManualResetEvent timeoutObject;
        #endregion

        /// <summary>
        /// An instance field, unlike the static flags above, so each DradaVan tracks its own
        /// connection state; it starts as false.
        /// </summary>
        bool isConn = false;   // 判断服务端是否建立连接
    }
}
