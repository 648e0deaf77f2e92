using NorvaVo.Forms;

namespace NorvaVo.Components.ImageButton
{
    public class SettingsImageButton : ImageButton
    {
/// <summary>
/// Kontruktor klasy SettingsImageButton.
/// Klasa odpowiada za utworzenie przycisku graficznego odpowiedzialnego za ustawienia.
/// </summary>
        public SettingsImageButton()
        {
            imageButtonPictureBox.Image = buttonsImageList.Images[(int)Icons.SettingsOff];
        }

/// <summary>
/// Metoda obsługująca zdarzenie "kliknięcia" w przycisk graficzny.
/// </summary>
        protected override void ImageButtonClick()
        {
            base.ImageButtonClick();
            FormsCreator.Instance.MenuForm.SettingsClick();
        }

/// <summary>
/// Metoda obsługująca zdarzenie "przyciśnięcia" przycisku myszki na przycisku graficznym.
/// </summary>
        protected override void ImageButtonMouseDown()
        {
            base.ImageButtonMouseDown();
            imageButtonPictureBox.Image = buttonsImageList.Images[(int)Icons.SettingsOn];
        }

/// <summary>
/// Metoda obsługująca zdarzenie "puszczenia" przycisku myszki na przycisku graficznym.
/// </summary>
        protected override void ImageButtonMouseUp()
        {
            base.ImageButtonMouseUp();
            imageButtonPictureBox.Image = buttonsImageList.Images[(int)Icons.SettingsOff];
        }
    }
}
