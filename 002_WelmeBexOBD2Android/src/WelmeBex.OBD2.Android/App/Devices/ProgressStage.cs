/*
 * Nine stages whose values are one less than the digit in their names, so Stage1 is 0.
 */
namespace App.Devices
{
    public enum ProgressStage
    {
        Stage1 = 0,
        Stage2 = 1,
        Stage3 = 2,
        Stage4 = 3,
        Stage5 = 4,
        Stage6 = 5,
        Stage7 = 6,
        Stage8 = 7,
        Stage9 = 8
    }
}
