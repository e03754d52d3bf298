namespace ASPNETCASE1._03UserRegister
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.OleDb;
	using System.Data;

	public class update : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataList display;
		protected System.Web.UI.WebControls.Panel info;
		protected System.Web.UI.WebControls.TextBox Username;
		protected System.Web.UI.WebControls.RequiredFieldValidator valid1;
		protected System.Web.UI.WebControls.TextBox password;
		protected System.Web.UI.WebControls.RegularExpressionValidator Valid2;
		protected System.Web.UI.WebControls.Panel Reg;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button1;
	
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
			this.display.ItemCommand += new System.Web.UI.WebControls.DataListCommandEventHandler(this.display_ItemCommand);
			this.Button1.ServerClick += new System.EventHandler(this.Button1_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
			Reg.Visible=true;
			info.Visible=false;
			}
		}

		private void Button1_ServerClick(object sender, System.EventArgs e)
		{
			retrieve();
		}
		private void retrieve()
		{
			OleDbConnection myConn=new OleDbConnection();
			myConn.ConnectionString="Provider=Microsoft.Jet.OLEDB.4.0;"+"Data Source="+Server.MapPath("user.mdb");
			myConn.Open();
			OleDbDataAdapter MyAdapter;
			string sql="Select * From reg where userid=?";
			sql +=" and password=?";
			MyAdapter=new OleDbDataAdapter(sql,myConn);
			MyAdapter.SelectCommand.Parameters.AddWithValue("@userid",Username.Text);
			MyAdapter.SelectCommand.Parameters.AddWithValue("@password",password.Text);
			DataSet ds=new DataSet();
			MyAdapter.Fill(ds,"info");
			DataTable MyTable=ds.Tables["info"];
			if (MyTable.Rows.Count==1)
			{
				DataView dv=MyTable.DefaultView;
				display.DataSource=dv;
				display.DataBind();
				Reg.Visible =false;
				info.Visible=true;
				
			}
			else
				Response.Write("输入有误，请检查用户名和密码!");
			myConn.Close();
		}

		private void display_ItemCommand(object source, System.Web.UI.WebControls.DataListCommandEventArgs e)
		{
			info.Visible=true;
			Reg.Visible=false;
			switch (((LinkButton)e.CommandSource).Text)
			{
				case "用户信息":
					display.SelectedIndex=e.Item.ItemIndex;
					retrieve();
					break;
				case "关闭":
					display.SelectedIndex =-1;
					retrieve();
					break;
				case "修改信息":
					display.EditItemIndex =e.Item.ItemIndex;
					retrieve();
					break;
				case "更新":
					string pwd;
					TextBox MyControl;
					MyControl=(TextBox)e.Item.FindControl("pwd");
					pwd=MyControl.Text;
					string repass;
					MyControl=(TextBox)e.Item.FindControl("repass");
					repass=MyControl.Text;
					string email;
					MyControl=(TextBox)e.Item.FindControl("email");
					email=MyControl.Text;
					string addr;
					MyControl=(TextBox)e.Item.FindControl("addr");
					addr=MyControl.Text;
					string phone;
					MyControl=(TextBox)e.Item.FindControl("phone");
					phone=MyControl.Text;
					if (pwd!=repass)
						Response.Write("请重新输入密码!");
					else
					{
						//更新数据
					OleDbConnection myConn=new OleDbConnection();
					myConn.ConnectionString="Provider=Microsoft.Jet.OLEDB.4.0;"+"Data Source="+Server.MapPath("user.mdb");
					myConn.Open();
					string sql="Update  reg Set [Password]=?,";
					sql +="email=?,addr=?,";
					sql +="phone=? where userid=?";
					OleDbCommand myCommand=new OleDbCommand(sql,myConn);
					myCommand.Parameters.AddWithValue("@password",pwd);
					myCommand.Parameters.AddWithValue("@email",email);
					myCommand.Parameters.AddWithValue("@addr",addr);
					myCommand.Parameters.AddWithValue("@phone",phone);
					myCommand.Parameters.AddWithValue("@userid",Username.Text);
					myCommand.ExecuteNonQuery();
                    Response.Write("<p>更新成功!<P>");
					myConn.Close();
					password.Text=pwd;
					display.EditItemIndex=-1;
						//显示数据
					display.SelectedIndex =e.Item.ItemIndex;
					retrieve();
				}
					break;
				case "取消":
					display.EditItemIndex=-1;
					retrieve();
					break;
			}
		}
	}
}
