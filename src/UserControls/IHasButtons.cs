/*
 * Exposes a control's DevExpress buttons as one array so callers can reach them.
 */
namespace NorvoVik.UserControls
{
    public interface IHasButtons
    {
        DevExpress.XtraEditors.SimpleButton[] Buttons { get; }


    }
}
