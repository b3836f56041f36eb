namespace TORLANEX.WidgetPool
{
    /// <summary>
    /// A widget that a host shows and closes.
    /// </summary>
    public interface IWidget
    {
        void ShowIt();
        void CloseIt();
    }
}
