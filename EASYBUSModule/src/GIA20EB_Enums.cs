using System;

namespace EASYBUSModule
{
    /// <summary>
    /// The inputs of a GIA 20 EB, numbered as the module stores them (EINGANG). NULL: no input chosen.
    /// </summary>
    public enum e_GIA20EB_Input
    {
        NULL = 0,
        Spannung = 1,
        Strom = 2,
        Frequenz = 3,
        Temperatur = 4
    }

    /// <summary>
    /// The sensors of each input. The value is (Input &lt;&lt; 8) | Sensor, where Sensor is the number
    /// the module stores (SENSOR). For example, Strom (2) with sensor 1 gives 0x0201 = mA_0_20.
    /// </summary>
    public enum e_GIA20EB_Sens
    {
        Volt = (1 << 8) | 1,
        mVolt = (1 << 8) | 2,
        mA_0_20 = (2 << 8) | 1,
        mA_4_20 = (2 << 8) | 2,
        Hz = (3 << 8) | 1,
        kHz = (3 << 8) | 2,
        Pt100 = (4 << 8) | 1,
        NiCrNi = (4 << 8) | 2
    }
}
