/*
 * Declares the callback shapes and enums used for reports. The receiver picks a delegate by event
 * name and converts each space-separated value to the matching parameter type, so each signature
 * here also fixes the wire format of its line.
 */
using System;
using System.Collections.Generic;

namespace DradaVan
{
    #region /*------------委托----------*/
    public delegate void dReceive_NoParam();
    public delegate void dReceive_Bool(bool value);
    public delegate void dReceive_BOOL(BOOL value);
    /// <summary>
    /// As the only parameter, the string takes the rest of the line, spaces included, so "running
    /// normally" arrives whole.
    /// </summary>
    public delegate void dReceive_Str(string value);
    public delegate void dReceive_Int32(Int32 value);
    public delegate void dReceive_Int64(Int64 value); // 泵浦选择位、报警寄存器
    public delegate void dReceive_Float(float value);
    public delegate void dReceive_Double(double value);
    /// <summary>
    /// Two values on the line separated by one space, for example "40 48" gives min 40 and max 48.
    /// </summary>
    public delegate void dReceive_Double2(double min, double max); // 电源输出电压范围
    public delegate void dReceive_TIME(DateTime time);
    public delegate void dReceive_Language(Language language);
    public delegate void dReceive_CtrlMode(CtrlMode mode);
    public delegate void dReceive_Type(LaserType type);
    public delegate void dReceive_Optical_Damage_Test(Optical_Damage_Test result);
    public delegate void dReceive_Module(byte addr); // 模块或电源的总线地址
    /// <summary>
    /// Sent as comma-separated numbers, for example "31.5,32".
    /// </summary>
    public delegate void dReceive_WBT(double[] temps); // 每个传感器一个温度
    public delegate void dReceive_Array(Int32[] values); // 组合内容，长度由发送方决定
    /// <summary>
    /// Each comma-separated item is one hex block, for example "0A0B,FF" gives two blocks.
    /// </summary>
    public delegate void dReceive_Queue(Queue<byte[]> blocks); // SD卡数据块，按顺序
    public delegate void dReceive_Int32_Num(Int32 value, Int32 num);
    /// <summary>
    /// The string comes first, so it cannot contain a space. "abc def 3" leaves "def 3" for the
    /// Int32, which fails, and the line is skipped.
    /// </summary>
    public delegate void dReceive_Str_Num(string value, Int32 num);
    public delegate void dReceive_Bool_Num(bool value, Int32 num);
    public delegate void dReceive_Bool_Pump(bool value, Int32 pump);
    public delegate void dReceive_Num_Value(Int32 num, double value);
    public delegate void dReceive_Double_Mod_IT(double value, Int32 mod, Int32 it);
    public delegate void dReceive_Int32_BOOL_Int32_Int32(Int32 num, BOOL enable, Int32 coefficient, Int32 range);
    #endregion

    #region /*------------枚举----------*/
    /// <summary>
    /// Parsed by exact name, so only "NO" and "YES" are accepted. "1" or "yes" makes the line be
    /// skipped.
    /// </summary>
    public enum BOOL { NO, YES } // YES必须进行维护，NO不必强制维护
    public enum Language { Chinese, English }
    public enum CtrlMode { Inner, Outer } // 内控、外控
    /// <summary>
    /// Never parsed by name: the receiver looks the model string up in its model tables, and an
    /// unknown model gives Other.
    /// </summary>
    public enum LaserType { Other, SC, MC } // 其他、合束机、多通道机
    public enum Optical_Damage_Test { Pass, Fail }
    #endregion
}
