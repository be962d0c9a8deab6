using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Welvenor
{
	/// <summary>
	/// Server → Ftp browser: connects to an FTP server with the host, user and password entered
	/// at the top, lists the remote folder, and downloads, uploads and deletes files in it. The
	/// host may carry a port and a folder, e.g. "example.org:2121/pub". An empty user logs in
	/// anonymously.
	/// </summary>
	public class FtpBrowser : Form
	{
		private Label hostLabel;
		private TextBox hostText;
		private Label userLabel;
		private TextBox userText;
		private Label passwordLabel;
		private TextBox passwordText;
		private Button connectButton;
		private ListBox fileList;
		private Button downloadButton;
		private Button uploadButton;
		private Button deleteButton;
		private OpenFileDialog openFileDialog;
		private SaveFileDialog saveFileDialog;

		/// <summary>
		/// The remote folder listed last, ending in "/"; null until a listing succeeds.
		/// </summary>
		private Uri folder;
		private NetworkCredential credential;

		public FtpBrowser()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.hostLabel = new Label();
			this.hostText = new TextBox();
			this.userLabel = new Label();
			this.userText = new TextBox();
			this.passwordLabel = new Label();
			this.passwordText = new TextBox();
			this.connectButton = new Button();
			this.fileList = new ListBox();
			this.downloadButton = new Button();
			this.uploadButton = new Button();
			this.deleteButton = new Button();
			this.openFileDialog = new OpenFileDialog();
			this.saveFileDialog = new SaveFileDialog();
			this.SuspendLayout();
			// 
			// hostLabel
			// 
			this.hostLabel.AutoSize = true;
			this.hostLabel.Location = new Point(12, 15);
			this.hostLabel.Name = "hostLabel";
			this.hostLabel.Text = "Host";
			// 
			// hostText
			// 
			this.hostText.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.hostText.Location = new Point(80, 12);
			this.hostText.Name = "hostText";
			this.hostText.Size = new Size(219, 20);
			this.hostText.TabIndex = 0;
			// 
			// userLabel
			// 
			this.userLabel.AutoSize = true;
			this.userLabel.Location = new Point(12, 41);
			this.userLabel.Name = "userLabel";
			this.userLabel.Text = "User";
			// 
			// userText
			// 
			this.userText.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.userText.Location = new Point(80, 38);
			this.userText.Name = "userText";
			this.userText.Size = new Size(219, 20);
			this.userText.TabIndex = 1;
			// 
			// passwordLabel
			// 
			this.passwordLabel.AutoSize = true;
			this.passwordLabel.Location = new Point(12, 67);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Text = "Password";
			// 
			// passwordText
			// 
			this.passwordText.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.passwordText.Location = new Point(80, 64);
			this.passwordText.Name = "passwordText";
			this.passwordText.Size = new Size(219, 20);
			this.passwordText.TabIndex = 2;
			this.passwordText.UseSystemPasswordChar = true;
			// 
			// connectButton
			// 
			this.connectButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.connectButton.Location = new Point(305, 62);
			this.connectButton.Name = "connectButton";
			this.connectButton.Size = new Size(75, 23);
			this.connectButton.TabIndex = 3;
			this.connectButton.Text = "List";
			this.connectButton.Click += new EventHandler(this.OnConnect);
			// 
			// fileList
			// 
			this.fileList.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.fileList.IntegralHeight = false;
			this.fileList.Location = new Point(12, 94);
			this.fileList.Name = "fileList";
			this.fileList.Size = new Size(287, 225);
			this.fileList.Sorted = true;
			this.fileList.TabIndex = 4;
			// 
			// downloadButton
			// 
			this.downloadButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.downloadButton.Location = new Point(305, 94);
			this.downloadButton.Name = "downloadButton";
			this.downloadButton.Size = new Size(75, 23);
			this.downloadButton.TabIndex = 5;
			this.downloadButton.Text = "Download...";
			this.downloadButton.Click += new EventHandler(this.OnDownload);
			// 
			// uploadButton
			// 
			this.uploadButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.uploadButton.Location = new Point(305, 123);
			this.uploadButton.Name = "uploadButton";
			this.uploadButton.Size = new Size(75, 23);
			this.uploadButton.TabIndex = 6;
			this.uploadButton.Text = "Upload...";
			this.uploadButton.Click += new EventHandler(this.OnUpload);
			// 
			// deleteButton
			// 
			this.deleteButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.deleteButton.Location = new Point(305, 152);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Size = new Size(75, 23);
			this.deleteButton.TabIndex = 7;
			this.deleteButton.Text = "Delete";
			this.deleteButton.Click += new EventHandler(this.OnDelete);
			// 
			// FtpBrowser
			// 
			this.AcceptButton = this.connectButton;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(392, 331);
			this.Controls.Add(this.hostLabel);
			this.Controls.Add(this.hostText);
			this.Controls.Add(this.userLabel);
			this.Controls.Add(this.userText);
			this.Controls.Add(this.passwordLabel);
			this.Controls.Add(this.passwordText);
			this.Controls.Add(this.connectButton);
			this.Controls.Add(this.fileList);
			this.Controls.Add(this.downloadButton);
			this.Controls.Add(this.uploadButton);
			this.Controls.Add(this.deleteButton);
			this.Name = "FtpBrowser";
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "Ftp Browser";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void OnConnect(object sender, EventArgs e)
		{
			string host = hostText.Text.Trim();
			if (host.Length == 0)
				return;
			if (!host.StartsWith("ftp://", StringComparison.OrdinalIgnoreCase))
				host = "ftp://" + host;
			if (!host.EndsWith("/"))
				host += "/";
			try
			{
				Uri uri = new Uri(host);
				NetworkCredential cred = userText.Text.Length == 0 ? null : new NetworkCredential(userText.Text, passwordText.Text);
				List<string> names = ListFolder(uri, cred);
				folder = uri;
				credential = cred;
				fileList.Items.Clear();
				foreach (string name in names)
					fileList.Items.Add(name);
			}
			catch (Exception ex)
			{
				ShowError(ex);
			}
		}

		private void OnDownload(object sender, EventArgs e)
		{
			string name = SelectedName();
			if (name == null)
				return;
			saveFileDialog.FileName = name;
			if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
				return;
			try
			{
				Download(folder, credential, name, saveFileDialog.FileName);
			}
			catch (Exception ex)
			{
				ShowError(ex);
			}
		}

		private void OnUpload(object sender, EventArgs e)
		{
			if (folder == null)
				return;
			if (openFileDialog.ShowDialog(this) != DialogResult.OK)
				return;
			try
			{
				Upload(folder, credential, openFileDialog.FileName, Path.GetFileName(openFileDialog.FileName));
			}
			catch (Exception ex)
			{
				ShowError(ex);
			}
			OnConnect(sender, e);
		}

		private void OnDelete(object sender, EventArgs e)
		{
			string name = SelectedName();
			if (name == null)
				return;
			if (MessageBox.Show(this, "Delete " + name + "?", "Delete file", MessageBoxButtons.OKCancel) != DialogResult.OK)
				return;
			try
			{
				Delete(folder, credential, name);
			}
			catch (Exception ex)
			{
				ShowError(ex);
			}
			OnConnect(sender, e);
		}

		/// <summary>
		/// The selected file name, or null when nothing is listed or selected.
		/// </summary>
		private string SelectedName()
		{
			if (folder == null || fileList.SelectedItem == null)
				return null;
			return fileList.SelectedItem.ToString();
		}

		private void ShowError(Exception ex)
		{
			MessageBox.Show(this, ex.Message, "Ftp error");
		}

		/// <summary>
		/// An FTP request for method on the file name in folder (on the folder itself when name is
		/// null).
		/// </summary>
		private static FtpWebRequest Request(Uri folder, NetworkCredential credential, string name, string method)
		{
			Uri uri = name == null ? folder : new Uri(folder, Uri.EscapeDataString(name));
			FtpWebRequest request = (FtpWebRequest)WebRequest.Create(uri);
			request.Method = method;
			if (credential != null)
				request.Credentials = credential;
			request.UseBinary = true;
			request.KeepAlive = false;
			return request;
		}

		/// <summary>
		/// The names in the remote folder.
		/// </summary>
		private static List<string> ListFolder(Uri folder, NetworkCredential credential)
		{
			List<string> names = new List<string>();
			FtpWebRequest request = Request(folder, credential, null, WebRequestMethods.Ftp.ListDirectory);
			using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
			using (StreamReader reader = new StreamReader(response.GetResponseStream()))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					// Some servers list each entry with the folder in front of it.
					line = line.Trim();
					int slash = line.LastIndexOf('/');
					if (slash >= 0)
						line = line.Substring(slash + 1);
					if (line.Length > 0)
						names.Add(line);
				}
			}
			return names;
		}

		private static void Download(Uri folder, NetworkCredential credential, string name, string localPath)
		{
			FtpWebRequest request = Request(folder, credential, name, WebRequestMethods.Ftp.DownloadFile);
			using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
			using (Stream source = response.GetResponseStream())
			using (FileStream target = File.Create(localPath))
			{
				source.CopyTo(target);
			}
		}

		private static void Upload(Uri folder, NetworkCredential credential, string localPath, string name)
		{
			FtpWebRequest request = Request(folder, credential, name, WebRequestMethods.Ftp.UploadFile);
			using (FileStream source = File.OpenRead(localPath))
			{
				request.ContentLength = source.Length;
				using (Stream target = request.GetRequestStream())
				{
					source.CopyTo(target);
				}
			}
			request.GetResponse().Close();
		}

		private static void Delete(Uri folder, NetworkCredential credential, string name)
		{
			FtpWebRequest request = Request(folder, credential, name, WebRequestMethods.Ftp.DeleteFile);
			request.GetResponse().Close();
		}
	}
}
