namespace wManager.Wow.Class
{
    /// <summary>
    /// A flight master's node, as the taxi hooks hand it to plug-ins.
    /// </summary>
    public class TaxiNode
    {
    }
}
