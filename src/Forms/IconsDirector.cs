/*
 * Picks icon sizes from the screen dimensions and has an IconsBuilder produce the matching image
 * list. IconsBuilder must be assigned before either Construct method or IconsImageList is used.
 * Each Construct method first asks the builder for a new image list, then sets the icon size on
 * it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NorvaVo.Forms
{
    internal class IconsDirector
    {
        #region Variables And Consts

        public IconsBuilder IconsBuilder { get; set; }

        #endregion

        #region Properties

        public ImageList IconsImageList
        {
            get { return IconsBuilder.IconsImageList; }
        }

        #endregion

        #region Construct Methods

        /// <summary>
        /// Width and height are tested against exact values in ascending order and the first match
        /// wins: a 240x320 screen matches 240 and gets 24x24 status icons, and 400x600 matches
        /// nothing and falls back to 24x24.
        /// </summary>
        public void ConstructStatusIcons(int width, int height)
        {
            IconsBuilder.CreateImageList();

            if (width == 160 || height == 160)
            {
                IconsBuilder.SetIcons(new Size(16, 16));
            }
            else if (width == 240 || height == 240)
            {
                IconsBuilder.SetIcons(new Size(24, 24));
            }
            else if (width == 320 || height == 320)
            {
                IconsBuilder.SetIcons(new Size(24, 24));
            }
            else if (width == 480 || height == 480)
            {
                IconsBuilder.SetIcons(new Size(32, 32));
            }
            else if (width == 640 || height == 640)
            {
                IconsBuilder.SetIcons(new Size(32, 32));
            }
            else if (width == 800 || height == 800)
            {
                IconsBuilder.SetIcons(new Size(48, 48));
            }
            else
            {
                IconsBuilder.SetIcons(new Size(24, 24));
            }
        }

        /// <summary>
        /// Same matching as for status icons but with larger sizes: 240x320 gives 32x32 buttons,
        /// 480x640 gives 64x64, and an unlisted screen gets 32x32.
        /// </summary>
        public void ConstructButtonsIcons(int width, int height)
        {
            IconsBuilder.CreateImageList();

            if (width == 160 || height == 160)
            {
                IconsBuilder.SetIcons(new Size(24, 24));
            }
            else if (width == 240 || height == 240)
            {
                IconsBuilder.SetIcons(new Size(32, 32));
            }
            else if (width == 320 || height == 320)
            {
                IconsBuilder.SetIcons(new Size(32, 32));
            }
            else if (width == 480 || height == 480)
            {
                IconsBuilder.SetIcons(new Size(64, 64));
            }
            else if (width == 640 || height == 640)
            {
                IconsBuilder.SetIcons(new Size(64, 64));
            }
            else if (width == 800 || height == 800)
            {
                IconsBuilder.SetIcons(new Size(64, 64));
            }
            else
            {
                IconsBuilder.SetIcons(new Size(32, 32));
            }
        }

        #endregion
    }
}
