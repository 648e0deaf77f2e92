using NorvaVo.Forms;

namespace NorvaVo.Components.ImageButton
{
    public class AlarmsImageButton : ImageButton
    {
/// <summary>
/// Kontruktor klasy AlarmsImageButton.
/// Klasa odpowiada za utworzenie przycisku graficznego odpowiedzialnego za wyświetlenie alarmów.
/// </summary>
        public AlarmsImageButton()
        {
            imageButtonPictureBox.Image = buttonsImageList.Images[(int)Icons.AlarmsOff];
        }

/// <summary>
/// Metoda obsługująca zdarzenie "kliknięcia" w przycisk graficzny.
/// </summary>
        protected override void ImageButtonClick()
        {
            base.ImageButtonClick();
            FormsCreator.Instance.MenuForm.AlarmsClick();
        }

/// <summary>
/// Metoda obsługująca zdarzenie "przyciśnięcia" przycisku myszki na przycisku graficznym.
/// </summary>
        protected override void ImageButtonMouseDown()
        {
            base.ImageButtonMouseDown();
            imageButtonPictureBox.Image = buttonsImageList.Images[(int)Icons.AlarmsOn];
        }

/// <summary>
/// Metoda obsługująca zdarzenie "puszczenia" przycisku myszki na przycisku graficznym.
/// </summary>
        protected override void ImageButtonMouseUp()
        {
            base.ImageButtonMouseUp();
            imageButtonPictureBox.Image = buttonsImageList.Images[(int)Icons.AlarmsOff];
        }
    }
}
