/*
 * Lists top-level component categories in Repeater1 and handles deletion requested by query
 * string. A request with menu=delete and a positive id first calls DeleteComChild, then
 * DeleteComParent, for that same id. The list is rebound afterwards, so it reflects the deletion
 * on the same response.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Common;
using EvreTix.BLL;
using EvreTix.Model;

public partial class manage_Component_ComClassManage : CustomerPageAction
{
	//数据层初始化
	//*****************************************
    DataTable dt = new DataTable();
    B_ComClassManage bc = new B_ComClassManage();
	//*****************************************
    protected void Page_Load(object sender, EventArgs e)
    {
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        if (!Page.IsPostBack)
        {
            //判断是否有删除情况
            if (Request.QueryString["menu"] != null && Request.QueryString["menu"] == "delete" && Request.QueryString["id"] != null)
            {
                
                int id = DataConverter.CLng(Request.QueryString["id"]);
                // Zero or negative ids skip both delete calls but still show the list.
                if (id > 0)
                {
                    // The result of this call is ignored, and only DeleteComParent's result
                    // decides whether the failure alert appears.
                    bc.DeleteComChild(id);
                    if (!bc.DeleteComParent(id))
                    {
                        ClientScript.RegisterStartupScript(this.GetType(), "", "<script>alert('操作失败！');</script>");
                    }
                }
            }
            // Binding happens only on the first load; postbacks rely on the repeater's saved
            // state.
            BindComManage();
        }
    }
    /// <summary>
    /// 绑定分类
    /// </summary>
    public void BindComManage()
    {
        try
        {
            dt = bc.GetComNodeList();
            Repeater1.DataSource = dt;
            Repeater1.DataBind();
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }
    /// <summary>
    /// 获取父类总条数，判断删除父类前是否有弹出提示
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public int GetParentCount(int id)
    {
        // Passes straight through to bc.GetParentCount; the summary says the count decides whether
        // a prompt appears before deleting a parent.
        return bc.GetParentCount(id);
    }
}
