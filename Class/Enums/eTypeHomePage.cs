namespace GaltaRel.Class.Enums
{
    /// <summary>
    /// The home page's product groups, one a tab; the value is the IdType the query takes.
    /// </summary>
    public enum eTypeHomePage
    {
        Type1 = 1,
        Type2 = 2,
        Type3 = 3,
        Type4 = 4,
        Type5 = 5
    }
}
