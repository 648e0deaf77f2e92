using NorvaVo.Forms;

namespace NorvaVo.Components.ImageButton
{
    public class AboutImageButton : ImageButton
    {
/// <summary>
/// Kontruktor klasy AboutImageButton.
/// Klasa odpowiada za utworzenie przycisku graficznego odpowiedzialnego za wyświetlenie informacji o aplikacji.
/// </summary>
        public AboutImageButton()
        {
            imageButtonPictureBox.Image = buttonsImageList.Images[(int)Icons.AboutOff];
        }

/// <summary>
/// Metoda obsługująca zdarzenie "kliknięcia" w przycisk graficzny.
/// </summary>
        protected override void ImageButtonClick()
        {
            base.ImageButtonClick();
            FormsCreator.Instance.MenuForm.AboutClick();
        }

/// <summary>
/// Metoda obsługująca zdarzenie "przyciśnięcia" przycisku myszki na przycisku graficznym.
/// </summary>
        protected override void ImageButtonMouseDown()
        {
            base.ImageButtonMouseDown();
            imageButtonPictureBox.Image = buttonsImageList.Images[(int)Icons.AboutOn];
        }

/// <summary>
/// Metoda obsługująca zdarzenie "puszczenia" przycisku myszki na przycisku graficznym.
/// </summary>
        protected override void ImageButtonMouseUp()
        {
            base.ImageButtonMouseUp();
            imageButtonPictureBox.Image = buttonsImageList.Images[(int)Icons.AboutOff];
        }
    }
}
