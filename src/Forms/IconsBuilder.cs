using System.Windows.Forms;

namespace NorvaVo.Forms
{
    /// <summary>
    /// Representation icons loader.
    /// </summary>
    internal abstract class IconsBuilder
    {
        /// <summary>
        /// Gets or sets iconsImageList.
        /// </summary>
        /// <value>The iconsImageList.</value>
        public ImageList IconsImageList { get; set; }

        /// <summary>
        /// Creates the image list.
        /// </summary>
        public void CreateImageList()
        {
            // Must run before SetIcons, which dereferences IconsImageList and throws
            // NullReferenceException while it is still null. Calling it again replaces the list,
            // so icons added earlier are no longer reachable through this property.
            IconsImageList = new ImageList();
        }

        /// <summary>
        /// Sets the icons.
        /// </summary>
        /// <param name='size'>
        /// Icon size.
        /// </param>
        public abstract void SetIcons(System.Drawing.Size size);
    }

    /// <summary>
    /// Class loader Icons for device status.
    /// </summary>
    internal class DeviceStatusIconsBuilder : IconsBuilder
    {
        /// <summary>
        /// Method set icons for status of device: emergency, critical, error,
        /// warning and info.
        /// </summary>
        /// <param name='size'>
        /// Icon size.
        /// </param>
        public override void SetIcons(System.Drawing.Size size)
        {
            // ImageSize is set before any image is added so every icon is stored at this size. The
            // order of the Add calls fixes each icon's index, from Emergency at 0 to Info at 4.
            // Reordering them changes which icon a given index shows. Calling SetIcons twice
            // appends a second set instead of replacing the first.
            IconsImageList.ImageSize = size;
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.Emergency, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.Critical, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.Error, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.Warning, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.Info, size));
        }
    }

    /// <summary>
    /// Class loader Icons for alarm severity.
    /// </summary>
    internal class AlarmSeverityIconsBuilder : IconsBuilder
    {
        /// <summary>
        /// Method set icons for alarm severity: emergency, alert, critical, error,
        /// warning, notice, info and unmanaged.
        /// </summary>
        /// <param name='size'>
        /// Icon size.
        /// </param>
        public override void SetIcons(System.Drawing.Size size)
        {
            // There are eight entries, Emergency at 0 through Unmanaged at 7. Alert and Notice sit
            // between the shared levels, so the same index shows a different icon here than in the
            // device status list.
            IconsImageList.ImageSize = size;
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.Emergency, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.Alert, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.Critical, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.Error, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.Warning, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.Notice, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.Info, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.Unmanaged, size));
        }
    }

    /// <summary>
    /// Class loader Icons for interface status.
    /// </summary>
    internal class InterfaceStatusIconsBuilder : IconsBuilder
    {
        /// <summary>
        /// Method set icons for status of interface: emergency, critical, error,
        /// warning, info and three unmanaged.
        /// </summary>
        /// <param name='size'>
        /// Icon size.
        /// </param>
        public override void SetIcons(System.Drawing.Size size)
        {
            // Unmanaged fills indices 5, 6 and 7, so the list holds eight entries and any of those
            // three positions resolves to the same icon. Dropping one shortens the list, and an
            // index of 7 would then fall outside it.
            IconsImageList.ImageSize = size;
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.Emergency, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.Critical, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.Error, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.Warning, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.Info, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.Unmanaged, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.Unmanaged, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.Unmanaged, size));
        }
    }

    /// <summary>
    /// Class loader Icons for sensor status.
    /// </summary>
    internal class SensorStatusIconsBuilder : IconsBuilder
    {
        /// <summary>
        /// Method set icons for status of sensor: info, warning, error
        /// and two unmanaged.
        /// </summary>
        /// <param name='size'>
        /// Icon size.
        /// </param>
        public override void SetIcons(System.Drawing.Size size)
        {
            // This list runs in reverse order of the others: Info at 0, Warning at 1, Error at 2,
            // then Unmanaged at both 3 and 4.
            IconsImageList.ImageSize = size;
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.Info, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.Warning, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.Error, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.Unmanaged, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.Unmanaged, size));
        }
    }

    /// <summary>
    /// Class loader Icons for buttons.
    /// </summary>
    internal class ButtonsIconsBuilder : IconsBuilder
    {
        /// <summary>
        /// Method set icons for buttons. ImageList.Images[0] - aboutOff,
        /// ImageList.Images[1] - aboutON, ImageList.Images[2] - alarmsOff,
        /// ImageList.Images[3] - alarmsON,  ImageList.Images[4] - devicesOff,
        /// ImageList.Images[5] - devicesON, ImageList.Images[6] - historyOff,
        /// ImageList.Images[7] - historyON, ImageList.Images[8] - logoutOff,
        /// ImageList.Images[9] - logoutON, ImageList.Images[10] - settingsOff,
        /// ImageList.Images[11] - settingsON.
        /// </summary>
        /// <param name='size'>
        /// Icon size.
        /// </param>
        public override void SetIcons(System.Drawing.Size size)
        {
            // Entries alternate Off then On, so each button's Off icon is at an even index and its
            // On icon at the next odd one (About 0 and 1 through Settings 10 and 11).
            IconsImageList.ImageSize = size;
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.AboutOff, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.AboutOn, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.AlarmsOff, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.AlarmsOn, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.DevicesOff, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.DevicesOn, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.HistoryOff, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.HistoryOn, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.LogoutOff, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.LogoutOn, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.SettingsOff, size));
            IconsImageList.Images.Add(IconsLoader.LoadIcon(IconsLoader.Icons.SettingsOn, size));
        }
    }
}
