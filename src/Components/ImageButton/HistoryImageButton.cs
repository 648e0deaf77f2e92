using NorvaVo.Forms;

namespace NorvaVo.Components.ImageButton
{
    public class HistoryImageButton : ImageButton
    {
/// <summary>
/// Kontruktor klasy HistoryImageButton.
/// Klasa odpowiada za utworzenie przycisku graficznego odpowiedzialnego za wyświetlenie historii wykrytych alarmów.
/// </summary>
        public HistoryImageButton()
        {
            imageButtonPictureBox.Image = buttonsImageList.Images[(int)Icons.HistoryOff];
        }

/// <summary>
/// Metoda obsługująca zdarzenie "kliknięcia" w przycisk graficzny.
/// </summary>
        protected override void ImageButtonClick()
        {
            base.ImageButtonClick();
            FormsCreator.Instance.MenuForm.HistoryClick();
        }

/// <summary>
/// Metoda obsługująca zdarzenie "przyciśnięcia" przycisku myszki na przycisku graficznym.
/// </summary>
        protected override void ImageButtonMouseDown()
        {
            base.ImageButtonMouseDown();
            imageButtonPictureBox.Image = buttonsImageList.Images[(int)Icons.HistoryOn];
        }

/// <summary>
/// Metoda obsługująca zdarzenie "puszczenia" przycisku myszki na przycisku graficznym.
/// </summary>
        protected override void ImageButtonMouseUp()
        {
            base.ImageButtonMouseUp();
            imageButtonPictureBox.Image = buttonsImageList.Images[(int)Icons.HistoryOff];
        }
    }
}
