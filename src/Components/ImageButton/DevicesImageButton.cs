using NorvaVo.Forms;

namespace NorvaVo.Components.ImageButton
{
    public class DevicesImageButton : ImageButton
    {
/// <summary>
/// Kontruktor klasy DevicesImageButton.
/// Klasa odpowiada za utworzenie przycisku graficznego odpowiedzialnego za wyświetlenie urządzeń.
/// </summary>
        public DevicesImageButton()
        {
            imageButtonPictureBox.Image = buttonsImageList.Images[(int)Icons.DevicesOff];
        }

/// <summary>
/// Metoda obsługująca zdarzenie "kliknięcia" w przycisk graficzny.
/// </summary>
        protected override void ImageButtonClick()
        {
            base.ImageButtonClick();
            FormsCreator.Instance.MenuForm.DevicesClick();
        }

/// <summary>
/// Metoda obsługująca zdarzenie "przyciśnięcia" przycisku myszki na przycisku graficznym.
/// </summary>
        protected override void ImageButtonMouseDown()
        {
            base.ImageButtonMouseDown();
            imageButtonPictureBox.Image = buttonsImageList.Images[(int)Icons.DevicesOn];
        }

/// <summary>
/// Metoda obsługująca zdarzenie "puszczenia" przycisku myszki na przycisku graficznym.
/// </summary>
        protected override void ImageButtonMouseUp()
        {
            base.ImageButtonMouseUp();
            imageButtonPictureBox.Image = buttonsImageList.Images[(int)Icons.DevicesOff];
        }
    }
}
