namespace App.Devices
{
    public class Statistics
    {
        string name;
        int count;
        int errors;
    }
}
