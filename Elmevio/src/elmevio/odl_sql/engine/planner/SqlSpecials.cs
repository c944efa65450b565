namespace elmevio.odl_sql.engine.planner {
    /// <summary>
    /// Collection de methodes utilitaires relatives aux operateurs
    /// speciaux du langage SQL.
    /// </summary>
    public class SqlSpecials
    {
    }
}
