namespace POI_Collector
{
    /// <summary>A city of the alternative search; Form2 keeps an empty list of them.</summary>
    public class City
    {
    }
}
