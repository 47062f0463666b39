namespace GUI
{
    using System.Drawing;

    /// <summary>
    /// A probe window as the power supply windows hold it, one per slot.
    /// </summary>
    public interface IProbe
    {
        Color GetRGBColor();

        void ProcessShowButton();

        bool Visible { get; set; }

        void Close();
    }
}
