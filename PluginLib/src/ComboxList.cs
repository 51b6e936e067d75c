namespace PluginLib
{
    /// <summary>
    /// An item of a list box or combo box: the text shown and the value behind it.
    /// </summary>
    public class ComboxList
    {
        public string Text { get; set; }
        public object Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
