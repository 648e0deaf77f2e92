/*
 * Maps an icon kind and a requested size to a bitmap from the project resources. LoadIcon tests
 * the icon in a fixed series of if blocks and then switches on the width only. The widths 16, 24,
 * 32, 48 and 64 each have a resource. Any other width skips the block, falls through the remaining
 * checks and reaches the final null. The IconsBuilder subclasses call LoadIcon once per slot and
 * add each result to their ImageList in a fixed order. That order, not this class, decides which
 * image index stands for which state.
 */
using System.Drawing;

namespace NorvaVo.Forms
{
	/// <summary>
	/// Class provide loading of icon
	/// </summary>
	internal class IconsLoader
	{
		#region Types

		/// <summary>
		/// LoadIcon compares members, not their numbers. Values 0 to 11 are Off/On pairs for
		/// buttons. ButtonsIconsBuilder adds them in this same order, so in its list the image
		/// index equals the enum value. Values 12 to 19 are the severity and status icons, and each
		/// status builder adds them in its own order.
		/// </summary>
		internal enum Icons
		{
			AboutOff = 0,
			AboutOn = 1,
			AlarmsOff = 2,
			AlarmsOn = 3,
			DevicesOff = 4,
			DevicesOn = 5,
			HistoryOff = 6,
			HistoryOn = 7,
			LogoutOff = 8,
			LogoutOn = 9,
			SettingsOff = 10,
			SettingsOn = 11,
			Alert = 12,
			Critical = 13,
			Emergency = 14,
			Error = 15,
			Info = 16,
			Notice = 17,
			Unmanaged = 18,
			Warning = 19
		}

		#endregion

