namespace ASPNETCASE1._03UserRegister
{
	using System;
	using System.ComponentModel;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.OleDb;

	public class Register : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox username;
		protected System.Web.UI.WebControls.RequiredFieldValidator valid1;
		protected System.Web.UI.WebControls.TextBox password;
		protected System.Web.UI.WebControls.RegularExpressionValidator Valid2;
		protected System.Web.UI.WebControls.TextBox repass;
		protected System.Web.UI.WebControls.RegularExpressionValidator Valid3;
		protected System.Web.UI.WebControls.Panel step1;
		protected System.Web.UI.WebControls.TextBox Email;
		protected System.Web.UI.WebControls.RegularExpressionValidator Regular1;
		protected System.Web.UI.WebControls.TextBox addr;
		protected System.Web.UI.WebControls.RegularExpressionValidator Regular3;
		protected System.Web.UI.WebControls.TextBox phone;
		protected System.Web.UI.WebControls.RegularExpressionValidator Regular2;
		protected System.Web.UI.WebControls.RadioButtonList sex;
		protected System.Web.UI.WebControls.TextBox Birth;
		protected System.Web.UI.WebControls.CompareValidator compare1;
		protected System.Web.UI.WebControls.Panel step2;
		protected System.Web.UI.WebControls.Panel step3;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button1;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button2;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button3;
		protected System.Web.UI.HtmlControls.HtmlGenericControl span1;
	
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
			this.Button1.ServerClick += new System.EventHandler(this.Button1_ServerClick);
			this.Button2.ServerClick += new System.EventHandler(this.Button2_ServerClick);
			this.Button3.ServerClick += new System.EventHandler(this.Button3_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			compare1.ValueToCompare=System.DateTime.Today.ToShortDateString();
			step1.Visible=true;
			step2.Visible=false;
			step3.Visible=false;
		}

		private void Button1_ServerClick(object sender, System.EventArgs e)
		{
			OleDbConnection myConn=new OleDbConnection();
			myConn.ConnectionString="Provider=Microsoft.Jet.OLEDB.4.0;"+"Data Source="+Server.MapPath("user.mdb");
			myConn.Open();
			OleDbCommand myCommand;
			string sql="Select * From reg where userid=?";
			myCommand=new OleDbCommand(sql,myConn);
			myCommand.Parameters.AddWithValue("@userid",username.Text);
			OleDbDataReader dr=myCommand.ExecuteReader();
			if (dr.Read()==true)
				Response.Write("该用户名已经存在,请重新输入!");
			else if (password.Text!=repass.Text)			
				Response.Write("两次密码不相同,请重新输入!");
			else
			{
			    step1.Visible=false;
				step2.Visible=true;
				
			}
			dr.Close();
			myConn.Close();
		}

		private void Button2_ServerClick(object sender, System.EventArgs e)
		{
			if (Page.IsValid==true)
			{
				span1.InnerHtml="用户姓名:"+Server.HtmlEncode(username.Text)+"<Br>";
				span1.InnerHtml +="用户密码:"+Server.HtmlEncode(password.Text)+"<Br>";
				span1.InnerHtml +="电子邮件:"+Server.HtmlEncode(Email.Text)+"<Br>";
				span1.InnerHtml +="联系地址:"+Server.HtmlEncode(addr.Text)+"<Br>";
				span1.InnerHtml +="电话号码:"+Server.HtmlEncode(phone.Text)+"<Br>";
				span1.InnerHtml +="性    别:"+sex.SelectedItem.Text+"<Br>";
				span1.InnerHtml +="出生日期:"+Server.HtmlEncode(Birth.Text)+"<Br>";
				step2.Visible=false;
				step1.Visible=false;
				step3.Visible=true;
			}
		}

		private void Button3_ServerClick(object sender, System.EventArgs e)
		{
			OleDbConnection myConn=new OleDbConnection();
			myConn.ConnectionString="Provider=Microsoft.Jet.OLEDB.4.0;"+"Data Source="+Server.MapPath("user.mdb");
			myConn.Open();
			OleDbCommand myCommand;
			string sql="Insert into reg values(?,?,?,?,?,?,?)";
			myCommand=new OleDbCommand(sql,myConn);
			myCommand.Parameters.AddWithValue("@userid",username.Text);
			myCommand.Parameters.AddWithValue("@password",password.Text);
			myCommand.Parameters.AddWithValue("@email",Email.Text);
			myCommand.Parameters.AddWithValue("@addr",addr.Text);
			myCommand.Parameters.AddWithValue("@phone",phone.Text);
			myCommand.Parameters.AddWithValue("@sex",sex.SelectedItem.Text);
			myCommand.Parameters.AddWithValue("@birth",Birth.Text);
			myCommand.ExecuteNonQuery();
			myConn.Close();
			Response.Write("恭喜,您已经注册成功!");
			step1.Visible=false;
			step2.Visible=false;
			step3.Visible=false;
		}
	}
}
