namespace POI_Collector
{
    /// <summary>
    /// An entry of the alternative search: the main window's POI, whose district column (lkr)
    /// shows the searched city.
    /// </summary>
    public class POI : POI_Collector1.POI
    {
        public string City { get { return lkr; } set { lkr = value; } }
    }
}
