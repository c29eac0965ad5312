/*
 * Declares five int-backed enums for actuator mode, state, level, fault and result. Each member
 * has an explicit value, so the numbers stay the same if members are reordered or new ones are
 * added.
 */
namespace Actuators
{
    /// <summary>
    /// Holds seven contiguous values, 0 through 6. A cast from any other int still compiles and
    /// gives an unnamed value, so Enum.IsDefined is needed to reject out-of-range input.
    /// </summary>
    public enum ActuatorMode
    {
        Mode0 = 0,
        Mode1 = 1,
        Mode2 = 2,
        Mode3 = 3,
        Mode4 = 4,
        Mode5 = 5,
        Mode6 = 6
    }

    /// <summary>
    /// Holds values 0 through 5, so default(ActuatorState) and an unset field read as State0.
    /// </summary>
    public enum ActuatorState
    {
        State0 = 0,
        State1 = 1,
        State2 = 2,
        State3 = 3,
        State4 = 4,
        State5 = 5
    }

    /// <summary>
    /// Starts at 1, so default(ActuatorLevel) and an unset field hold 0, which matches no member. A
    /// switch over Level1 to Level4 falls through for that value.
    /// </summary>
    public enum ActuatorLevel
    {
        Level1 = 1,
        Level2 = 2,
        Level3 = 3,
        Level4 = 4
    }

    /// <summary>
    /// Holds 88 contiguous members, 0 through 87, so an int v names a member exactly when 0 &lt;= v
    /// &lt;= 87. For example, (ActuatorFault)88 compiles but is unnamed and prints as "88".
    /// </summary>
    public enum ActuatorFault
    {
        Fault0 = 0,
        Fault1 = 1,
        Fault2 = 2,
        Fault3 = 3,
        Fault4 = 4,
        Fault5 = 5,
        Fault6 = 6,
        Fault7 = 7,
        Fault8 = 8,
        Fault9 = 9,
        Fault10 = 10,
        Fault11 = 11,
        Fault12 = 12,
        Fault13 = 13,
        Fault14 = 14,
        Fault15 = 15,
        Fault16 = 16,
        Fault17 = 17,
        Fault18 = 18,
        Fault19 = 19,
        Fault20 = 20,
        Fault21 = 21,
        Fault22 = 22,
        Fault23 = 23,
        Fault24 = 24,
        Fault25 = 25,
        Fault26 = 26,
        Fault27 = 27,
        Fault28 = 28,
        Fault29 = 29,
        Fault30 = 30,
        Fault31 = 31,
        Fault32 = 32,
        Fault33 = 33,
        Fault34 = 34,
        Fault35 = 35,
        Fault36 = 36,
        Fault37 = 37,
        Fault38 = 38,
        Fault39 = 39,
        Fault40 = 40,
        Fault41 = 41,
        Fault42 = 42,
        Fault43 = 43,
        Fault44 = 44,
        Fault45 = 45,
        Fault46 = 46,
        Fault47 = 47,
        Fault48 = 48,
        Fault49 = 49,
        Fault50 = 50,
        Fault51 = 51,
        Fault52 = 52,
        Fault53 = 53,
        Fault54 = 54,
        Fault55 = 55,
        Fault56 = 56,
        Fault57 = 57,
        Fault58 = 58,
        Fault59 = 59,
        Fault60 = 60,
        Fault61 = 61,
        Fault62 = 62,
        Fault63 = 63,
        Fault64 = 64,
        Fault65 = 65,
        Fault66 = 66,
        Fault67 = 67,
        Fault68 = 68,
        Fault69 = 69,
        Fault70 = 70,
        Fault71 = 71,
        Fault72 = 72,
        Fault73 = 73,
        Fault74 = 74,
        Fault75 = 75,
        Fault76 = 76,
        Fault77 = 77,
        Fault78 = 78,
        Fault79 = 79,
        Fault80 = 80,
        Fault81 = 81,
        Fault82 = 82,
        Fault83 = 83,
        Fault84 = 84,
        Fault85 = 85,
        Fault86 = 86,
        Fault87 = 87
    }

    /// <summary>
    /// Holds three values, 0 to 2, so default(ActuatorResult) is Result0.
    /// </summary>
    public enum ActuatorResult
    {
        Result0 = 0,
        Result1 = 1,
        Result2 = 2
    }
}
