namespace ASPNETCASE1._05News
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Xml;
	using System.IO;

	public class manage : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.RequiredFieldValidator valid1;
		protected System.Web.UI.WebControls.TextBox TextBox2;
		protected System.Web.UI.WebControls.RequiredFieldValidator valid2;
		protected System.Web.UI.WebControls.TextBox TextBox3;
		protected System.Web.UI.WebControls.RequiredFieldValidator valid3;
		protected System.Web.UI.WebControls.TextBox TextBox4;
		protected System.Web.UI.WebControls.TextBox TextBox5;
		protected System.Web.UI.WebControls.Button submit;
	
		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.submit.Click += new System.EventHandler(this.submit_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		private void submit_Click(object sender, System.EventArgs e)
		{
			//判断文件是否已经存在
			if (File.Exists(Server.MapPath(TextBox1.Text+".xml")))
				Response.Write("文件名已经存在，请重新选文件名!");
			else
			{
				//创建节点变量
				XmlNode root;
				//创建文档
				XmlDocument xmldoc=new XmlDocument();
				xmldoc.XmlResolver=null;
				xmldoc.Load(Server.MapPath("contents.xml"));
				//创建碎片许装新节点
				string newxml="<topic><title>"+TextBox2.Text;
				newxml +="</title><href>main.aspx?name="+TextBox1.Text;
				newxml +="</href></topic>";
				XmlDocumentFragment fragment=xmldoc.CreateDocumentFragment();
				//插入到碎片中
				fragment.InnerXml=newxml;
				//获取根
				root=xmldoc.DocumentElement;
				//将新节点插入到根的末尾
				root.InsertAfter(fragment,root.LastChild);
				//保存修改
				xmldoc.Save(Server.MapPath("contents.xml"));
				//处理控件的值使其符合XML标准
				string contents;
				contents=TextBox5.Text;
				contents=contents.Replace("<","+lt; ");
				contents=contents.Replace(">","+gt; ");
				contents=contents.Replace("//","+apos;");
				contents=contents.Replace("\r\n","</paragraph><paragraph>");
				//创建文档
				XmlDocument xmlNews=new XmlDocument();
				xmlNews.XmlResolver=null;
				newxml="<?xml version='1.0' encoding='GB2312'?><document><title>";
				newxml +=TextBox2.Text+"</title><abstract>"+TextBox4.Text;
				newxml +="</abstract><author>"+TextBox3.Text+"</author><content><paragraph>";
				newxml +=contents+"</paragraph></content></document>";
				//为文档添加XML
				xmlNews.LoadXml(newxml);
				//保存docoment文档
				xmlNews.Save(Server.MapPath(TextBox1.Text+".xml"));
				//提示用户
				Response.Write("新闻发布成功!");
				//清空控件
				TextBox1.Text="";
				TextBox2.Text="";
				TextBox3.Text="";
				TextBox4.Text="";
				TextBox5.Text="";
			}
		}
	
	}
}
