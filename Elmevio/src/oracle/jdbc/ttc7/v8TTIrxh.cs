namespace oracle.jdbc.ttc7
{
/// <summary>
/// Row header from an 8.0.3 or later server; the fields and their order are those of TTIrxh.
/// </summary>
public class v8TTIrxh : TTIrxh
{
public v8TTIrxh(MAREngine mare)
   : base(mare)
{
}
}
}
