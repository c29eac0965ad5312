/*
 * Declares enums for operating state, fault flags and readout codes, plus a readiness-monitor enum
 * placed in App.Devices rather than Entities. System is imported here for the Flags attribute.
 */
using System;
namespace Entities
{
    /// <summary>
    /// Runs 1 through 7, so default(OperatingState) is 0 and matches no member.
    /// </summary>
    public enum OperatingState
    {
        State1 = 1,
        State2 = 2,
        State3 = 3,
        State4 = 4,
        State5 = 5,
        State6 = 6,
        State7 = 7
    }

    /// <summary>
    /// Flags lets values combine bitwise and makes ToString list the set members. Flag1 | Flag2 is
    /// 3 and prints as "Flag1, Flag2", while 0 has no name and prints as "0".
    /// </summary>
    [Flags()]
    public enum FaultFlags
    {
        Flag1 = 1,
        Flag2 = 2
    }

    /// <summary>
    /// Holds 64 contiguous values, 0 through 63, so every named code fits in six bits.
    /// </summary>
    public enum ReadoutCode
    {
        Code0 = 0,
        Code1 = 1,
        Code2 = 2,
        Code3 = 3,
        Code4 = 4,
        Code5 = 5,
        Code6 = 6,
        Code7 = 7,
        Code8 = 8,
        Code9 = 9,
        Code10 = 10,
        Code11 = 11,
        Code12 = 12,
        Code13 = 13,
        Code14 = 14,
        Code15 = 15,
        Code16 = 16,
        Code17 = 17,
        Code18 = 18,
        Code19 = 19,
        Code20 = 20,
        Code21 = 21,
        Code22 = 22,
        Code23 = 23,
        Code24 = 24,
        Code25 = 25,
        Code26 = 26,
        Code27 = 27,
        Code28 = 28,
        Code29 = 29,
        Code30 = 30,
        Code31 = 31,
        Code32 = 32,
        Code33 = 33,
        Code34 = 34,
        Code35 = 35,
        Code36 = 36,
        Code37 = 37,
        Code38 = 38,
        Code39 = 39,
        Code40 = 40,
        Code41 = 41,
        Code42 = 42,
        Code43 = 43,
        Code44 = 44,
        Code45 = 45,
        Code46 = 46,
        Code47 = 47,
        Code48 = 48,
        Code49 = 49,
        Code50 = 50,
        Code51 = 51,
        Code52 = 52,
        Code53 = 53,
        Code54 = 54,
        Code55 = 55,
        Code56 = 56,
        Code57 = 57,
        Code58 = 58,
        Code59 = 59,
        Code60 = 60,
        Code61 = 61,
        Code62 = 62,
        Code63 = 63
    }
}
namespace App.Devices
{
    /// <summary>
    /// Numbered 1 through 15 with no zero member, so a default-initialized ReadinessMonitor holds 0
    /// and names no monitor.
    /// </summary>
    public enum ReadinessMonitor
    {
        Monitor1 = 1,
        Monitor2 = 2,
        Monitor3 = 3,
        Monitor4 = 4,
        Monitor5 = 5,
        Monitor6 = 6,
        Monitor7 = 7,
        Monitor8 = 8,
        Monitor9 = 9,
        Monitor10 = 10,
        Monitor11 = 11,
        Monitor12 = 12,
        Monitor13 = 13,
        Monitor14 = 14,
        Monitor15 = 15
    }
}
