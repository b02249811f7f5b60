/*
 * Subscribes console printers to five of the laser's reports, then waits up to 30 seconds for the
 * laser to connect. Reports keep printing until Enter is pressed.
 */
using System;

// 示例：接收激光器的几种报文并打印，回车退出
using DradaVan.DradaVan laser = new DradaVan.DradaVan();
laser.CallBack_SN += sn => Console.WriteLine($"SN: {sn}");
laser.CallBack_Type += type => Console.WriteLine($"Type: {type}");
laser.CallBack_LaserOn += on => Console.WriteLine($"LaserOn: {on}");
laser.CallBack_OMT += temp => Console.WriteLine($"OMT: {temp}");
laser.CallBack_Alarm_PD += (alarm, num) => Console.WriteLine($"Alarm_PD {num}: {alarm}");

Console.WriteLine("Waiting for the laser on port 8889 ...");
// Connect blocks until a laser is accepted or the time runs out. Handlers then run on the
// background reader thread while ReadLine holds the main thread.
Console.WriteLine(laser.Connect(30000) ? "Laser connected. Press Enter to exit." : "No laser connected in time. Press Enter to exit.");
Console.ReadLine();
