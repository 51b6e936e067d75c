namespace PluginLib
{
    /// <summary>
    /// Who a function is offered to: an operator, or an engineer (engineer mode).
    /// </summary>
    public enum FunctionLevel
    {
        Operator,
        Enginer
    }
}