		/// <summary>
		/// Load icon from resources for specified Icons value and size
		/// </summary>
		internal static Bitmap LoadIcon(Icons icon, Size size)
		{
			// Only the width is read and the height is ignored. For example, Size(32, 16) still
			// returns the 32x32 bitmap.
			if (icon == Icons.AboutOff)
			{
				// A width with no case, such as 20, leaves this switch without returning. The
				// later if blocks cannot match, so the call ends at the null return.
				switch (size.Width)
				{
					case 16:
						return Properties.Resources.about_off_16x16;
					case 24:
						return Properties.Resources.about_off_24x24;
					case 32:
						return Properties.Resources.about_off_32x32;
					case 48:
						return Properties.Resources.about_off_48x48;
					case 64:
						return Properties.Resources.about_off_64x64;
				}
			}

			if (icon == Icons.AboutOn)
			{
				switch (size.Width)
				{
					case 16:
						return Properties.Resources.about_on_16x16;
					case 24:
						return Properties.Resources.about_on_24x24;
					case 32:
						return Properties.Resources.about_on_32x32;
					case 48:
						return Properties.Resources.about_on_48x48;
					case 64:
						return Properties.Resources.about_on_64x64;
				}
			}

			// The alarms, devices, history, logout and settings blocks below repeat the same five
			// widths. A new size must be added to every block, or that icon alone will return null
			// at that size.
			if (icon == Icons.AlarmsOff)
			{
				switch (size.Width)
				{
					case 16:
						return Properties.Resources.alarms_off_16x16;
					case 24:
						return Properties.Resources.alarms_off_24x24;
					case 32:
						return Properties.Resources.alarms_off_32x32;
					case 48:
						return Properties.Resources.alarms_off_48x48;
					case 64:
						return Properties.Resources.alarms_off_64x64;
				}
			}

			if (icon == Icons.AlarmsOn)
			{
				switch (size.Width)
				{
					case 16:
						return Properties.Resources.alarms_on_16x16;
					case 24:
						return Properties.Resources.alarms_on_24x24;
					case 32:
						return Properties.Resources.alarms_on_32x32;
					case 48:
						return Properties.Resources.alarms_on_48x48;
					case 64:
						return Properties.Resources.alarms_on_64x64;
				}
			}

			if (icon == Icons.DevicesOff)
			{
				switch (size.Width)
				{
					case 16:
						return Properties.Resources.devices_off_16x16;
					case 24:
						return Properties.Resources.devices_off_24x24;
					case 32:
						return Properties.Resources.devices_off_32x32;
					case 48:
						return Properties.Resources.devices_off_48x48;
					case 64:
						return Properties.Resources.devices_off_64x64;
				}
			}

			if (icon == Icons.DevicesOn)
			{
				switch (size.Width)
				{
					case 16:
						return Properties.Resources.devices_on_16x16;
					case 24:
						return Properties.Resources.devices_on_24x24;
					case 32:
						return Properties.Resources.devices_on_32x32;
					case 48:
						return Properties.Resources.devices_on_48x48;
					case 64:
						return Properties.Resources.devices_on_64x64;
				}
			}

			if (icon == Icons.HistoryOff)
			{
				switch (size.Width)
				{
					case 16:
						return Properties.Resources.history_off_16x16;
					case 24:
						return Properties.Resources.history_off_24x24;
					case 32:
						return Properties.Resources.history_off_32x32;
					case 48:
						return Properties.Resources.history_off_48x48;
					case 64:
						return Properties.Resources.history_off_64x64;
				}
			}

			if (icon == Icons.HistoryOn)
			{
				switch (size.Width)
				{
					case 16:
						return Properties.Resources.history_on_16x16;
					case 24:
						return Properties.Resources.history_on_24x24;
					case 32:
						return Properties.Resources.history_on_32x32;
					case 48:
						return Properties.Resources.history_on_48x48;
					case 64:
						return Properties.Resources.history_on_64x64;
				}
			}

			if (icon == Icons.LogoutOff)
			{
				switch (size.Width)
				{
					case 16:
						return Properties.Resources.logout_off_16x16;
					case 24:
						return Properties.Resources.logout_off_24x24;
					case 32:
						return Properties.Resources.logout_off_32x32;
					case 48:
						return Properties.Resources.logout_off_48x48;
					case 64:
						return Properties.Resources.logout_off_64x64;
				}
			}

			if (icon == Icons.LogoutOn)
			{
				switch (size.Width)
				{
					case 16:
						return Properties.Resources.logout_on_16x16;
					case 24:
						return Properties.Resources.logout_on_24x24;
					case 32:
						return Properties.Resources.logout_on_32x32;
					case 48:
						return Properties.Resources.logout_on_48x48;
					case 64:
						return Properties.Resources.logout_on_64x64;
				}
			}

			if (icon == Icons.SettingsOff)
			{
				switch (size.Width)
				{
					case 16:
						return Properties.Resources.settings_off_16x16;
					case 24:
						return Properties.Resources.settings_off_24x24;
					case 32:
						return Properties.Resources.settings_off_32x32;
					case 48:
						return Properties.Resources.settings_off_48x48;
					case 64:
						return Properties.Resources.settings_off_64x64;
				}
			}

			if (icon == Icons.SettingsOn)
			{
				switch (size.Width)
				{
					case 16:
						return Properties.Resources.settings_on_16x16;
					case 24:
						return Properties.Resources.settings_on_24x24;
					case 32:
						return Properties.Resources.settings_on_32x32;
					case 48:
						return Properties.Resources.settings_on_48x48;
					case 64:
						return Properties.Resources.settings_on_64x64;
				}
			}

			// Alert is loaded only by AlarmSeverityIconsBuilder, which puts it at index 1 of its
			// list.
			if (icon == Icons.Alert)
			{
				switch (size.Width)
				{
					case 16:
						return Properties.Resources.alert_16x16;
					case 24:
						return Properties.Resources.alert_24x24;
					case 32:
						return Properties.Resources.alert_32x32;
					case 48:
						return Properties.Resources.alert_48x48;
					case 64:
						return Properties.Resources.alert_64x64;
				}
			}

			if (icon == Icons.Critical)
			{
				switch (size.Width)
				{
					case 16:
						return Properties.Resources.critical_16x16;
					case 24:
						return Properties.Resources.critical_24x24;
					case 32:
						return Properties.Resources.critical_32x32;
					case 48:
						return Properties.Resources.critical_48x48;
					case 64:
						return Properties.Resources.critical_64x64;
				}
			}

			// Emergency comes first in the device, alarm and interface lists, so it sits at index
			// 0 there. In the sensor list it is not used.
			if (icon == Icons.Emergency)
			{
				switch (size.Width)
				{
					case 16:
						return Properties.Resources.emergency_16x16;
					case 24:
						return Properties.Resources.emergency_24x24;
					case 32:
						return Properties.Resources.emergency_32x32;
					case 48:
						return Properties.Resources.emergency_48x48;
					case 64:
						return Properties.Resources.emergency_64x64;
				}
			}

			if (icon == Icons.Error)
			{
				switch (size.Width)
				{
					case 16:
						return Properties.Resources.error_16x16;
					case 24:
						return Properties.Resources.error_24x24;
					case 32:
						return Properties.Resources.error_32x32;
					case 48:
						return Properties.Resources.error_48x48;
					case 64:
						return Properties.Resources.error_64x64;
				}
			}

			if (icon == Icons.Info)
			{
				switch (size.Width)
				{
					case 16:
						return Properties.Resources.info_16x16;
					case 24:
						return Properties.Resources.info_24x24;
					case 32:
						return Properties.Resources.info_32x32;
					case 48:
						return Properties.Resources.info_48x48;
					case 64:
						return Properties.Resources.info_64x64;
				}
			}

			if (icon == Icons.Notice)
			{
				switch (size.Width)
				{
					case 16:
						return Properties.Resources.notice_16x16;
					case 24:
						return Properties.Resources.notice_24x24;
					case 32:
						return Properties.Resources.notice_32x32;
					case 48:
						return Properties.Resources.notice_48x48;
					case 64:
						return Properties.Resources.notice_64x64;
				}
			}

			// InterfaceStatusIconsBuilder adds this icon three times and SensorStatusIconsBuilder
			// twice. Each of those indexes then shows the same image.
			if (icon == Icons.Unmanaged)
			{
				switch (size.Width)
				{
					case 16:
						return Properties.Resources.unmanaged_16x16;
					case 24:
						return Properties.Resources.unmanaged_24x24;
					case 32:
						return Properties.Resources.unmanaged_32x32;
					case 48:
						return Properties.Resources.unmanaged_48x48;
					case 64:
						return Properties.Resources.unmanaged_64x64;
				}
			}

			if (icon == Icons.Warning)
			{
				switch (size.Width)
				{
					case 16:
						return Properties.Resources.warning_16x16;
					case 24:
						return Properties.Resources.warning_24x24;
					case 32:
						return Properties.Resources.warning_32x32;
					case 48:
						return Properties.Resources.warning_48x48;
					case 64:
						return Properties.Resources.warning_64x64;
				}
			}

			// Reached for any width outside the five handled sizes, or for an icon value that
			// matches no block, such as an integer cast to Icons outside 0 to 19.
			return null;
		}
	}
}
