/*
 * Fills the about panel's version labels. GetNmsVersion either shows a server version that is
 * already held or starts an asynchronous request. The request's callback routes success or failure
 * through ShowNmsVersion, which moves onto the control's UI thread before it touches labels. The
 * close button only hides the control and sends it to the back.
 */
namespace NorvaVo.Components.AboutWindow
{
	using System;
	using System.Windows.Forms;

	using NorvaVo.Forms;
	using NorvaVo.Properties;
	using NorvaVo.WebService;

	public partial class AboutWindow : UserControl
	{
		public AboutWindow()
		{
			this.InitializeComponent();
		}

		private delegate void ShowNmsVersionDelegate(bool isLoaded);

		/* ============================ events ======================================================== */
		private void AboutCloseButtonClick(object sender, EventArgs e)
		{
			this.Visible = false;
			this.SendToBack();
		}

		private void NmsVersionCallBack(IAsyncResult asResult)
		{
			try
			{
				// If completing the request throws, the catch shows "-" instead of letting the
				// exception escape the callback.
				WebServiceCreator.Instance.NmsVersionCallBack(asResult);
				this.ShowNmsVersion(true);
			}
			catch (Exception)
			{
				this.ShowNmsVersion(false);
			}
		}

		private void ShowNmsVersion(bool isLoaded)
		{
			// The callback may arrive off the UI thread, so Invoke re-runs this method there with
			// the same flag.
			if (this.InvokeRequired == false)
			{
				if (isLoaded == true)
					this.aboutServerVersionLabel.Text = WebServiceCreator.Instance.WebServiceNmsVersion;
				else
					this.aboutServerVersionLabel.Text = "-";

				this.aboutClientVersionLabel.Text = Resources.clientVersion;
			}
			else
				this.Invoke(new ShowNmsVersionDelegate(this.ShowNmsVersion), new object[] {isLoaded});
		}

		public void GetNmsVersion()
		{
			// A non-null version is reused directly, so no new request is sent.
			if (WebServiceCreator.Instance.WebServiceNmsVersion == null)
			{
				// Only En and Pl set loading text; for any other language the labels keep their
				// current text until the callback.
				switch (LanguageCreator.Instance.LanguageShortcut)
				{
					case LanguageCreator.Language.En:
						this.aboutServerVersionLabel.Text = "Loading...";
						this.aboutClientVersionLabel.Text = "Loading...";
						break;
					case LanguageCreator.Language.Pl:
						this.aboutServerVersionLabel.Text = "Ładuję...";
						this.aboutClientVersionLabel.Text = "Ładuję...";
						break;
				}
				WebServiceCreator.Instance.GetAsyncNmsVersion(this.NmsVersionCallBack);
			}
			else
			{
				this.aboutServerVersionLabel.Text = WebServiceCreator.Instance.WebServiceNmsVersion;
				this.aboutClientVersionLabel.Text = Resources.clientVersion;
			}
		}
	}
}
