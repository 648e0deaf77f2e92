using NorvaVo.Forms;

namespace NorvaVo.Components.ImageButton
{
    public class LogoutImageButton : ImageButton
    {
/// <summary>
/// Kontruktor klasy LogoutImageButton.
/// Klasa odpowiada za utworzenie przycisku graficznego odpowiedzialnego za wylogowanie z aplikacji.
/// </summary>
        public LogoutImageButton()
        {
            imageButtonPictureBox.Image = buttonsImageList.Images[(int)Icons.LogoutOff];
        }

/// <summary>
/// Metoda obsługująca zdarzenie "kliknięcia" w przycisk graficzny.
/// </summary>
        protected override void ImageButtonClick()
        {
            base.ImageButtonClick();
            FormsCreator.Instance.MenuForm.LogoutClick();
        }

/// <summary>
/// Metoda obsługująca zdarzenie "przyciśnięcia" przycisku myszki na przycisku graficznym.
/// </summary>
        protected override void ImageButtonMouseDown()
        {
            base.ImageButtonMouseDown();
            imageButtonPictureBox.Image = buttonsImageList.Images[(int)Icons.LogoutOn];
        }

/// <summary>
/// Metoda obsługująca zdarzenie "puszczenia" przycisku myszki na przycisku graficznym.
/// </summary>
        protected override void ImageButtonMouseUp()
        {
            base.ImageButtonMouseUp();
            imageButtonPictureBox.Image = buttonsImageList.Images[(int)Icons.LogoutOff];
        }
    }
}
