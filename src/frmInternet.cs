using System;
using System.Windows.Forms;

namespace Populous_Map_Editor_2._0
{
    public partial class frmInternet : Form
    {
        public frmInternet(string WebsiteAddress)
        {
            // InitializeComponent must run first, since it creates w_browse and lblCurUrl, which
            // changeWebPage uses.
            InitializeComponent();
            changeWebPage(WebsiteAddress);
        }

        private void changeWebPage(string website)
        {

            if (website.StartsWith("http://") || website.StartsWith("https://"))
            {
                w_browse.Navigate(website);
            }
            else
            {
                website = "http://" + website;
                w_browse.Navigate(website);
            }


            if (w_browse.DocumentTitle.Length == 0)
            {
                this.Text = "Sample WebBrowser";
            }
            else
            {
                this.Text = "Sample WebBrowser - " + w_browse.DocumentTitle;
            }

            lblCurUrl.Text = website;
        }
        //The page loads after Navigate returns, so its title is shown once it arrives
        private void ShowTitle(object sender, EventArgs e)
        {
            this.Text = w_browse.DocumentTitle.Length == 0 ? "Sample WebBrowser" : "Sample WebBrowser - " + w_browse.DocumentTitle;
        }
        private void DownloadFile(object sender, EventArgs e) { }
    }
}
