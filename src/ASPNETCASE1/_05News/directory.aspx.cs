/*
 * Lists the XML files in the page's folder in a grid, leaving out contents.xml. The grid's
 * "update" command loads one file into the edit text boxes, and submit writes the edited values
 * back to that file. The file's mapped path is kept in fname between the two requests. Both
 * handlers read the root "document" element's children by position: 0 title, 1 abstract, 2 author,
 * 3 content.
 */
namespace ASPNETCASE1._05News {
	using System;
	using System.Collections;
	using System.Web;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.IO;
	using System.Xml;

	public class directory : System.Web.UI.Page {
		protected System.Web.UI.WebControls.DataGrid dg;
		protected System.Web.UI.WebControls.TextBox fname;
		protected System.Web.UI.WebControls.TextBox title;
		protected System.Web.UI.WebControls.RequiredFieldValidator valid2;
		protected System.Web.UI.WebControls.TextBox author;
		protected System.Web.UI.WebControls.RequiredFieldValidator valid3;
		protected System.Web.UI.WebControls.TextBox abs;
		protected System.Web.UI.WebControls.TextBox cont;
		protected System.Web.UI.WebControls.Button submit;
		protected System.Web.UI.WebControls.Panel dis;

		private void Page_Load(object sender, System.EventArgs e) {
			// Put user code to initialize the page here
			ArrayList list = new ArrayList();
			string strCurrentDir =	 Server.MapPath("./");
			string[] strFiles = Directory.GetFiles(strCurrentDir,"*.xml");
			string tmp;
			for (int i=0;i<strFiles.Length;i++) {
				tmp = Path.GetFileName(strFiles[i]);
				// Lower-casing the name first means "Contents.XML" is skipped too.
				if (tmp.ToLower()!="contents.xml")
					list.Add(tmp);
			}
			// There is no IsPostBack check, so the grid is rebound on every request, postbacks
			// included.
			dg.DataSource = list;
			dg.DataBind();
		}

		protected override void OnInit(EventArgs e) {
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.dg.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dg_ItemCommand);
			this.submit.Click += new System.EventHandler(this.submit_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		private void submit_Click(object sender, System.EventArgs e) {
			if (Page.IsValid) {
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				XmlNode node;
				// fname holds a full mapped path, for example "C:\site\_05News\a.xml". GetFileName
				// cuts it to "a.xml", which MapPath then resolves again in this page's folder.
				string fi = Server.MapPath(Path.GetFileName(fname.Text));
				doc.Load(fi);
				node = doc.SelectSingleNode("document");
				node.ChildNodes[0].InnerText = title.Text;
				node.ChildNodes[2].InnerText = author.Text;
				node.ChildNodes[1].InnerText = abs.Text;
				string strTmp = cont.Text;
				// A "<" becomes "&lt; " with a trailing space, and dg_ItemCommand reverses exactly
				// that sequence.
				strTmp = strTmp.Replace("<","&lt; ");
				strTmp = strTmp.Replace(">","&gt; ");
				// Each CRLF splits the text into paragraphs, so "a\r\nb" becomes
				// "<paragraph>a</paragraph><paragraph>b</paragraph>".
				strTmp = strTmp.Replace("\r\n","</paragraph><paragraph>");
				strTmp = "<paragraph>" + strTmp;
				strTmp += "</paragraph>";
				node.ChildNodes[3].InnerXml = strTmp;
				doc.Save(fi);
				dis.Visible = false;
				Response.Write("修改成功!");
			}
		}

		private void dg_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e) {
			if (e.CommandName == "update") {
				string strOrg;
				string strNew;
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				// The file name is taken from the row's second cell.
				strOrg = e.Item.Cells[1].Text;
				strNew= Server.MapPath(strOrg);
				doc.Load(strNew);
				try {
				fname.Text = strNew;
				XmlNode node = doc.SelectSingleNode("document");
				title.Text=node.ChildNodes[0].InnerText;
				author.Text = node.ChildNodes[2].InnerText;
				abs.Text = node.ChildNodes[1].InnerText;
				strNew = node.ChildNodes[3].InnerXml;
				// These replacements undo the encoding done in submit_Click. Paragraph boundaries
				// turn back into CRLF, and the outer tags are dropped.
				strNew = strNew.Replace("&lt; ","<");
				strNew = strNew.Replace("&gt; ",">");
				strNew = strNew.Replace("</paragraph><paragraph>","\r\n");
				strNew = strNew.Replace("</paragraph>","");
				strNew = strNew.Replace("<paragraph>","");
				cont.Text=strNew;
				// The edit panel is shown only after every field has loaded. On an exception the
				// error text is written to the response instead.
				dis.Visible = true;}
				catch (Exception err) {
					Response.Write(err.ToString());
				}
			}
		}
	}
}
