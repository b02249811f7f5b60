/*
 * Tests act as the laser: each connects over loopback, sends report lines and checks which handler
 * outputs arrive, in order, in a shared blocking collection. They cover one report of each
 * delegate shape, skipping of malformed lines, exact model lookup, the connect timeout and holding
 * the port until Dispose. Handlers format their values with the invariant culture so the expected
 * strings do not depend on the machine's culture.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using static System.FormattableString;

namespace DradaVan.Tests
{
    // 端口8889是固定的，所以所有测试放在一个类里依次运行
    public class DradaVanTests
    {
        /// <summary>
        /// Handlers add from the reader thread while the test thread takes, so a thread-safe
        /// blocking collection is used. xUnit creates a new class instance per test, so each test
        /// starts with an empty collection.
        /// </summary>
        private readonly BlockingCollection<string> got = new BlockingCollection<string>();

        // 扮演激光器：连接DradaVan，发送各行报文，返回收到的前count个回调
        private List<string> Report(DradaVan laser, int count, params string[] lines)
        {
            // Connect blocks, so it runs on a task. The client retries every 10 ms because the
            // listener may not be bound yet.
            Task<bool> connected = Task.Run(() => laser.Connect(5000));
            TcpClient client = null;
            while (client == null)
                try { client = new TcpClient("127.0.0.1", 8889); } catch (SocketException) { Thread.Sleep(10); }
            using (client)
            {
                // Result waits for Connect, which returns true once the accept has completed.
                Assert.True(connected.Result);
                // Lines are joined with CRLF, and a final LF ends the last line so ReadLine
                // returns it. Both line endings are therefore exercised.
                client.GetStream().Write(Encoding.UTF8.GetBytes(string.Join("\r\n", lines) + "\n"));
                // A missing callback becomes the entry "timeout" after 5 seconds, so Assert.Equal
                // shows the gap instead of the test hanging.
                return Enumerable.Range(0, count).Select(_ => got.TryTake(out string s, 5000) ? s : "timeout").ToList();
            }
        }

        [Fact]
        public void ReportsOfEachShapeReachTheirSubscribers()
        {
            using DradaVan laser = new DradaVan();
            // One subscriber for each delegate shape, each writing its values in a form the
            // expected strings can match.
            laser.CallBack_MCU_VersionChange += () => got.Add("VersionChange");
            laser.CallBack_LaserOn += v => got.Add(Invariant($"LaserOn {v}"));
            laser.CallBack_Regular_Maintenance_Flag += v => got.Add(Invariant($"Maintenance {v}"));
            laser.CallBack_Bus_State += v => got.Add(Invariant($"Bus {v}"));
            laser.CallBack_Pout += v => got.Add(Invariant($"Pout {v}"));
            laser.CallBack_Register_State += v => got.Add(Invariant($"Register {v}"));
            laser.CallBack_PowerA += v => got.Add(Invariant($"PowerA {v}"));
            laser.CallBack_OMT += v => got.Add(Invariant($"OMT {v}"));
            laser.CallBack_PS_Output_Voltage_Range += (min, max) => got.Add(Invariant($"Range {min} {max}"));
            // The "s" format gives the same ISO text that was sent.
            laser.CallBack_Machine_Time += v => got.Add(Invariant($"Time {v:s}"));
            laser.CallBack_Language += v => got.Add(Invariant($"Language {v}"));
            laser.CallBack_CtrlMode += v => got.Add(Invariant($"CtrlMode {v}"));
            laser.CallBack_Type += v => got.Add(Invariant($"Type {v}"));
            laser.CallBack_Test_20us_Optical_Damage_Test += v => got.Add(Invariant($"Damage {v}"));
            laser.CallBack_PS_Addr += v => got.Add(Invariant($"Addr {v}"));
            laser.CallBack_EWBT += v => got.Add(Invariant($"EWBT {string.Join("|", v)}"));
            laser.CallBack_WaveProgram_Param += v => got.Add(Invariant($"Param {string.Join("|", v)}"));
            laser.CallBack_Read_Data_Block += v => got.Add(Invariant($"Blocks {string.Join("|", v.Select(Convert.ToHexString))}"));
            laser.CallBack_TimeLimit_Manf += (v, num) => got.Add(Invariant($"TimeLimit {v} {num}"));
            laser.CallBack_Password_Manf += (v, num) => got.Add(Invariant($"Password {v} {num}"));
            laser.CallBack_Alarm_PD += (v, num) => got.Add(Invariant($"AlarmPD {v} {num}"));
            laser.CallBack_Alarm_I_Single += (v, pump) => got.Add(Invariant($"AlarmI {v} {pump}"));
            laser.CallBack_Pump_Idle_Current += (num, v) => got.Add(Invariant($"Idle {num} {v}"));
            laser.CallBack_ILD += (v, mod, it) => got.Add(Invariant($"ILD {v} {mod} {it}"));
            laser.CallBack_Power_Linearity_Calibration += (num, enable, coefficient, range) => got.Add(Invariant($"Linearity {num} {enable} {coefficient} {range}"));

            // 8589934592 is 2^33 and needs the Int64 parameter. 255 is the largest byte value.
            // "running normally" keeps its space as the last value.
            string[] lines =
            {
                "CallBack_MCU_VersionChange", "CallBack_LaserOn true", "CallBack_Regular_Maintenance_Flag YES",
                "CallBack_Bus_State running normally", "CallBack_Pout -300", "CallBack_Register_State 8589934592",
                "CallBack_PowerA 0.25", "CallBack_OMT 25.5", "CallBack_PS_Output_Voltage_Range 40 48",
                "CallBack_Machine_Time 2024-05-01T08:30:00", "CallBack_Language English", "CallBack_CtrlMode Outer",
                "CallBack_Type FMC-5000C-AXX-T1000", "CallBack_Test_20us_Optical_Damage_Test Fail", "CallBack_PS_Addr 255",
                "CallBack_EWBT 31.5,32", "CallBack_WaveProgram_Param 1,2,3", "CallBack_Read_Data_Block 0A0B,FF",
                "CallBack_TimeLimit_Manf 30 2", "CallBack_Password_Manf abc 3", "CallBack_Alarm_PD false 4",
                "CallBack_Alarm_I_Single true 5", "CallBack_Pump_Idle_Current 6 1.5", "CallBack_ILD 2.5 1 7",
                "CallBack_Power_Linearity_Calibration 1 YES 300 100",
            };
            // Bools print as True and False, and enums print by name. The model string maps to MC
            // through the model table.
            Assert.Equal(new[]
            {
                "VersionChange", "LaserOn True", "Maintenance YES",
                "Bus running normally", "Pout -300", "Register 8589934592",
                "PowerA 0.25", "OMT 25.5", "Range 40 48",
                "Time 2024-05-01T08:30:00", "Language English", "CtrlMode Outer",
                "Type MC", "Damage Fail", "Addr 255",
                "EWBT 31.5|32", "Param 1|2|3", "Blocks 0A0B|FF",
                "TimeLimit 30 2", "Password abc 3", "AlarmPD False 4",
                "AlarmI True 5", "Idle 6 1.5", "ILD 2.5 1 7",
                "Linearity 1 YES 300 100",
            }, Report(laser, lines.Length, lines));
        }

        [Fact]
        public void MalformedLinesAreSkippedAndTheNextIsDelivered()
        {
            using DradaVan laser = new DradaVan();
            laser.CallBack_OMT += v => got.Add(Invariant($"OMT {v}"));
            laser.CallBack_Language += v => got.Add(Invariant($"Language {v}"));
            laser.CallBack_MCU_VersionChange += () => got.Add("VersionChange");
            laser.CallBack_PS_Addr += v => got.Add(Invariant($"Addr {v}"));
            laser.CallBack_EWBT += v => got.Add(Invariant($"EWBT {string.Join("|", v)}"));
            laser.CallBack_Read_Data_Block += v => got.Add("Blocks");
            // Each line before the last fails a different check: no such event, a missing value,
            // too many words, a non-number, an extra word after a parameterless name, enum names
            // that are not exact, a byte overflow, an empty array item, non-hex text, and an event
            // with no subscriber. TryTake returns the first output, so any wrongly delivered line
            // would appear ahead of "OMT 1".
            Assert.Equal(new[] { "OMT 1" }, Report(laser, 1,
                "CallBack_Unknown 1", "CallBack_OMT", "CallBack_OMT 1 2", "CallBack_OMT abc", "CallBack_MCU_VersionChange now",
                "CallBack_Language 1", "CallBack_Language english", "CallBack_PS_Addr 256", "CallBack_EWBT 1,,2",
                "CallBack_Read_Data_Block 0G", "CallBack_SN unsubscribed", "CallBack_OMT 1"));
        }

        [Fact]
        public void ModelStringsAreLookedUpExactly()
        {
            using DradaVan laser = new DradaVan();
            laser.CallBack_Type += v => got.Add(v.ToString());
            // Lookup is exact and case-sensitive, so a shortened model and a lowercase copy both
            // give Other.
            Assert.Equal(new[] { "SC", "MC", "Other", "Other" }, Report(laser, 4,
                "CallBack_Type FSC-1000C-AXX-T500", "CallBack_Type FMC-1800-AC1-T1000", "CallBack_Type FSC-9000C", "CallBack_Type fsc-1000c-axx-t500"));
        }

        [Fact]
        public void ConnectReturnsFalseWhenNoLaserConnectsInTime()
        {
            using DradaVan laser = new DradaVan();
            // Nobody connects within 100 ms, so isConn stays false.
            Assert.False(laser.Connect(100));
        }

        [Fact]
        public void ThePortIsHeldUntilDispose()
        {
            DradaVan first = new DradaVan();
            // A zero timeout returns at once but leaves the listener bound.
            first.Connect(0);
            using (DradaVan second = new DradaVan())
                Assert.Throws<SocketException>(() => second.Connect(0));
            first.Dispose();
            using DradaVan third = new DradaVan();
            // After first releases the port, binding succeeds. False only means that nobody
            // connected within 0 ms.
            Assert.False(third.Connect(0));
        }
    }
}
